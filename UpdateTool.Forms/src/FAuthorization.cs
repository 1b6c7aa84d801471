/*
 * Modal dialog that asks for a password to authorize the device. Texts are loaded from the
 * resource reader once the designer controls exist. The Next button and the Enter key both close
 * the form with DialogResult.OK, and Cancel closes it with DialogResult.Cancel. The caller reads
 * Password after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UpdateTool.Forms
{
	public class FAuthorization : FUpdateParent
	{
        /// <summary>
        /// Form UI components
        /// </summary>
        #region Form UI components
        private System.ComponentModel.IContainer components = null;
        private GroupBox GB_DeviceAuthorization;
        private Button BT_Cancel1;
        private Label L_AuthorizationPassword;
        private Button BT_Authorize;
        private TextBox textBox1;
        #endregion

        /// <summary>
        /// c-tor.
        /// </summary>
        public FAuthorization()
		{
			// Must come before the localization below, because that code sets the text of controls
			// that are created here.
			InitializeComponent();
            // localization
            GB_DeviceAuthorization.Text = cResourceReader.Instance.GetText("JT_UT_AUTH");
            BT_Cancel1.Text = cResourceReader.Instance.GetText("UT0805");
            BT_Authorize.Text = cResourceReader.Instance.GetText("JT_UT_AUTHNEXT");
            L_AuthorizationPassword.Text = cResourceReader.Instance.GetText("JT_UT_AUTHPASS");
            // Puts the cursor in the password box, so the user can type at once and press Enter.
            this.ActiveControl = textBox1;
        }

        /// <summary>
        /// User password.
        /// </summary>
        public string Password 
        {
            // Returns the raw text, limited to 64 characters by MaxLength; an empty password is
            // returned as an empty string.
            get { return textBox1.Text; } 
        }

        /// <summary>
        /// Sets the form result and closes the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_Authorize_Click(object sender, EventArgs e)
        {
            // Setting DialogResult is what ShowDialog returns to the caller, who reads Password
            // only on OK.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancel processing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BT_Cancel1_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller to ignore whatever was typed.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// On Enter - same as clicking BT_Authorize.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FAuthorization_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so the form sees Return even while the text box has focus, and
            // Enter acts like the Next button.
            if (e.KeyCode == Keys.Return)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #region Windows Form Designer
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container components, hence the null
            // check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Inits form components.
        /// </summary>
        private void InitializeComponent()
        {
            this.GB_DeviceAuthorization = new System.Windows.Forms.GroupBox();
            this.BT_Cancel1 = new System.Windows.Forms.Button();
            this.L_AuthorizationPassword = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.BT_Authorize = new System.Windows.Forms.Button();
            this.GB_DeviceAuthorization.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_DeviceAuthorization
            // 
            this.GB_DeviceAuthorization.Controls.Add(this.BT_Authorize);
            this.GB_DeviceAuthorization.Controls.Add(this.textBox1);
            this.GB_DeviceAuthorization.Controls.Add(this.BT_Cancel1);
            this.GB_DeviceAuthorization.Controls.Add(this.L_AuthorizationPassword);
            this.GB_DeviceAuthorization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_DeviceAuthorization.Location = new System.Drawing.Point(0, 0);
            this.GB_DeviceAuthorization.Margin = new System.Windows.Forms.Padding(2);
            this.GB_DeviceAuthorization.Name = "GB_DeviceAuthorization";
            this.GB_DeviceAuthorization.Padding = new System.Windows.Forms.Padding(2);
            this.GB_DeviceAuthorization.Size = new System.Drawing.Size(405, 252);
            this.GB_DeviceAuthorization.TabIndex = 19;
            this.GB_DeviceAuthorization.TabStop = false;
            this.GB_DeviceAuthorization.Text = "Authorizaton";
            // 
            // BT_Cancel1
            // 
            this.BT_Cancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this.BT_Cancel1.Location = new System.Drawing.Point(5, 225);
            this.BT_Cancel1.Margin = new System.Windows.Forms.Padding(2);
            this.BT_Cancel1.Name = "BT_Cancel1";
            this.BT_Cancel1.Size = new System.Drawing.Size(80, 22);
            this.BT_Cancel1.TabIndex = 9;
            this.BT_Cancel1.Text = "Cancel";
            this.BT_Cancel1.Click += new System.EventHandler(this.BT_Cancel1_Click);
            // 
            // L_AuthorizationPassword
            // 
            this.L_AuthorizationPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))); 
            this.L_AuthorizationPassword.AutoSize = true;
            this.L_AuthorizationPassword.Location = new System.Drawing.Point(118, 96);
            this.L_AuthorizationPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.L_AuthorizationPassword.Name = "L_AuthorizationPassword";
            this.L_AuthorizationPassword.Size = new System.Drawing.Size(132, 13);
            this.L_AuthorizationPassword.TabIndex = 6;
            this.L_AuthorizationPassword.Text = "L_AuhthorizationPassword";
            this.L_AuthorizationPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(120, 119);
            this.textBox1.MaxLength = 64;
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(159, 20);
            this.textBox1.TabIndex = 10;
            // 
            // BT_Authorize
            // 
            this.BT_Authorize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this.BT_Authorize.Location = new System.Drawing.Point(314, 225);
            this.BT_Authorize.Margin = new System.Windows.Forms.Padding(2);
            this.BT_Authorize.Name = "BT_Authorize";
            this.BT_Authorize.Size = new System.Drawing.Size(80, 22);
            this.BT_Authorize.TabIndex = 11;
            this.BT_Authorize.Text = "Next";
            this.BT_Authorize.Click += new System.EventHandler(this.BT_Authorize_Click);
            // 
            // FAuthorization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(405, 295);
            this.Controls.Add(this.GB_DeviceAuthorization);
            this.KeyPreview = true;
            this.Name = "FAuthorization";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FAuthorization_KeyDown);
            this.Controls.SetChildIndex(this.GB_DeviceAuthorization, 0);
            this.GB_DeviceAuthorization.ResumeLayout(false);
            this.GB_DeviceAuthorization.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

	}
}
