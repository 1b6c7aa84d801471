namespace CybeRa.UIBlocks.AddressBookSync
{
    partial class UC_AddressBookSync
    {
        private void InitializeComponent()
        {
            this.SyncBut = new DevExpress.XtraEditors.SimpleButton();
            this.SettingBut = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // SyncBut
            this.SyncBut.Location = new System.Drawing.Point(16, 16);
            this.SyncBut.Name = "SyncBut";
            this.SyncBut.Size = new System.Drawing.Size(200, 32);
            this.SyncBut.Click += new System.EventHandler(this.SyncBut_Click);
            // SettingBut
            this.SettingBut.Location = new System.Drawing.Point(232, 16);
            this.SettingBut.Name = "SettingBut";
            this.SettingBut.Size = new System.Drawing.Size(200, 32);
            this.SettingBut.Click += new System.EventHandler(this.SettingBut_Click);
            // UC_AddressBookSync
            this.Controls.Add(this.SyncBut);
            this.Controls.Add(this.SettingBut);
            this.Name = "UC_AddressBookSync";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton SyncBut;
        private DevExpress.XtraEditors.SimpleButton SettingBut;
    }
}
