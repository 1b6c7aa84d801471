/*
 * Shows a password prompt for one device and is meant to be read by the caller after it closes,
 * through DialogResult, Password and RememberPassword. The constructor subscribes to the device's
 * line-state event and the text manager's change event, and both subscriptions are removed when
 * the form closes. If the device leaves the ONLINE state while the prompt is open, the form closes
 * itself on the UI thread. All visible texts come from the text manager and are reloaded whenever
 * it signals a change.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;


namespace CybeRa.UIBlocks.DeviceManager
{
    public partial class FAuthForm : XtraForm
    {

        private iDevice device;
        private bool rememberPassword = false;

        private iTextManager textManager;

        private dDeviceLineStateChanged deviceLinestateChangedHandler;
        private bool activated = false;
        private EventHandler textManagerChangedHandler;

	    public FAuthForm(iDevice _device,iTextManager _textManager)
	    {
            InitializeComponent();
            this.device = _device;
            // The delegate is stored in the same statement so that Close and OnFormClosed can
            // remove this exact handler.
            this.device.DeviceLineStateChanged += this.deviceLinestateChangedHandler = new dDeviceLineStateChanged(device_DeviceLineStateChanged);


            this.textManager = _textManager;
            this.textManager.OnChanged += textManagerChangedHandler = new EventHandler(textManager_OnChanged);
            // Must run after device and textManager are assigned, because loadTexts reads both.
            this.loadTexts();
	        this.ActiveControl = this.TB_Password;
	    }



        /// <summary>
        /// Hides Form.Close rather than overriding it, so the handlers below are detached here only when
        /// Close is called through an FAuthForm reference; OnFormClosed detaches them for closing by
        /// the title bar or through a Form reference.
        /// </summary>
        public new void Close()
        {
            // Removing a handler that is no longer subscribed does nothing, so running both this
            // and OnFormClosed is harmless.
            this.textManager.OnChanged -= this.textManagerChangedHandler;
            this.device.DeviceLineStateChanged -= this.deviceLinestateChangedHandler;
            base.Close();

        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.textManager.OnChanged -= this.textManagerChangedHandler;
            this.device.DeviceLineStateChanged -= this.deviceLinestateChangedHandler;
            base.OnFormClosed(e);
        }
#region Actions


        private void TB_Password_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the password box does the same as clicking Authorize.
            if (e.KeyCode == Keys.Enter)
            {
                this.DialogResult = DialogResult.OK;
                // Set before closing so the caller can read the checkbox state after the dialog
                // returns.
                this.RememberPassword = this.CB_RememberPass.Checked;
                this.Close();
            }
        }

        private void FAuthForm_Activated(object sender, EventArgs e)
        {
            // Tracks whether the form currently has activation, so Shown can decide where focus
            // goes.
            this.activated = true;
            this.ActiveControl = this.TB_Password;
        }

        private void FAuthForm_Deactivate(object sender, EventArgs e)
        {
            this.activated = false;
            this.ActiveControl = null;
        }

        private void FAuthForm_Shown(object sender, EventArgs e)
        {
            // Shown can fire without the form being active; focus moves to the password box only
            // if Activated ran first.
            if(this.activated)
            {
                this.ActiveControl = this.TB_Password;
            }
            else
            {
                this.ActiveControl = null;
            }            
        }

        private void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // Any state other than ONLINE closes the prompt without setting DialogResult.
            if(this.device.LineState != eLineState.ONLINE)
            {
                this.closeFormThreadSafe();
            }
        }

        public bool RememberPassword
        {
            get { return this.rememberPassword; }
            // The setter keeps the field and the checkbox in step.
            set 
            { 
                this.rememberPassword = value; 
                this.CB_RememberPass.Checked = value;
            }
        }

        public string Password
        {
            // Read live from the text box, so it reflects what was typed at the moment it is read.
            get { return this.TB_Password.Text; }
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            this.loadTexts();
        }

        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void BT_Authorize_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.RememberPassword = this.CB_RememberPass.Checked;
            this.Close();
        }
#endregion
#region Private methods

        private void closeFormThreadSafe()
        {
            // When called off the UI thread, the method queues itself with BeginInvoke without
            // waiting, then runs the else branch on the UI thread.
            if (this.InvokeRequired)
            {
                SOLRITOR.Utils.dBasicCallback callback = new SOLRITOR.Utils.dBasicCallback(closeFormThreadSafe);
                this.BeginInvoke(callback);
            }
            else
            {
                // Calls FAuthForm.Close, which also removes both event handlers.
                this.Close();
            }
        }

        private void loadTexts()
        {
            // The title is fixed and replaces whatever the designer set.
            this.Text = "CybeRa";
            // The localized request text is formatted with {0} as the short description and {1} as
            // the serial number.
            L_Text.Text = String.Format(this.textManager.GetText("JT_DM_AuthorizationRequest"),this.device.ShortDescription,this.device.SerialNumber);
            L_SN.Text = this.textManager.GetText("JT_DM_SerialNumber");
            L_Device.Text = this.textManager.GetText("JT_DM_Device");
            L_DeviceV.Text = this.device.ShortDescription;
            L_SerialNumberV.Text = this.device.SerialNumber;
            L_Password.Text = this.textManager.GetText("JT_DM_Password");
            BT_Authorize.Text = this.textManager.GetText("JT_DM_Authorize");
            BT_Cancel.Text = this.textManager.GetText("JT_DM_Cancel");
            CB_RememberPass.Text = this.textManager.GetText("JT_DM_RememberPassword");
        }
#endregion
    }
}
