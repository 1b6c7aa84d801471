namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    partial class UC_DeviceInfo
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
            this.GC_Header = new DevExpress.XtraEditors.GroupControl();
            this.SB_TroubleShooter = new DevExpress.XtraEditors.SimpleButton();
            this.SB_UpdateFirmware = new DevExpress.XtraEditors.SimpleButton();
            this.GC_Identificators = new DevExpress.XtraGrid.GridControl();
            this.GV_Components = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GC_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GC_Version = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PB_Photo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Header)).BeginInit();
            this.GC_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Identificators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_Components)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Photo)).BeginInit();
            this.SuspendLayout();
            // 
            // GC_Header
            // 
            this.GC_Header.Controls.Add(this.SB_TroubleShooter);
            this.GC_Header.Controls.Add(this.SB_UpdateFirmware);
            this.GC_Header.Controls.Add(this.GC_Identificators);
            this.GC_Header.Controls.Add(this.PB_Photo);
            this.GC_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GC_Header.Location = new System.Drawing.Point(0, 0);
            this.GC_Header.Name = "GC_Header";
            this.GC_Header.Size = new System.Drawing.Size(642, 160);
            this.GC_Header.TabIndex = 26;
            this.GC_Header.Text = "GC_Header";
            // 
            // SB_TroubleShooter
            // 
            this.SB_TroubleShooter.Image = global::CybeRa.UIBlocks.DeviceState.Properties.Resources.troubleshooter16x16;
            this.SB_TroubleShooter.Location = new System.Drawing.Point(435, 27);
            this.SB_TroubleShooter.Name = "SB_TroubleShooter";
            this.SB_TroubleShooter.Size = new System.Drawing.Size(173, 23);
            this.SB_TroubleShooter.TabIndex = 29;
            this.SB_TroubleShooter.Text = "SB_TroubleShooter";
            this.SB_TroubleShooter.Visible = false;
            this.SB_TroubleShooter.Click += new System.EventHandler(this.SB_TroubleShooter_Click);
            // 
            // SB_UpdateFirmware
            // 
            this.SB_UpdateFirmware.Image = global::CybeRa.UIBlocks.DeviceState.Properties.Resources.preferences_system_16_16;
            this.SB_UpdateFirmware.Location = new System.Drawing.Point(11, 160);
            this.SB_UpdateFirmware.Name = "SB_UpdateFirmware";
            this.SB_UpdateFirmware.Size = new System.Drawing.Size(142, 23);
            this.SB_UpdateFirmware.TabIndex = 28;
            this.SB_UpdateFirmware.Text = "SB_UpdateFirmware";
            this.SB_UpdateFirmware.Visible = false;
            this.SB_UpdateFirmware.Click += new System.EventHandler(this.SB_UpdateFirmware_Click_1);
            // 
            // GC_Identificators
            // 
            this.GC_Identificators.Location = new System.Drawing.Point(154, 23);
            this.GC_Identificators.MainView = this.GV_Components;
            this.GC_Identificators.Name = "GC_Identificators";
            this.GC_Identificators.Size = new System.Drawing.Size(275, 131);
            this.GC_Identificators.TabIndex = 27;
            this.GC_Identificators.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GV_Components});
            this.GC_Identificators.Visible = false;
            // 
            // GV_Components
            // 
            this.GV_Components.ActiveFilterEnabled = false;
            this.GV_Components.Appearance.Empty.Options.UseImage = true;
            this.GV_Components.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.GV_Components.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GC_Name,
            this.GC_Version});
            this.GV_Components.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.GV_Components.GridControl = this.GC_Identificators;
            this.GV_Components.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.GV_Components.Name = "GV_Components";
            this.GV_Components.OptionsBehavior.Editable = false;
            this.GV_Components.OptionsCustomization.AllowColumnMoving = false;
            this.GV_Components.OptionsCustomization.AllowColumnResizing = false;
            this.GV_Components.OptionsDetail.AllowZoomDetail = false;
            this.GV_Components.OptionsDetail.EnableMasterViewMode = false;
            this.GV_Components.OptionsDetail.ShowDetailTabs = false;
            this.GV_Components.OptionsDetail.SmartDetailExpand = false;
            this.GV_Components.OptionsFilter.AllowColumnMRUFilterList = false;
            this.GV_Components.OptionsFilter.AllowFilterEditor = false;
            this.GV_Components.OptionsFilter.AllowMRUFilterList = false;
            this.GV_Components.OptionsHint.ShowCellHints = false;
            this.GV_Components.OptionsHint.ShowColumnHeaderHints = false;
            this.GV_Components.OptionsMenu.EnableColumnMenu = false;
            this.GV_Components.OptionsMenu.EnableFooterMenu = false;
            this.GV_Components.OptionsMenu.EnableGroupPanelMenu = false;
            this.GV_Components.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GV_Components.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.GV_Components.OptionsSelection.EnableAppearanceHideSelection = false;
            this.GV_Components.OptionsSelection.UseIndicatorForSelection = false;
            this.GV_Components.OptionsView.ShowColumnHeaders = false;
            this.GV_Components.OptionsView.ShowDetailButtons = false;
            this.GV_Components.OptionsView.ShowGroupPanel = false;
            this.GV_Components.OptionsView.ShowIndicator = false;
            this.GV_Components.OptionsView.ShowPreviewLines = false;
            // 
            // GC_Name
            // 
            this.GC_Name.Caption = "Name";
            this.GC_Name.FieldName = "Name";
            this.GC_Name.Name = "GC_Name";
            this.GC_Name.OptionsColumn.AllowEdit = false;
            this.GC_Name.OptionsColumn.AllowFocus = false;
            this.GC_Name.OptionsColumn.AllowIncrementalSearch = false;
            this.GC_Name.OptionsColumn.AllowMove = false;
            this.GC_Name.OptionsColumn.AllowSize = false;
            this.GC_Name.OptionsColumn.ShowInCustomizationForm = false;
            this.GC_Name.OptionsFilter.AllowAutoFilter = false;
            this.GC_Name.OptionsFilter.AllowFilter = false;
            this.GC_Name.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.GC_Name.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            this.GC_Name.Visible = true;
            this.GC_Name.VisibleIndex = 0;
            // 
            // GC_Version
            // 
            this.GC_Version.Caption = "Value";
            this.GC_Version.FieldName = "Value";
            this.GC_Version.Name = "GC_Version";
            this.GC_Version.OptionsFilter.AllowAutoFilter = false;
            this.GC_Version.OptionsFilter.AllowFilter = false;
            this.GC_Version.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.GC_Version.Visible = true;
            this.GC_Version.VisibleIndex = 1;
            // 
            // PB_Photo
            // 
            this.PB_Photo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_Photo.Location = new System.Drawing.Point(11, 27);
            this.PB_Photo.Name = "PB_Photo";
            this.PB_Photo.Size = new System.Drawing.Size(131, 127);
            this.PB_Photo.TabIndex = 26;
            this.PB_Photo.TabStop = false;
            // 
            // UC_DeviceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GC_Header);
            this.Name = "UC_DeviceInfo";
            this.Size = new System.Drawing.Size(642, 160);
            ((System.ComponentModel.ISupportInitialize)(this.GC_Header)).EndInit();
            this.GC_Header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_Identificators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_Components)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Photo)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl GC_Header;
        private DevExpress.XtraGrid.GridControl GC_Identificators;
        private DevExpress.XtraGrid.Views.Grid.GridView GV_Components;
        private DevExpress.XtraGrid.Columns.GridColumn GC_Name;
        private DevExpress.XtraGrid.Columns.GridColumn GC_Version;
        private System.Windows.Forms.PictureBox PB_Photo;
        private DevExpress.XtraEditors.SimpleButton SB_UpdateFirmware;
        private DevExpress.XtraEditors.SimpleButton SB_TroubleShooter;
    }
}
