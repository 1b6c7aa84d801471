namespace CybeRa.UIBlocks.PhoneBookFD
{
    partial class FPIN2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BT_OK = new DevExpress.XtraEditors.SimpleButton();
            this.BT_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.TB_PIN = new System.Windows.Forms.TextBox();
            this.L_RemainingAttempts = new System.Windows.Forms.Label();
            this.L_PIN = new System.Windows.Forms.Label();
            this.lb_RemainAttCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BT_OK
            // 
            this.BT_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_OK.Location = new System.Drawing.Point(115, 86);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(75, 23);
            this.BT_OK.TabIndex = 14;
            this.BT_OK.Text = "JT_SPB_btOK";
            this.BT_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(206, 86);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 13;
            this.BT_Cancel.Text = "BT_Cancel";
            // 
            // TB_PIN
            // 
            this.TB_PIN.Location = new System.Drawing.Point(141, 12);
            this.TB_PIN.MaxLength = 8;
            this.TB_PIN.Name = "TB_PIN";
            this.TB_PIN.PasswordChar = '*';
            this.TB_PIN.Size = new System.Drawing.Size(100, 21);
            this.TB_PIN.TabIndex = 10;
            // 
            // L_RemainingAttempts
            // 
            this.L_RemainingAttempts.AutoSize = true;
            this.L_RemainingAttempts.Location = new System.Drawing.Point(8, 49);
            this.L_RemainingAttempts.Name = "L_RemainingAttempts";
            this.L_RemainingAttempts.Size = new System.Drawing.Size(111, 13);
            this.L_RemainingAttempts.TabIndex = 16;
            this.L_RemainingAttempts.Text = "L_RemainingAttempts";
            // 
            // L_PIN
            // 
            this.L_PIN.AutoSize = true;
            this.L_PIN.Location = new System.Drawing.Point(8, 19);
            this.L_PIN.Name = "L_PIN";
            this.L_PIN.Size = new System.Drawing.Size(35, 13);
            this.L_PIN.TabIndex = 17;
            this.L_PIN.Text = "L_PIN";
            // 
            // lb_RemainAttCount
            // 
            this.lb_RemainAttCount.AutoSize = true;
            this.lb_RemainAttCount.Location = new System.Drawing.Point(141, 48);
            this.lb_RemainAttCount.Name = "lb_RemainAttCount";
            this.lb_RemainAttCount.Size = new System.Drawing.Size(0, 13);
            this.lb_RemainAttCount.TabIndex = 18;
            // 
            // FPIN2
            // 
            this.AcceptButton = this.BT_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BT_Cancel;
            this.ClientSize = new System.Drawing.Size(292, 121);
            this.Controls.Add(this.lb_RemainAttCount);
            this.Controls.Add(this.L_PIN);
            this.Controls.Add(this.L_RemainingAttempts);
            this.Controls.Add(this.TB_PIN);
            this.Controls.Add(this.BT_OK);
            this.Controls.Add(this.BT_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPIN2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FPIN2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton BT_OK;
        private DevExpress.XtraEditors.SimpleButton BT_Cancel;
        private System.Windows.Forms.Label L_RemainingAttempts;
        private System.Windows.Forms.Label L_PIN;
        private System.Windows.Forms.Label lb_RemainAttCount;
        private System.Windows.Forms.TextBox TB_PIN;
    }
}
