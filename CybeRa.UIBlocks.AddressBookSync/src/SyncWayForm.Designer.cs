namespace CybeRa.UIBlocks.AddressBookSync
{
    partial class SyncWayForm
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
            this.groupBox1 = new DevExpress.XtraEditors.RadioGroup();
            this.OkBut = new DevExpress.XtraEditors.SimpleButton();
            this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0801")),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0802")),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0803"))});
            this.groupBox1.SelectedIndex = 0;
            this.groupBox1.Size = new System.Drawing.Size(300, 96);
            // OkBut
            this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBut.Location = new System.Drawing.Point(156, 120);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(75, 23);
            this.OkBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0203");
            // CancelBut
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(237, 120);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0204");
            // SyncWayForm
            this.AcceptButton = this.OkBut;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(324, 155);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.OkBut);
            this.Controls.Add(this.CancelBut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SyncWayForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0800");
            this.Load += new System.EventHandler(this.SyncWayForm_Load);
            this.ResumeLayout(false);
        }

        public DevExpress.XtraEditors.RadioGroup groupBox1;
        private DevExpress.XtraEditors.SimpleButton OkBut;
        private DevExpress.XtraEditors.SimpleButton CancelBut;
    }
}
