namespace CybeRa.UIBlocks.CallHistory {
  partial class FCallHistory {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCallHistory));
      this.rC_menu = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.btSwitch = new DevExpress.XtraBars.BarButtonItem();
      this.btColExp = new DevExpress.XtraBars.BarButtonItem();
      this.btExportToFile = new DevExpress.XtraBars.BarButtonItem();
      this.progressBar = new DevExpress.XtraBars.BarEditItem();
      this.prgBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
      this.btDelete = new DevExpress.XtraBars.BarButtonItem();
      this.btDial = new DevExpress.XtraBars.BarButtonItem();
      this.btSMS = new DevExpress.XtraBars.BarButtonItem();
      this.btCallMng = new DevExpress.XtraBars.BarButtonItem();
      this.btAddContact = new DevExpress.XtraBars.BarButtonItem();
      this.btReload = new DevExpress.XtraBars.BarButtonItem();
      this.ResetLayoutButItem = new DevExpress.XtraBars.BarButtonItem();
      this.rP_menu = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.rPGCallMng = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rPG_ListGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rPG_Record = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rPG_List = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rPG_Others = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gcTagIcon = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.gcChannelIcon = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
      this.gcLastCallDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcPhoneNumber = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcDuration = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcCallCount = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gcCallID = new DevExpress.XtraGrid.Columns.GridColumn();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.rC_menu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.prgBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
      this.SuspendLayout();
      // 
      // rC_menu
      // 
      this.rC_menu.ApplicationIcon = null;
      this.rC_menu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btSwitch,
            this.btColExp,
            this.btExportToFile,
            this.progressBar,
            this.btDelete,
            this.btDial,
            this.btSMS,
            this.btCallMng,
            this.btAddContact,
            this.btReload,
            this.ResetLayoutButItem});
      this.rC_menu.Location = new System.Drawing.Point(0, 0);
      this.rC_menu.MaxItemId = 24;
      this.rC_menu.Name = "rC_menu";
      this.rC_menu.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rP_menu});
      this.rC_menu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.prgBar,
            this.repositoryItemTextEdit1});
      this.rC_menu.SelectedPage = this.rP_menu;
      this.rC_menu.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
      this.rC_menu.ShowToolbarCustomizeItem = false;
      this.rC_menu.Size = new System.Drawing.Size(745, 95);
      this.rC_menu.StatusBar = this.ribbonStatusBar1;
      this.rC_menu.Toolbar.ShowCustomizeItem = false;
      this.rC_menu.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
      // 
      // btSwitch
      // 
      this.btSwitch.Caption = "Switch";
      this.btSwitch.Glyph = global::CybeRa.UIBlocks.CallHistory.Properties.Resources.switch_48;
      this.btSwitch.Id = 3;
      this.btSwitch.Name = "btSwitch";
      this.btSwitch.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.btSwitch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btSwitch_ItemClick);
      // 
      // btColExp
      // 
      this.btColExp.Caption = "Collapse / Expand";
      this.btColExp.Glyph = global::CybeRa.UIBlocks.CallHistory.Properties.Resources.colapse_48;
      this.btColExp.Id = 10;
      this.btColExp.Name = "btColExp";
      this.btColExp.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.btColExp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btColExp_ItemClick);
      // 
      // btExportToFile
      // 
      this.btExportToFile.Caption = "Export to text file";
      this.btExportToFile.Glyph = global::CybeRa.UIBlocks.CallHistory.Properties.Resources.import_481;
      this.btExportToFile.Id = 12;
      this.btExportToFile.Name = "btExportToFile";
      this.btExportToFile.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.btExportToFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btExportToFile_ItemClick);
      // 
      // progressBar
      // 
      this.progressBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.progressBar.CanOpenEdit = false;
      this.progressBar.Edit = this.prgBar;
      this.progressBar.Id = 13;
      this.progressBar.Name = "progressBar";
      this.progressBar.Width = 150;
      // 
      // prgBar
      // 
      this.prgBar.AllowFocused = false;
      this.prgBar.MarqueeAnimationSpeed = 40;
      this.prgBar.Name = "prgBar";
      this.prgBar.ReadOnly = true;
      this.prgBar.Stopped = true;
      // 
      // btDelete
      // 
      this.btDelete.Caption = "Delete";
      this.btDelete.Id = 14;
      this.btDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
      this.btDelete.Name = "btDelete";
      this.btDelete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.btDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btDelete_ItemClick);
      // 
      // btDial
      // 
      this.btDial.Caption = "Dial";
      this.btDial.Id = 15;
      this.btDial.Name = "btDial";
      this.btDial.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.btDial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btDial_ItemClick);
      // 
      // btSMS
      // 
      this.btSMS.Caption = "SMS";
      this.btSMS.Id = 16;
      this.btSMS.Name = "btSMS";
      this.btSMS.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
      this.btSMS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btSMS_ItemClick);
      // 
      // btCallMng
      // 
      this.btCallMng.Caption = "CallMngr";
      this.btCallMng.Glyph = global::CybeRa.UIBlocks.CallHistory.Properties.Resources.CALL_48_C;
      this.btCallMng.Id = 19;
      this.btCallMng.Name = "btCallMng";
      this.btCallMng.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.btCallMng.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btCallMng_ItemClick);
      // 
      // btAddContact
      // 
      this.btAddContact.Caption = "Add Contact";
      this.btAddContact.Id = 21;
      this.btAddContact.Name = "btAddContact";
      this.btAddContact.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btAddContact_ItemClick);
      // 
      // btReload
      // 
      this.btReload.Caption = "Refresh";
      this.btReload.Glyph = global::CybeRa.UIBlocks.CallHistory.Properties.Resources.Refresh_48;
      this.btReload.Id = 22;
      this.btReload.Name = "btReload";
      this.btReload.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.btReload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btReload_ItemClick);
      // 
      // ResetLayoutButItem
      // 
      this.ResetLayoutButItem.Caption = "Reset Layout";
      this.ResetLayoutButItem.Glyph = global::CybeRa.UIBlocks.CallHistory.Properties.Resources.RefreshLayout_48;
      this.ResetLayoutButItem.Id = 23;
      this.ResetLayoutButItem.Name = "ResetLayoutButItem";
      this.ResetLayoutButItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.ResetLayoutButItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ResetLayoutButItem_ItemClick);
      // 
      // rP_menu
      // 
      this.rP_menu.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rPGCallMng,
            this.rPG_ListGroup,
            this.rPG_Record,
            this.rPG_List,
            this.rPG_Others});
      this.rP_menu.Name = "rP_menu";
      this.rP_menu.Text = "Controls";
      // 
      // rPGCallMng
      // 
      this.rPGCallMng.ItemLinks.Add(this.btCallMng);
      this.rPGCallMng.ItemLinks.Add(this.btExportToFile, true);
      this.rPGCallMng.Name = "rPGCallMng";
      this.rPGCallMng.ShowCaptionButton = false;
      this.rPGCallMng.Text = "Call Manager";
      // 
      // rPG_ListGroup
      // 
      this.rPG_ListGroup.ItemLinks.Add(this.btSwitch);
      this.rPG_ListGroup.ItemLinks.Add(this.btColExp, true);
      this.rPG_ListGroup.ItemLinks.Add(this.ResetLayoutButItem, true);
      this.rPG_ListGroup.Name = "rPG_ListGroup";
      this.rPG_ListGroup.ShowCaptionButton = false;
      this.rPG_ListGroup.Tag = "JT_CH_rPG_ListGroupT";
      this.rPG_ListGroup.Text = "JT_CH_rPG_ListGroupT";
      // 
      // rPG_Record
      // 
      this.rPG_Record.ItemLinks.Add(this.btDelete);
      this.rPG_Record.Name = "rPG_Record";
      this.rPG_Record.ShowCaptionButton = false;
      this.rPG_Record.Tag = "JT_CH_rPG_RecordT";
      this.rPG_Record.Text = "JT_CH_rPG_RecordT";
      this.rPG_Record.Visible = false;
      // 
      // rPG_List
      // 
      this.rPG_List.ItemLinks.Add(this.btExportToFile);
      this.rPG_List.Name = "rPG_List";
      this.rPG_List.ShowCaptionButton = false;
      this.rPG_List.Tag = "JT_CH_rPG_ListT";
      this.rPG_List.Text = "JT_CH_rPG_ListT";
      this.rPG_List.Visible = false;
      // 
      // rPG_Others
      // 
      this.rPG_Others.ItemLinks.Add(this.btReload);
      this.rPG_Others.Name = "rPG_Others";
      this.rPG_Others.ShowCaptionButton = false;
      this.rPG_Others.Text = "JT_CH_rPG_Others";
      // 
      // repositoryItemTextEdit1
      // 
      this.repositoryItemTextEdit1.AutoHeight = false;
      this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
      // 
      // ribbonStatusBar1
      // 
      this.ribbonStatusBar1.ItemLinks.Add(this.progressBar);
      this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 437);
      this.ribbonStatusBar1.Name = "ribbonStatusBar1";
      this.ribbonStatusBar1.Ribbon = this.rC_menu;
      this.ribbonStatusBar1.Size = new System.Drawing.Size(745, 24);
      // 
      // gridControl
      // 
      this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.gridControl.Location = new System.Drawing.Point(5, 101);
      this.gridControl.MainView = this.gridView;
      this.gridControl.Name = "gridControl";
      this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemPictureEdit2});
      this.gridControl.Size = new System.Drawing.Size(737, 330);
      this.gridControl.TabIndex = 3;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
      // 
      // gridView
      // 
      this.gridView.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.gridView.Appearance.GroupRow.Options.UseFont = true;
      this.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.gridView.Appearance.HeaderPanel.Options.UseFont = true;
      this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTagIcon,
            this.gcChannelIcon,
            this.gcLastCallDate,
            this.gcName,
            this.gcPhoneNumber,
            this.gcDuration,
            this.gcCallCount,
            this.gcCallID});
      this.gridView.GridControl = this.gridControl;
      this.gridView.GroupFormat = "{1} ({2})";
      this.gridView.GroupRowHeight = 3;
      this.gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "{0}")});
      this.gridView.IndicatorWidth = 50;
      this.gridView.Name = "gridView";
      this.gridView.OptionsBehavior.Editable = false;
      this.gridView.OptionsCustomization.AllowColumnMoving = false;
      this.gridView.OptionsCustomization.AllowFilter = false;
      this.gridView.OptionsCustomization.AllowGroup = false;
      this.gridView.OptionsFilter.AllowFilterEditor = false;
      this.gridView.OptionsMenu.EnableColumnMenu = false;
      this.gridView.OptionsMenu.EnableFooterMenu = false;
      this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView.OptionsSelection.MultiSelect = true;
      this.gridView.OptionsView.ShowGroupedColumns = true;
      this.gridView.OptionsView.ShowGroupPanel = false;
      this.gridView.OptionsView.ShowVertLines = false;
      this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCallID, DevExpress.Data.ColumnSortOrder.Descending)});
      this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
      this.gridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
      this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
      this.gridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseUp);
      // 
      // gcTagIcon
      // 
      this.gcTagIcon.ColumnEdit = this.repositoryItemPictureEdit1;
      this.gcTagIcon.FieldName = "gcTagIcon";
      this.gcTagIcon.Name = "gcTagIcon";
      this.gcTagIcon.OptionsColumn.FixedWidth = true;
      this.gcTagIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
      this.gcTagIcon.Visible = true;
      this.gcTagIcon.VisibleIndex = 0;
      this.gcTagIcon.Width = 60;
      // 
      // repositoryItemPictureEdit1
      // 
      this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
      // 
      // gcChannelIcon
      // 
      this.gcChannelIcon.ColumnEdit = this.repositoryItemPictureEdit2;
      this.gcChannelIcon.FieldName = "gcChannelIcon";
      this.gcChannelIcon.Name = "gcChannelIcon";
      this.gcChannelIcon.OptionsColumn.FixedWidth = true;
      this.gcChannelIcon.UnboundType = DevExpress.Data.UnboundColumnType.Object;
      this.gcChannelIcon.Visible = true;
      this.gcChannelIcon.VisibleIndex = 1;
      this.gcChannelIcon.Width = 60;
      // 
      // repositoryItemPictureEdit2
      // 
      this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
      // 
      // gcLastCallDate
      // 
      this.gcLastCallDate.Caption = "LastCallDateTime";
      this.gcLastCallDate.DisplayFormat.FormatString = "G";
      this.gcLastCallDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gcLastCallDate.FieldName = "lastCallDate";
      this.gcLastCallDate.GroupFormat.FormatString = "d";
      this.gcLastCallDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gcLastCallDate.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
      this.gcLastCallDate.Name = "gcLastCallDate";
      this.gcLastCallDate.Visible = true;
      this.gcLastCallDate.VisibleIndex = 4;
      this.gcLastCallDate.Width = 77;
      // 
      // gcName
      // 
      this.gcName.Caption = "Name";
      this.gcName.FieldName = "name";
      this.gcName.Name = "gcName";
      this.gcName.Visible = true;
      this.gcName.VisibleIndex = 3;
      this.gcName.Width = 123;
      // 
      // gcPhoneNumber
      // 
      this.gcPhoneNumber.Caption = "Phone Number";
      this.gcPhoneNumber.FieldName = "number";
      this.gcPhoneNumber.Name = "gcPhoneNumber";
      this.gcPhoneNumber.Visible = true;
      this.gcPhoneNumber.VisibleIndex = 2;
      this.gcPhoneNumber.Width = 165;
      // 
      // gcDuration
      // 
      this.gcDuration.Caption = "Duration";
      this.gcDuration.FieldName = "tDuration";
      this.gcDuration.Name = "gcDuration";
      this.gcDuration.Visible = true;
      this.gcDuration.VisibleIndex = 5;
      this.gcDuration.Width = 198;
      // 
      // gcCallCount
      // 
      this.gcCallCount.AppearanceCell.Options.UseTextOptions = true;
      this.gcCallCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.gcCallCount.Caption = "Call Count ";
      this.gcCallCount.FieldName = "callsCount";
      this.gcCallCount.Name = "gcCallCount";
      this.gcCallCount.Width = 226;
      // 
      // gcCallID
      // 
      this.gcCallID.AppearanceCell.Options.UseTextOptions = true;
      this.gcCallID.Caption = "Call ID";
      this.gcCallID.FieldName = "callID";
      this.gcCallID.Name = "gcCallID";
      this.gcCallID.OptionsColumn.ReadOnly = true;
      // 
      // popupMenu
      // 
      this.popupMenu.ItemLinks.Add(this.btDial);
      this.popupMenu.ItemLinks.Add(this.btSMS);
      this.popupMenu.ItemLinks.Add(this.btDelete);
      this.popupMenu.ItemLinks.Add(this.btAddContact);
      this.popupMenu.Name = "popupMenu";
      this.popupMenu.Ribbon = this.rC_menu;
      this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
      // 
      // FCallHistory
      // 
      this.Appearance.BackColor = System.Drawing.Color.White;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(745, 461);
      this.Controls.Add(this.ribbonStatusBar1);
      this.Controls.Add(this.gridControl);
      this.Controls.Add(this.rC_menu);
      this.Name = "FCallHistory";
      this.Load += new System.EventHandler(this.FCallHistory_Load);
      ((System.ComponentModel.ISupportInitialize)(this.rC_menu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.prgBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraBars.Ribbon.RibbonControl rC_menu;
    private DevExpress.XtraBars.BarButtonItem btSwitch;
    private DevExpress.XtraBars.Ribbon.RibbonPage rP_menu;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup rPG_ListGroup;
    private DevExpress.XtraBars.BarButtonItem btColExp;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraGrid.Columns.GridColumn gcLastCallDate;
    private DevExpress.XtraGrid.Columns.GridColumn gcName;
    private DevExpress.XtraGrid.Columns.GridColumn gcPhoneNumber;
    private DevExpress.XtraGrid.Columns.GridColumn gcDuration;
    private DevExpress.XtraGrid.Columns.GridColumn gcCallCount;
    private DevExpress.XtraGrid.Columns.GridColumn gcTagIcon;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
    private DevExpress.XtraBars.BarButtonItem btExportToFile;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private DevExpress.XtraBars.BarEditItem progressBar;
    private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar prgBar;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
    private DevExpress.XtraBars.PopupMenu popupMenu;
    private DevExpress.XtraBars.BarButtonItem btDelete;
    private DevExpress.XtraBars.BarButtonItem btDial;
    private DevExpress.XtraBars.BarButtonItem btSMS;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup rPG_Record;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup rPG_List;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraBars.BarButtonItem btCallMng;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup rPGCallMng;
    private DevExpress.XtraGrid.Columns.GridColumn gcCallID;
    private DevExpress.XtraBars.BarButtonItem btAddContact;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup rPG_Others;
    private DevExpress.XtraBars.BarButtonItem btReload;
    private DevExpress.XtraBars.BarButtonItem ResetLayoutButItem;
    private DevExpress.XtraGrid.Columns.GridColumn gcChannelIcon;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
  }
}
