/*
 * Builds a three-field password dialog whose OK handler validates the input. On success it writes
 * the new password into the device configuration and queues a save request. The constructor flags
 * decide which configuration field is written and whether the old password must be entered.
 */
using System;
using System.Windows.Forms;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    /// <summary>
    /// Changes the remote-access password or (configurationPassword) the configuration password.
    /// Where a password is set, the old one is checked with the device's authorization first;
    /// the new one must be typed twice and is saved as a configuration change.
    /// </summary>
    public class FPassword : DevExpress.XtraEditors.XtraForm
    {
        private UIBlocks.TextManager.iTextManager textManager;
        private iConfigurationDEV configurationDEV;
        private iAuthorizationInterface authorization;
        private bool configurationPassword;
        private bool passwordExists;
        private DevExpress.XtraEditors.TextEdit TE_Old;
        private DevExpress.XtraEditors.TextEdit TE_New;
        private DevExpress.XtraEditors.TextEdit TE_Confirm;
        private DevExpress.XtraEditors.SimpleButton BT_OK;
        private DevExpress.XtraEditors.SimpleButton BT_Cancel;

        public FPassword(UIBlocks.TextManager.iTextManager _textManager, iConfigurationDEV _configurationDEV, iAuthorizationInterface _authorization, bool _configurationPassword, bool _passwordExists)
        {
            textManager = _textManager;
            configurationDEV = _configurationDEV;
            authorization = _authorization;
            configurationPassword = _configurationPassword;
            passwordExists = _passwordExists;

            TE_Old = new DevExpress.XtraEditors.TextEdit();
            TE_New = new DevExpress.XtraEditors.TextEdit();
            TE_Confirm = new DevExpress.XtraEditors.TextEdit();
            BT_OK = new DevExpress.XtraEditors.SimpleButton();
            BT_Cancel = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // Rows are laid out 28 pixels apart, starting at 12.
            int y = 12;
            string[] labels = { "JT_CFE_OLD_PASSWORD", "JT_CFE_NEW_PASSWORD", "JT_CFE_CONFIRM_PASSWORD" };
            foreach (DevExpress.XtraEditors.TextEdit edit in new DevExpress.XtraEditors.TextEdit[] { TE_Old, TE_New, TE_Confirm })
            {
                DevExpress.XtraEditors.LabelControl label = new DevExpress.XtraEditors.LabelControl();
                label.Location = new System.Drawing.Point(12, y + 3);
                // y / 28 selects the caption. y is 12, 40 and 68 on the three passes, giving
                // indices 0, 1 and 2.
                label.Text = textManager.GetText(labels[y / 28]);
                Controls.Add(label);
                edit.Location = new System.Drawing.Point(137, y);
                edit.Size = new System.Drawing.Size(150, 20);
                edit.Properties.PasswordChar = '*';
                y += 28;
            }
            // With no existing password, the old-password field is disabled and its text is not
            // checked in BT_OK_Click.
            TE_Old.Enabled = passwordExists;
            BT_OK.Location = new System.Drawing.Point(131, y);
            BT_Cancel.Location = new System.Drawing.Point(212, y);
            BT_OK.Size = BT_Cancel.Size = new System.Drawing.Size(75, 23);
            BT_OK.Text = textManager.GetText("JT_CFE_RC_OK");
            BT_Cancel.Text = textManager.GetText("JT_CANCEL");
            // OK runs a handler instead of setting DialogResult directly, so a failed check can
            // keep the dialog open.
            BT_OK.Click += new EventHandler(BT_OK_Click);
            BT_Cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { TE_Old, TE_New, TE_Confirm, BT_OK, BT_Cancel });
            CancelButton = BT_Cancel;
            // After the loop y is 96, where the buttons sit. Adding 32 covers their 23-pixel
            // height plus a margin, giving a client height of 128.
            ClientSize = new System.Drawing.Size(299, y + 32);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "FPassword";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "CybeRa";
            ResumeLayout(false);
        }

        private void BT_OK_Click(object sender, EventArgs e)
        {
            int level;
            // The old password is verified first. If it is rejected, a message is shown and the
            // dialog stays open with nothing changed.
            if (passwordExists && authorization != null && !authorization.Authorize(TE_Old.Text, out level))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, textManager.GetText("JT_CFE_WRONG_PASSWORD"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This is an exact, case-sensitive comparison. An empty new password with an empty
            // confirmation passes.
            if (TE_New.Text != TE_Confirm.Text)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, textManager.GetText("JT_CFE_PASSWORDS_DIFFER"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cConfig_v2 config = configurationDEV.Configuration as cConfig_v2;
            if (configurationPassword)
                config.System.PRM_CONFIGURATION_PASSWORD = TE_New.Text;
            else
                config.System.PRM_REMOTE_PASSWORD = TE_New.Text;
            // The whole configuration object is sent as a Save request with an empty completion
            // callback, so the dialog neither waits for nor reports the result.
            configurationDEV.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.Save, delegate { }, config));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
