namespace CybeRa.UIBlocks.DeviceManager.Forms
{
    partial class UC_ErrorIndicator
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.PB_Icon = new System.Windows.Forms.PictureBox();
            this.L_ErrorText = new System.Windows.Forms.Label();
            this.LL_FAQ = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // PB_Icon
            // 
            this.PB_Icon.Image = global::CybeRa.UIBlocks.DeviceManager.Properties.Resources.dialog_warning;
            this.PB_Icon.Location = new System.Drawing.Point(5, 8);
            this.PB_Icon.Name = "PB_Icon";
            this.PB_Icon.Size = new System.Drawing.Size(34, 32);
            this.PB_Icon.TabIndex = 0;
            this.PB_Icon.TabStop = false;
            // 
            // L_ErrorText
            // 
            this.L_ErrorText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.L_ErrorText.AutoSize = true;
            this.L_ErrorText.Location = new System.Drawing.Point(46, 8);
            this.L_ErrorText.Name = "L_ErrorText";
            this.L_ErrorText.Size = new System.Drawing.Size(64, 13);
            this.L_ErrorText.TabIndex = 1;
            this.L_ErrorText.Text = "L_ErrorText";
            // 
            // LL_FAQ
            // 
            this.LL_FAQ.AutoSize = true;
            this.LL_FAQ.Location = new System.Drawing.Point(46, 26);
            this.LL_FAQ.Name = "LL_FAQ";
            this.LL_FAQ.Size = new System.Drawing.Size(44, 13);
            this.LL_FAQ.TabIndex = 2;
            this.LL_FAQ.TabStop = true;
            this.LL_FAQ.Text = "LL_FAQ";
            this.LL_FAQ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LL_FAQ_LinkClicked);
            // 
            // UC_ErrorIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LL_FAQ);
            this.Controls.Add(this.L_ErrorText);
            this.Controls.Add(this.PB_Icon);
            this.Name = "UC_ErrorIndicator";
            this.Size = new System.Drawing.Size(527, 48);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox PB_Icon;
        private System.Windows.Forms.Label L_ErrorText;
        private System.Windows.Forms.LinkLabel LL_FAQ;
    }
}
