namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    partial class UC_DataDrive
    {
        private void InitializeComponent()
        {
            this.GC_Header = new DevExpress.XtraEditors.GroupControl();
            this.LC_Inserted = new DevExpress.XtraEditors.LabelControl();
            this.LC_InsertedV = new DevExpress.XtraEditors.LabelControl();
            this.LC_Capacity = new DevExpress.XtraEditors.LabelControl();
            this.LC_CapacityV = new DevExpress.XtraEditors.LabelControl();
            this.LC_Free = new DevExpress.XtraEditors.LabelControl();
            this.LC_FreeV = new DevExpress.XtraEditors.LabelControl();
            this.GC_Header.SuspendLayout();
            this.SuspendLayout();
            // 
            // GC_Header
            // 
            this.GC_Header.Controls.Add(this.LC_Inserted);
            this.GC_Header.Controls.Add(this.LC_InsertedV);
            this.GC_Header.Controls.Add(this.LC_Capacity);
            this.GC_Header.Controls.Add(this.LC_CapacityV);
            this.GC_Header.Controls.Add(this.LC_Free);
            this.GC_Header.Controls.Add(this.LC_FreeV);
            this.GC_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GC_Header.Location = new System.Drawing.Point(0, 0);
            this.GC_Header.Name = "GC_Header";
            this.GC_Header.Size = new System.Drawing.Size(229, 90);
            this.GC_Header.TabIndex = 0;
            // 
            // LC_Inserted
            // 
            this.LC_Inserted.Location = new System.Drawing.Point(7, 27);
            this.LC_Inserted.Name = "LC_Inserted";
            this.LC_Inserted.TabIndex = 1;
            // 
            // LC_InsertedV
            // 
            this.LC_InsertedV.Location = new System.Drawing.Point(181, 27);
            this.LC_InsertedV.Name = "LC_InsertedV";
            this.LC_InsertedV.TabIndex = 2;
            // 
            // LC_Capacity
            // 
            this.LC_Capacity.Location = new System.Drawing.Point(7, 46);
            this.LC_Capacity.Name = "LC_Capacity";
            this.LC_Capacity.TabIndex = 3;
            // 
            // LC_CapacityV
            // 
            this.LC_CapacityV.Location = new System.Drawing.Point(181, 46);
            this.LC_CapacityV.Name = "LC_CapacityV";
            this.LC_CapacityV.TabIndex = 4;
            // 
            // LC_Free
            // 
            this.LC_Free.Location = new System.Drawing.Point(7, 65);
            this.LC_Free.Name = "LC_Free";
            this.LC_Free.TabIndex = 5;
            // 
            // LC_FreeV
            // 
            this.LC_FreeV.Location = new System.Drawing.Point(181, 65);
            this.LC_FreeV.Name = "LC_FreeV";
            this.LC_FreeV.TabIndex = 6;
            // 
            // UC_DataDrive
            // 
            this.Controls.Add(this.GC_Header);
            this.Name = "UC_DataDrive";
            this.Size = new System.Drawing.Size(229, 90);
            this.GC_Header.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl GC_Header;
        private DevExpress.XtraEditors.LabelControl LC_Inserted;
        private DevExpress.XtraEditors.LabelControl LC_InsertedV;
        private DevExpress.XtraEditors.LabelControl LC_Capacity;
        private DevExpress.XtraEditors.LabelControl LC_CapacityV;
        private DevExpress.XtraEditors.LabelControl LC_Free;
        private DevExpress.XtraEditors.LabelControl LC_FreeV;
    }
}
