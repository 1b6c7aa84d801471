namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    partial class UC_BTPInfo
    {
        /// <summary>
        /// Creates the controls the panel's code uses (fields in UC_BTPInfo.cs): signal and battery bars with
        /// their labels, operator and device name, screen and details buttons, and the details panel with the
        /// identificators grid, the adapter state and the connected hands-free device.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.NetworkNameLbl = new DevExpress.XtraEditors.LabelControl();
            this.NameLbl = new DevExpress.XtraEditors.LabelControl();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.gsmPB = new DevExpress.XtraEditors.ProgressBarControl();
            this.batteryPB = new DevExpress.XtraEditors.ProgressBarControl();
            this.screenBut = new DevExpress.XtraEditors.SimpleButton();
            this.detailsBut = new DevExpress.XtraEditors.CheckButton();
            this.DetailsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.GC_Identificators = new DevExpress.XtraGrid.GridControl();
            this.GV_Components = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GC_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GC_Version = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.LC_Adapter = new DevExpress.XtraEditors.LabelControl();
            this.LC_AdapterV = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.CE_ActiveDevice = new DevExpress.XtraEditors.CheckEdit();
            this.LC_MAC = new DevExpress.XtraEditors.LabelControl();
            this.LC_MACV = new DevExpress.XtraEditors.LabelControl();
            this.CE_CallsSupported = new DevExpress.XtraEditors.CheckEdit();
            this.CE_CallHistSupported = new DevExpress.XtraEditors.CheckEdit();
            this.CE_ContactSyncSupported = new DevExpress.XtraEditors.CheckEdit();
            this.CE_SMSSupported = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Identificators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_Components)).BeginInit();
            this.DetailsPanelControl.SuspendLayout();
            this.groupControl1.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(306, 85);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Battery";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(80, 85);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "GSM Signal level";
            // 
            // NetworkNameLbl
            // 
            this.NetworkNameLbl.Location = new System.Drawing.Point(160, 27);
            this.NetworkNameLbl.Name = "NetworkNameLbl";
            this.NetworkNameLbl.Size = new System.Drawing.Size(148, 25);
            // 
            // NameLbl
            // 
            this.NameLbl.Location = new System.Drawing.Point(160, 5);
            this.NameLbl.Name = "NameLbl";
            this.NameLbl.Size = new System.Drawing.Size(148, 20);
            // 
            // trackBar1
            // 
            this.trackBar1.Enabled = false;
            this.trackBar1.Location = new System.Drawing.Point(348, 12);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(130, 45);
            this.trackBar1.Visible = false;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // gsmPB
            // 
            this.gsmPB.Location = new System.Drawing.Point(167, 78);
            this.gsmPB.Name = "gsmPB";
            this.gsmPB.Properties.ReadOnly = true;
            this.gsmPB.Properties.ShowTitle = true;
            this.gsmPB.Size = new System.Drawing.Size(120, 27);
            // 
            // batteryPB
            // 
            this.batteryPB.Location = new System.Drawing.Point(363, 78);
            this.batteryPB.Name = "batteryPB";
            this.batteryPB.Properties.ReadOnly = true;
            this.batteryPB.Properties.ShowTitle = true;
            this.batteryPB.Size = new System.Drawing.Size(120, 27);
            // 
            // screenBut
            // 
            this.screenBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.screenBut.Location = new System.Drawing.Point(477, 45);
            this.screenBut.Name = "screenBut";
            this.screenBut.Size = new System.Drawing.Size(109, 27);
            this.screenBut.Text = "Screen";
            this.screenBut.Click += new System.EventHandler(this.screenBut_Click);
            // 
            // detailsBut
            // 
            this.detailsBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.detailsBut.Location = new System.Drawing.Point(477, 12);
            this.detailsBut.Name = "detailsBut";
            this.detailsBut.Size = new System.Drawing.Size(109, 27);
            this.detailsBut.Text = "Details";
            this.detailsBut.CheckedChanged += new System.EventHandler(this.detailsBut_CheckedChanged);
            // 
            // DetailsPanelControl
            // 
            this.DetailsPanelControl.Controls.Add(this.GC_Identificators);
            this.DetailsPanelControl.Controls.Add(this.groupControl1);
            this.DetailsPanelControl.Controls.Add(this.groupControl3);
            this.DetailsPanelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DetailsPanelControl.Name = "DetailsPanelControl";
            this.DetailsPanelControl.Size = new System.Drawing.Size(633, 201);
            this.DetailsPanelControl.Visible = false;
            // 
            // GC_Identificators
            // 
            this.GC_Identificators.Location = new System.Drawing.Point(3, 3);
            this.GC_Identificators.MainView = this.GV_Components;
            this.GC_Identificators.Name = "GC_Identificators";
            this.GC_Identificators.Size = new System.Drawing.Size(273, 195);
            this.GC_Identificators.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GV_Components});
            this.GC_Identificators.Visible = false;
            // 
            // GV_Components
            // 
            this.GV_Components.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GC_Name,
            this.GC_Version});
            this.GV_Components.GridControl = this.GC_Identificators;
            this.GV_Components.Name = "GV_Components";
            this.GV_Components.OptionsBehavior.Editable = false;
            this.GV_Components.OptionsView.ShowColumnHeaders = false;
            this.GV_Components.OptionsView.ShowGroupPanel = false;
            // 
            // GC_Name
            // 
            this.GC_Name.Caption = "Name";
            this.GC_Name.FieldName = "Name";
            this.GC_Name.Name = "GC_Name";
            this.GC_Name.Visible = true;
            this.GC_Name.VisibleIndex = 0;
            // 
            // GC_Version
            // 
            this.GC_Version.Caption = "Value";
            this.GC_Version.FieldName = "Value";
            this.GC_Version.Name = "GC_Version";
            this.GC_Version.Visible = true;
            this.GC_Version.VisibleIndex = 1;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.LC_Adapter);
            this.groupControl1.Controls.Add(this.LC_AdapterV);
            this.groupControl1.Location = new System.Drawing.Point(282, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(338, 50);
            // 
            // LC_Adapter
            // 
            this.LC_Adapter.Location = new System.Drawing.Point(6, 25);
            this.LC_Adapter.Name = "LC_Adapter";
            // 
            // LC_AdapterV
            // 
            this.LC_AdapterV.Location = new System.Drawing.Point(156, 25);
            this.LC_AdapterV.Name = "LC_AdapterV";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.CE_ActiveDevice);
            this.groupControl3.Controls.Add(this.LC_MAC);
            this.groupControl3.Controls.Add(this.LC_MACV);
            this.groupControl3.Controls.Add(this.CE_CallsSupported);
            this.groupControl3.Controls.Add(this.CE_CallHistSupported);
            this.groupControl3.Controls.Add(this.CE_ContactSyncSupported);
            this.groupControl3.Controls.Add(this.CE_SMSSupported);
            this.groupControl3.Location = new System.Drawing.Point(282, 56);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(338, 142);
            // 
            // CE_ActiveDevice
            // 
            this.CE_ActiveDevice.Location = new System.Drawing.Point(6, 23);
            this.CE_ActiveDevice.Name = "CE_ActiveDevice";
            this.CE_ActiveDevice.Properties.ReadOnly = true;
            this.CE_ActiveDevice.Size = new System.Drawing.Size(320, 19);
            // 
            // LC_MAC
            // 
            this.LC_MAC.Location = new System.Drawing.Point(6, 45);
            this.LC_MAC.Name = "LC_MAC";
            // 
            // LC_MACV
            // 
            this.LC_MACV.Location = new System.Drawing.Point(156, 45);
            this.LC_MACV.Name = "LC_MACV";
            // 
            // CE_CallsSupported
            // 
            this.CE_CallsSupported.Location = new System.Drawing.Point(6, 63);
            this.CE_CallsSupported.Name = "CE_CallsSupported";
            this.CE_CallsSupported.Properties.ReadOnly = true;
            this.CE_CallsSupported.Size = new System.Drawing.Size(320, 19);
            // 
            // CE_CallHistSupported
            // 
            this.CE_CallHistSupported.Location = new System.Drawing.Point(6, 82);
            this.CE_CallHistSupported.Name = "CE_CallHistSupported";
            this.CE_CallHistSupported.Properties.ReadOnly = true;
            this.CE_CallHistSupported.Size = new System.Drawing.Size(320, 19);
            // 
            // CE_ContactSyncSupported
            // 
            this.CE_ContactSyncSupported.Location = new System.Drawing.Point(6, 101);
            this.CE_ContactSyncSupported.Name = "CE_ContactSyncSupported";
            this.CE_ContactSyncSupported.Properties.ReadOnly = true;
            this.CE_ContactSyncSupported.Size = new System.Drawing.Size(320, 19);
            // 
            // CE_SMSSupported
            // 
            this.CE_SMSSupported.Location = new System.Drawing.Point(6, 120);
            this.CE_SMSSupported.Name = "CE_SMSSupported";
            this.CE_SMSSupported.Properties.ReadOnly = true;
            this.CE_SMSSupported.Size = new System.Drawing.Size(320, 19);
            // 
            // UC_BTPInfo
            // 
            this.Controls.Add(this.batteryPB);
            this.Controls.Add(this.gsmPB);
            this.Controls.Add(this.DetailsPanelControl);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.detailsBut);
            this.Controls.Add(this.screenBut);
            this.Controls.Add(this.NameLbl);
            this.Controls.Add(this.NetworkNameLbl);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "UC_BTPInfo";
            this.Size = new System.Drawing.Size(633, 110);
            this.Load += new System.EventHandler(this.UC_GDPInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Identificators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_Components)).EndInit();
            this.DetailsPanelControl.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.groupControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
