/*
 * A single add button that reports its clicks as AddAutoArmPressed, passing the button as sender.
 * Init with a text manager sets the caption from it and refreshes it on each OnChanged. A null
 * manager is ignored, leaving the designer caption.
 */
using System;
using System.Windows.Forms;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UC_RuleAdd : DevExpress.XtraEditors.XtraUserControl
    {
        private int contactId;
        private iTextManager textManager;

        public UC_RuleAdd()
        {
            InitializeComponent();
        }

        void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        public void Init(iTextManager _textManager)
        {
            initTextManager(_textManager);
        }

        [System.ComponentModel.Description("Rised when button pressed."), ]
        [System.ComponentModel.Category("Events")]
        public event EventHandler AddAutoArmPressed;

        private void SB_AddContact_Click(object sender, EventArgs e)
        {
            // With no subscribers the click is dropped.
            if (AddAutoArmPressed != null)
            {
                AddAutoArmPressed(sender, e);
            }
        }

        private void initTextManager(iTextManager _textManager)
        {
            if (_textManager == null) return;

            textManager = _textManager;
            textManager.OnChanged += textManager_OnChanged;
            loadTexts();
        }

        private void loadTexts()
        {
            SB_AddAutoArm.Text = textManager.GetText("JT_CFG_TIMER_ADD");
        }
    }
}
