namespace CybeRa.UIBlocks.Configuration.EYE02
{
    partial class FRFAddress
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
            this.SB_Change = new DevExpress.XtraEditors.SimpleButton();
            this.SB_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.LC_Address = new DevExpress.XtraEditors.LabelControl();
            this.SE_Address = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_Address.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // SB_Change
            // 
            this.SB_Change.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SB_Change.Location = new System.Drawing.Point(13, 68);
            this.SB_Change.Name = "SB_Change";
            this.SB_Change.Size = new System.Drawing.Size(75, 23);
            this.SB_Change.TabIndex = 0;
            this.SB_Change.Text = "SB_Change";
            this.SB_Change.Click += new System.EventHandler(this.SB_Change_Click);
            // 
            // SB_Cancel
            // 
            this.SB_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SB_Cancel.Location = new System.Drawing.Point(164, 68);
            this.SB_Cancel.Name = "SB_Cancel";
            this.SB_Cancel.Size = new System.Drawing.Size(75, 23);
            this.SB_Cancel.TabIndex = 1;
            this.SB_Cancel.Text = "SB_Cancel";
            this.SB_Cancel.Click += new System.EventHandler(this.SB_Cancel_Click);
            // 
            // LC_Address
            // 
            this.LC_Address.Location = new System.Drawing.Point(13, 24);
            this.LC_Address.Name = "LC_Address";
            this.LC_Address.Size = new System.Drawing.Size(57, 13);
            this.LC_Address.TabIndex = 2;
            this.LC_Address.Text = "LC_Address";
            // 
            // SE_Address
            // 
            this.SE_Address.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.SE_Address.Location = new System.Drawing.Point(113, 21);
            this.SE_Address.Name = "SE_Address";
            this.SE_Address.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SE_Address.Properties.IsFloatValue = false;
            this.SE_Address.Properties.Mask.EditMask = "N00";
            this.SE_Address.Properties.MaxValue = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.SE_Address.Size = new System.Drawing.Size(100, 20);
            this.SE_Address.TabIndex = 3;
            // 
            // FRFAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 103);
            this.Controls.Add(this.SE_Address);
            this.Controls.Add(this.LC_Address);
            this.Controls.Add(this.SB_Cancel);
            this.Controls.Add(this.SB_Change);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRFAddress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FAddress";
            ((System.ComponentModel.ISupportInitialize)(this.SE_Address.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton SB_Change;
        private DevExpress.XtraEditors.SimpleButton SB_Cancel;
        private DevExpress.XtraEditors.LabelControl LC_Address;
        private DevExpress.XtraEditors.SpinEdit SE_Address;
    }
}
