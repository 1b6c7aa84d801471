namespace CybeRa.Components.VideoPlayer
{
    partial class FSnapShot
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox PB_SnapShot;
        private System.Windows.Forms.Panel P_Buttons;
        private DevExpress.XtraEditors.SimpleButton SB_Save;
        private DevExpress.XtraEditors.SimpleButton SB_Close;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PB_SnapShot = new System.Windows.Forms.PictureBox();
            this.P_Buttons = new System.Windows.Forms.Panel();
            this.SB_Save = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.PB_SnapShot)).BeginInit();
            this.P_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // PB_SnapShot
            // 
            this.PB_SnapShot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PB_SnapShot.Name = "PB_SnapShot";
            this.PB_SnapShot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_SnapShot.TabStop = false;
            // 
            // P_Buttons
            // 
            this.P_Buttons.Controls.Add(this.SB_Save);
            this.P_Buttons.Controls.Add(this.SB_Close);
            this.P_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Buttons.Name = "P_Buttons";
            this.P_Buttons.Size = new System.Drawing.Size(320, 36);
            // 
            // SB_Save
            // 
            this.SB_Save.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.SB_Save.Image = global::CybeRa.Components.Properties.Resources.document_save;
            this.SB_Save.Location = new System.Drawing.Point(152, 6);
            this.SB_Save.Name = "SB_Save";
            this.SB_Save.Size = new System.Drawing.Size(75, 24);
            this.SB_Save.TabIndex = 0;
            this.SB_Save.Text = "Save";
            this.SB_Save.Click += new System.EventHandler(this.SB_Save_Click);
            // 
            // SB_Close
            // 
            this.SB_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.SB_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.SB_Close.Location = new System.Drawing.Point(233, 6);
            this.SB_Close.Name = "SB_Close";
            this.SB_Close.Size = new System.Drawing.Size(75, 24);
            this.SB_Close.TabIndex = 1;
            this.SB_Close.Text = "Close";
            this.SB_Close.Click += new System.EventHandler(this.SB_Close_Click);
            // 
            // FSnapShot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.SB_Close;
            this.ClientSize = new System.Drawing.Size(320, 276);
            this.Controls.Add(this.PB_SnapShot);
            this.Controls.Add(this.P_Buttons);
            this.Name = "FSnapShot";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Snapshot";
            ((System.ComponentModel.ISupportInitialize)(this.PB_SnapShot)).EndInit();
            this.P_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
