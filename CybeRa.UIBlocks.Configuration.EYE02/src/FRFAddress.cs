/*
 * Modal dialog for entering a new numeric address and handing it back through RFAddress. The
 * constructor builds the controls, subscribes to the text manager's change event and loads the
 * captions, so the captions also follow later text changes. Change closes with DialogResult.Yes
 * and Cancel with DialogResult.Cancel; the caller reads RFAddress after a Yes.
 */
using System;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Configuration.EYE02
{
    public partial class FRFAddress : DevExpress.XtraEditors.XtraForm
    {
        private TextManager.iTextManager textManager;

        public FRFAddress(TextManager.iTextManager _textManager)
        {
            InitializeComponent();
            //initialization of TextManager
            textManager = _textManager;
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            loadTexts();
        }

        void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }
        /// <summary>
        /// load texts
        /// </summary>
        private void loadTexts()
        {
            this.SB_Cancel.Text = textManager.GetText("JT_CFE_RF_DIALOG_CANCEL");
            this.SB_Change.Text = textManager.GetText("JT_CFE_RF_DIALOG_CHANGE");
            this.LC_Address.Text = textManager.GetText("JT_CFE_RF_DIALOG_NEW_ADDRESS");
            // The title is a fixed string, not looked up through the text manager like the other
            // captions.
            this.Text = "CybeRa";
        }

        public uint RFAddress
        {
            get
            {
                // The designer sets the spin editor to whole numbers with a maximum of 16777215,
                // so an entry such as 1000 converts directly to 1000u.
                return Convert.ToUInt32(this.SE_Address.Value);
            }
            set
            {
                this.SE_Address.Value = value;
            }
        }

        private void SB_Change_Click(object sender, EventArgs e)
        {
            // Callers must test for Yes, not OK, to accept the entered address.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void SB_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
