namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    partial class UC_Base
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UC_Base";
            this.Size = new System.Drawing.Size(433, 150);
            this.Load += new System.EventHandler(this.UC_Base_Load);
            this.ResumeLayout(false);
        }
    }
}
