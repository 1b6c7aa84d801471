/*
 * User control with a single Add button whose click is forwarded to the AddAutoArmPressed event,
 * so the parent decides what adding does. Init hands over a text manager; if it is not null, the
 * control subscribes to its change event and sets the button caption now and on each later change.
 * Without Init, or when Init gets null, the button keeps the designer's "Add" text.
 */
using System;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.TextManager;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UC_AutoArmAdd : DevExpress.XtraEditors.XtraUserControl
    {
        private int contactId;
        private TextManager.iTextManager textManager;

        public UC_AutoArmAdd()
        {
            InitializeComponent();
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        /// <summary>
        /// Each call with a non-null manager adds another subscription, so after two calls a single
        /// change runs loadTexts twice.
        /// </summary>
        public void Init(TextManager.iTextManager _textManager)
        {
            initTextManager(_textManager);
        }
     
        /// <summary>
        /// rised, when button (Add) is pressed
        /// </summary>
        [System.ComponentModel.Category("Events"), System.ComponentModel.Description("Rised when button pressed.")]
        public event EventHandler AddAutoArmPressed;

         /// <summary>
        /// Button for adding a new auto arm is pressed.
        /// </summary>
        private void SB_AddContact_Click(object sender, EventArgs e)
        {
            // The null check skips raising the event when no handler is attached; the button is
            // passed on as the sender.
            if (AddAutoArmPressed != null)
            {
                AddAutoArmPressed(sender, e);
            }
        }

        /// <summary>
        /// inits text manager
        /// </summary>
        /// <param name="_textManager"></param>
        private void initTextManager(TextManager.iTextManager _textManager)
        {
            // A null manager is ignored, so loadTexts never runs without a manager to read from.
            if (_textManager != null)
            {
                textManager = _textManager;
                textManager.OnChanged += new EventHandler(textManager_OnChanged);
                loadTexts();
            }
        }

        private void loadTexts()
        {
            this.SB_AddAutoArm.Text = textManager.GetText("JT_CFG_TIMER_ADD");
        }
    }
}
