namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    partial class UC_Application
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

        private void InitializeComponent()
        {
            this.LC_ApplicationDescription = new DevExpress.XtraEditors.LabelControl();
            this.LC_ApplicationName = new System.Windows.Forms.Label();
            this.PB_Application = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Application)).BeginInit();
            this.SuspendLayout();
            // 
            // LC_ApplicationDescription
            // 
            this.LC_ApplicationDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LC_ApplicationDescription.Appearance.Image = global::CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.info;
            this.LC_ApplicationDescription.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.LC_ApplicationDescription.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.LC_ApplicationDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.LC_ApplicationDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LC_ApplicationDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LC_ApplicationDescription.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LC_ApplicationDescription.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.LC_ApplicationDescription.Location = new System.Drawing.Point(104, 56);
            this.LC_ApplicationDescription.Name = "LC_ApplicationDescription";
            this.LC_ApplicationDescription.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.LC_ApplicationDescription.Size = new System.Drawing.Size(745, 57);
            this.LC_ApplicationDescription.TabIndex = 2;
            this.LC_ApplicationDescription.Text = "LC_ApplicationDescription";
            this.LC_ApplicationDescription.Click += new System.EventHandler(this.LC_ApplicationDescription_Click);
            // 
            // LC_ApplicationName
            // 
            this.LC_ApplicationName.AutoSize = true;
            this.LC_ApplicationName.Font = new System.Drawing.Font("Tahoma", 18F);
            this.LC_ApplicationName.Location = new System.Drawing.Point(99, 16);
            this.LC_ApplicationName.Name = "LC_ApplicationName";
            this.LC_ApplicationName.Size = new System.Drawing.Size(227, 29);
            this.LC_ApplicationName.TabIndex = 4;
            this.LC_ApplicationName.Text = "LC_ApplicationName";
            // 
            // PB_Application
            // 
            this.PB_Application.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_Application.Location = new System.Drawing.Point(16, 19);
            this.PB_Application.Name = "PB_Application";
            this.PB_Application.Size = new System.Drawing.Size(64, 64);
            this.PB_Application.TabIndex = 0;
            this.PB_Application.TabStop = false;
            // 
            // UC_Application
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LC_ApplicationName);
            this.Controls.Add(this.LC_ApplicationDescription);
            this.Controls.Add(this.PB_Application);
            this.Name = "UC_Application";
            this.Size = new System.Drawing.Size(866, 120);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Application)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox PB_Application;
        private DevExpress.XtraEditors.LabelControl LC_ApplicationDescription;
        private System.Windows.Forms.Label LC_ApplicationName;
    }
}
