using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.CallHistory
{
    /// <summary>
    /// The call manager's window: the device's active calls (number, name, state, line) and Hang up, which ends
    /// them through the driver. The block hands it each new active-call list.
    /// </summary>
    public partial class FCallManager : XtraForm
    {
        private iTextManager textManager;
        private iCallManagement callManagement;

        private delegate void dShowCalls(cCallList _calls);

        public FCallManager(iTextManager _textManager, iCallManagement _callManagement)
        {
            InitializeComponent();
            this.textManager = _textManager;
            this.callManagement = _callManagement;
            ComponentTexts();
        }

        private void ComponentTexts()
        {
            this.Text = this.textManager.GetText("JT_CM_fmCallManager");
            this.gcNumber.Caption = this.textManager.GetText("JT_CM_Number");
            this.gcName.Caption = this.textManager.GetText("JT_CM_Name");
            this.gcState.Caption = this.textManager.GetText("JT_CM_State");
            this.gcLine.Caption = this.textManager.GetText("JT_CM_Line");
            this.bt_HangUp.Text = this.textManager.GetText("JT_CM_HangUp");
            this.bt_Close.Text = this.textManager.GetText("JT_CM_Close");
        }

        /// <summary>
        /// Shows the calls; the driver's notice comes on another thread.
        /// </summary>
        public void ShowCalls(cCallList _calls)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new dShowCalls(ShowCalls), _calls);
                return;
            }
            this.gridControl.DataSource = _calls;
            this.bt_HangUp.Enabled = _calls.Count > 0;
        }

        private void bt_HangUp_Click(object sender, EventArgs e)
        {
            if (!this.callManagement.HangUpCalls())
            {
                MessageBox.Show(this.textManager.GetText("JT_CM_HangUpFailed"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
