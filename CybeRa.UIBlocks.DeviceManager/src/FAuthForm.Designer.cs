namespace CybeRa.UIBlocks.DeviceManager
{
    partial class FAuthForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.BT_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.BT_Authorize = new DevExpress.XtraEditors.SimpleButton();
            this.L_Device = new DevExpress.XtraEditors.LabelControl();
            this.L_DeviceV = new DevExpress.XtraEditors.LabelControl();
            this.L_SN = new DevExpress.XtraEditors.LabelControl();
            this.L_SerialNumberV = new DevExpress.XtraEditors.LabelControl();
            this.L_Text = new DevExpress.XtraEditors.LabelControl();
            this.L_Password = new DevExpress.XtraEditors.LabelControl();
            this.TB_Password = new DevExpress.XtraEditors.TextEdit();
            this.CB_RememberPass = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.Location = new System.Drawing.Point(219, 170);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(90, 23);
            this.BT_Cancel.TabIndex = 0;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // BT_Authorize
            // 
            this.BT_Authorize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_Authorize.Location = new System.Drawing.Point(12, 170);
            this.BT_Authorize.Name = "BT_Authorize";
            this.BT_Authorize.Size = new System.Drawing.Size(96, 23);
            this.BT_Authorize.TabIndex = 1;
            this.BT_Authorize.Text = "Authorize";
            this.BT_Authorize.Click += new System.EventHandler(this.BT_Authorize_Click);
            // 
            // L_Device
            // 
            this.L_Device.Location = new System.Drawing.Point(12, 12);
            this.L_Device.Name = "L_Device";
            this.L_Device.Size = new System.Drawing.Size(32, 13);
            this.L_Device.TabIndex = 2;
            this.L_Device.Text = "Device";
            // 
            // L_DeviceV
            // 
            this.L_DeviceV.Location = new System.Drawing.Point(133, 12);
            this.L_DeviceV.Name = "L_DeviceV";
            this.L_DeviceV.Size = new System.Drawing.Size(49, 13);
            this.L_DeviceV.TabIndex = 3;
            this.L_DeviceV.Text = "L_DeviceV";
            // 
            // L_SN
            // 
            this.L_SN.Location = new System.Drawing.Point(12, 31);
            this.L_SN.Name = "L_SN";
            this.L_SN.Size = new System.Drawing.Size(65, 13);
            this.L_SN.TabIndex = 4;
            this.L_SN.Text = "Serial number";
            // 
            // L_SerialNumberV
            // 
            this.L_SerialNumberV.Location = new System.Drawing.Point(133, 31);
            this.L_SerialNumberV.Name = "L_SerialNumberV";
            this.L_SerialNumberV.Size = new System.Drawing.Size(80, 13);
            this.L_SerialNumberV.TabIndex = 5;
            this.L_SerialNumberV.Text = "L_SerialNumberV";
            // 
            // L_Text
            // 
            this.L_Text.Appearance.Options.UseTextOptions = true;
            this.L_Text.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.L_Text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.L_Text.Location = new System.Drawing.Point(12, 50);
            this.L_Text.Name = "L_Text";
            this.L_Text.Size = new System.Drawing.Size(305, 56);
            this.L_Text.TabIndex = 6;
            this.L_Text.Text = "Device {0} (serial number: {1}) requests authorization. Please enter your authorization password and press button Authorize.";
            // 
            // L_Password
            // 
            this.L_Password.Location = new System.Drawing.Point(12, 112);
            this.L_Password.Name = "L_Password";
            this.L_Password.Size = new System.Drawing.Size(46, 13);
            this.L_Password.TabIndex = 7;
            this.L_Password.Text = "Password";
            // 
            // TB_Password
            // 
            this.TB_Password.Location = new System.Drawing.Point(75, 109);
            this.TB_Password.Name = "TB_Password";
            this.TB_Password.Properties.PasswordChar = '*';
            this.TB_Password.Size = new System.Drawing.Size(138, 20);
            this.TB_Password.TabIndex = 8;
            this.TB_Password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_Password_KeyDown);
            // 
            // CB_RememberPass
            // 
            this.CB_RememberPass.AutoSize = true;
            this.CB_RememberPass.Location = new System.Drawing.Point(12, 140);
            this.CB_RememberPass.Name = "CB_RememberPass";
            this.CB_RememberPass.Size = new System.Drawing.Size(126, 17);
            this.CB_RememberPass.TabIndex = 9;
            this.CB_RememberPass.Text = "Remember password";
            this.CB_RememberPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CB_RememberPass.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::CybeRa.UIBlocks.DeviceManager.Properties.Resources.Lock_48;
            this.pictureBox1.Location = new System.Drawing.Point(272, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(46, 46);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // FAuthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 205);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.CB_RememberPass);
            this.Controls.Add(this.TB_Password);
            this.Controls.Add(this.L_Password);
            this.Controls.Add(this.L_Text);
            this.Controls.Add(this.L_SerialNumberV);
            this.Controls.Add(this.L_SN);
            this.Controls.Add(this.L_DeviceV);
            this.Controls.Add(this.L_Device);
            this.Controls.Add(this.BT_Authorize);
            this.Controls.Add(this.BT_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAuthForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CybeRa authorization";
            this.Deactivate += new System.EventHandler(this.FAuthForm_Deactivate);
            this.Shown += new System.EventHandler(this.FAuthForm_Shown);
            this.Activated += new System.EventHandler(this.FAuthForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.TB_Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton BT_Cancel;
        private DevExpress.XtraEditors.SimpleButton BT_Authorize;
        private DevExpress.XtraEditors.LabelControl L_Device;
        private DevExpress.XtraEditors.LabelControl L_DeviceV;
        private DevExpress.XtraEditors.LabelControl L_SN;
        private DevExpress.XtraEditors.LabelControl L_SerialNumberV;
        private DevExpress.XtraEditors.LabelControl L_Text;
        private DevExpress.XtraEditors.LabelControl L_Password;
        private DevExpress.XtraEditors.TextEdit TB_Password;
        private System.Windows.Forms.CheckBox CB_RememberPass;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
