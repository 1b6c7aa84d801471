namespace CybeRa.UIBlocks.Test
{
    partial class FAddressBookLib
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
            this.LC_Caption = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // LC_Caption
            // 
            this.LC_Caption.Location = new System.Drawing.Point(12, 12);
            this.LC_Caption.Name = "LC_Caption";
            this.LC_Caption.Text = "ADDRESS BOOK LIB TEST";
            // 
            // FAddressBookLib
            // 
            this.Controls.Add(this.LC_Caption);
            this.Name = "FAddressBookLib";
            this.Size = new System.Drawing.Size(480, 320);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl LC_Caption;
    }
}
