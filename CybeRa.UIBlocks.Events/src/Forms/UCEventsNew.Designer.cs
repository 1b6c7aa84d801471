namespace CybeRa.UIBlocks.Events.Forms
{
    partial class UCEventsNew
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEventsNew));
            this.BT_Apply = new DevExpress.XtraBars.BarButtonItem();
            this.RP_EYE02Config = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.RPG_Config = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BEI_ProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.GC_Events = new DevExpress.XtraGrid.GridControl();
            this.View_Grid = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colEvent1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSource1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMediaId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colConsistencyCounter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IC_EventTypes = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.BS_Events = new System.Windows.Forms.BindingSource(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.RPG_ViewSize = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonToolbar = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.BT_RotateLeft = new DevExpress.XtraBars.BarButtonItem();
            this.BT_RottateRight = new DevExpress.XtraBars.BarButtonItem();
            this.BEI_Resolution1 = new DevExpress.XtraBars.BarEditItem();
            this.BCI_FitToWindow = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_200Percent = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_100Percent = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_50Percent = new DevExpress.XtraBars.BarCheckItem();
            this.BEI_Communication = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.BSI_CategoryFilter = new DevExpress.XtraBars.BarSubItem();
            this.BCI_Alarms = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_StatusChanges = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_Troubles = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_Alerts = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_SMS = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_Calls = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_SystemReports = new DevExpress.XtraBars.BarCheckItem();
            this.BEI_EventLimit = new DevExpress.XtraBars.BarEditItem();
            this.RICB_EventLimit = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BSI_EventCount = new DevExpress.XtraBars.BarStaticItem();
            this.BBI_JTW3 = new DevExpress.XtraBars.BarButtonItem();
            this.IC_Icons = new DevExpress.Utils.ImageCollection(this.components);
            this.R_Video = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.RPG_ViewSize1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RPG_Filters = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RPG_JTW3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RIPB_Communication = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.P_MediaFiles = new System.Windows.Forms.Panel();
            this.MV_MediaView = new UC_MediaViewer();
            this.LC_MediaInfo = new DevExpress.XtraEditors.LabelControl();
            this.PC_MediaHeader = new DevExpress.XtraEditors.PanelControl();
            this.LC_SourceV = new DevExpress.XtraEditors.LabelControl();
            this.LC_Source = new DevExpress.XtraEditors.LabelControl();
            this.LC_EventV = new DevExpress.XtraEditors.LabelControl();
            this.LC_Event = new DevExpress.XtraEditors.LabelControl();
            this.LC_EventTimeV = new DevExpress.XtraEditors.LabelControl();
            this.LC_EventTime = new DevExpress.XtraEditors.LabelControl();
            this.PW_DownloadingEvents = new CybeRa.Components.ProgressWindow.UVProgress();
            this.SC_Middle = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Events)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.View_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_EventTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BS_Events)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICB_EventLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_Icons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RIPB_Communication)).BeginInit();
            this.P_MediaFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_MediaHeader)).BeginInit();
            this.PC_MediaHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // BT_Apply
            // 
            this.BT_Apply.Caption = "BT_Apply";
            this.BT_Apply.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.BT_Apply.Description = "Creates new folder as a subfolder of the selected one";
            this.BT_Apply.Id = 2;
            this.BT_Apply.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.BT_Apply.Name = "BT_Apply";
            this.BT_Apply.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // RP_EYE02Config
            // 
            this.RP_EYE02Config.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.RPG_Config});
            this.RP_EYE02Config.Name = "RP_EYE02Config";
            this.RP_EYE02Config.Text = "SMS Manager";
            // 
            // RPG_Config
            // 
            this.RPG_Config.ItemLinks.Add(this.BT_Apply);
            this.RPG_Config.Name = "RPG_Config";
            this.RPG_Config.ShowCaptionButton = false;
            this.RPG_Config.Text = "RPG_Config";
            // 
            // BEI_ProgressBar
            // 
            this.BEI_ProgressBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.BEI_ProgressBar.Edit = null;
            this.BEI_ProgressBar.Id = 18;
            this.BEI_ProgressBar.Name = "BEI_ProgressBar";
            this.BEI_ProgressBar.Width = 150;
            // 
            // GC_Events
            // 
            this.GC_Events.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GC_Events.Location = new System.Drawing.Point(0, 96);
            this.GC_Events.MainView = this.View_Grid;
            this.GC_Events.Name = "GC_Events";
            this.GC_Events.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemImageEdit1,
            this.repositoryItemPictureEdit1});
            this.GC_Events.Size = new System.Drawing.Size(821, 221);
            this.GC_Events.TabIndex = 19;
            this.GC_Events.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.View_Grid});
            // 
            // View_Grid
            // 
            this.View_Grid.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.View_Grid.Appearance.GroupRow.Options.UseBackColor = true;
            this.View_Grid.Appearance.GroupRow.Options.UseFont = true;
            this.View_Grid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.View_Grid.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTime,
            this.colImage,
            this.colEvent1,
            this.colSource1,
            this.colMediaId,
            this.colId,
            this.colConsistencyCounter});
            this.View_Grid.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.View_Grid.GridControl = this.GC_Events;
            this.View_Grid.GroupFormat = "{1} ({2})";
            this.View_Grid.GroupRowHeight = 30;
            this.View_Grid.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Time", null, "{0}")});
            this.View_Grid.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.View_Grid.Images = this.IC_EventTypes;
            this.View_Grid.Name = "View_Grid";
            this.View_Grid.OptionsBehavior.Editable = false;
            this.View_Grid.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.View_Grid.OptionsCustomization.AllowColumnMoving = false;
            this.View_Grid.OptionsCustomization.AllowFilter = false;
            this.View_Grid.OptionsCustomization.AllowGroup = false;
            this.View_Grid.OptionsCustomization.AllowQuickHideColumns = false;
            this.View_Grid.OptionsCustomization.AllowSort = false;
            this.View_Grid.OptionsDetail.AllowZoomDetail = false;
            this.View_Grid.OptionsDetail.EnableMasterViewMode = false;
            this.View_Grid.OptionsDetail.ShowDetailTabs = false;
            this.View_Grid.OptionsDetail.SmartDetailExpand = false;
            this.View_Grid.OptionsHint.ShowCellHints = false;
            this.View_Grid.OptionsHint.ShowColumnHeaderHints = false;
            this.View_Grid.OptionsMenu.EnableColumnMenu = false;
            this.View_Grid.OptionsMenu.EnableFooterMenu = false;
            this.View_Grid.OptionsMenu.EnableGroupPanelMenu = false;
            this.View_Grid.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.View_Grid.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.View_Grid.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.View_Grid.OptionsView.ShowGroupedColumns = true;
            this.View_Grid.OptionsView.ShowGroupPanel = false;
            this.View_Grid.OptionsView.ShowIndicator = false;
            this.View_Grid.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colId, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colConsistencyCounter, DevExpress.Data.ColumnSortOrder.Descending)});
            this.View_Grid.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.View_Grid_CustomUnboundColumnData);
            this.View_Grid.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.View_Grid_CustomDrawCell);
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.FieldName = "TimeStampString";
            this.colTime.Name = "colTime";
            this.colTime.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colTime.OptionsColumn.ReadOnly = true;
            this.colTime.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 0;
            this.colTime.Width = 100;
            // 
            // colImage
            // 
            this.colImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colImage.FieldName = "EventClassImage";
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.AllowEdit = false;
            this.colImage.OptionsColumn.AllowFocus = false;
            this.colImage.OptionsColumn.AllowIncrementalSearch = false;
            this.colImage.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colImage.OptionsColumn.AllowMove = false;
            this.colImage.OptionsColumn.AllowShowHide = false;
            this.colImage.OptionsColumn.AllowSize = false;
            this.colImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colImage.OptionsColumn.ShowCaption = false;
            this.colImage.OptionsColumn.ShowInCustomizationForm = false;
            this.colImage.OptionsColumn.TabStop = false;
            this.colImage.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colImage.Visible = true;
            this.colImage.VisibleIndex = 1;
            this.colImage.Width = 20;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // colEvent1
            // 
            this.colEvent1.Caption = "Event";
            this.colEvent1.FieldName = "EventText";
            this.colEvent1.Name = "colEvent1";
            this.colEvent1.OptionsColumn.ReadOnly = true;
            this.colEvent1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colEvent1.Visible = true;
            this.colEvent1.VisibleIndex = 2;
            this.colEvent1.Width = 257;
            // 
            // colSource1
            // 
            this.colSource1.Caption = "Source";
            this.colSource1.FieldName = "SourceText";
            this.colSource1.Name = "colSource1";
            this.colSource1.OptionsColumn.ReadOnly = true;
            this.colSource1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colSource1.Visible = true;
            this.colSource1.VisibleIndex = 3;
            this.colSource1.Width = 257;
            // 
            // colMediaId
            // 
            this.colMediaId.Caption = "MediaId";
            this.colMediaId.FieldName = "MediaId";
            this.colMediaId.Name = "colMediaId";
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "EventCounter";
            this.colId.Name = "colId";
            // 
            // colConsistencyCounter
            // 
            this.colConsistencyCounter.Caption = "Consistency counter";
            this.colConsistencyCounter.FieldName = "ConsistencyCounter";
            this.colConsistencyCounter.Name = "colConsistencyCounter";
            // 
            // IC_EventTypes
            // 
            this.IC_EventTypes.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IC_EventTypes.ImageStream")));
            this.IC_EventTypes.Images.SetKeyName(0, " výpis-16.png");
            this.IC_EventTypes.Images.SetKeyName(1, "Alerts-16.png");
            this.IC_EventTypes.Images.SetKeyName(2, "majak-16.png");
            this.IC_EventTypes.Images.SetKeyName(3, "status-16.png");
            this.IC_EventTypes.Images.SetKeyName(4, "troubles-16.png");
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 3, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 5, -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.ReadOnly = true;
            this.repositoryItemImageComboBox1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemImageComboBox1.SmallImages = this.IC_EventTypes;
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AutoHeight = false;
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            this.repositoryItemImageEdit1.PopupSizeable = false;
            this.repositoryItemImageEdit1.ReadOnly = true;
            this.repositoryItemImageEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.repositoryItemImageEdit1.ShowMenu = false;
            this.repositoryItemImageEdit1.ShowPopupShadow = false;
            // 
            // BS_Events
            // 
            this.BS_Events.Sort = "";
            this.BS_Events.CurrentItemChanged += new System.EventHandler(this.BS_Events_CurrentItemChanged);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Controls";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "RPG_Config";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "BT_Apply";
            this.barButtonItem1.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem1.SmallWithoutTextWidth = 50;
            this.barButtonItem1.SmallWithTextWidth = 10;
            // 
            // RPG_ViewSize
            // 
            this.RPG_ViewSize.Name = "RPG_ViewSize";
            this.RPG_ViewSize.ShowCaptionButton = false;
            this.RPG_ViewSize.Text = "RPG_ViewSize";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "RPG_ViewSize";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            this.ribbonPageGroup3.Text = "RPG_ViewSize";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            this.ribbonPageGroup4.Text = "RPG_ViewSize";
            // 
            // ribbonToolbar
            // 
            this.ribbonToolbar.ApplicationButtonText = null;
            this.ribbonToolbar.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Folder", new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d")),
            new DevExpress.XtraBars.BarManagerCategory("Message", new System.Guid("b43a67d0-5c16-4815-a4e3-a9b28cc3f42c"))});
            this.ribbonToolbar.ExpandCollapseItem.Id = 0;
            this.ribbonToolbar.ExpandCollapseItem.Name = "";
            this.ribbonToolbar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonToolbar.ExpandCollapseItem,
            this.BT_RotateLeft,
            this.BT_RottateRight,
            this.BEI_Resolution1,
            this.BCI_FitToWindow,
            this.BCI_200Percent,
            this.BCI_100Percent,
            this.BCI_50Percent,
            this.BEI_Communication,
            this.BSI_CategoryFilter,
            this.BCI_Alarms,
            this.BCI_StatusChanges,
            this.BCI_Troubles,
            this.BCI_Alerts,
            this.BCI_SMS,
            this.BCI_Calls,
            this.BCI_SystemReports,
            this.BEI_EventLimit,
            this.BSI_EventCount,
            this.BBI_JTW3});
            this.ribbonToolbar.LargeImages = this.IC_Icons;
            this.ribbonToolbar.Location = new System.Drawing.Point(0, 0);
            this.ribbonToolbar.MaxItemId = 44;
            this.ribbonToolbar.Name = "ribbonToolbar";
            this.ribbonToolbar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.R_Video});
            this.ribbonToolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar1,
            this.RICB_EventLimit,
            this.RIPB_Communication});
            this.ribbonToolbar.SelectedPage = this.R_Video;
            this.ribbonToolbar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonToolbar.ShowToolbarCustomizeItem = false;
            this.ribbonToolbar.Size = new System.Drawing.Size(821, 96);
            this.ribbonToolbar.StatusBar = this.ribbonStatusBar1;
            this.ribbonToolbar.Toolbar.ShowCustomizeItem = false;
            this.ribbonToolbar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // BT_RotateLeft
            // 
            this.BT_RotateLeft.Id = 19;
            this.BT_RotateLeft.LargeImageIndex = 0;
            this.BT_RotateLeft.Name = "BT_RotateLeft";
            this.BT_RotateLeft.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // BT_RottateRight
            // 
            this.BT_RottateRight.Id = 20;
            this.BT_RottateRight.LargeImageIndex = 1;
            this.BT_RottateRight.Name = "BT_RottateRight";
            this.BT_RottateRight.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            // 
            // BEI_Resolution1
            // 
            this.BEI_Resolution1.Caption = "BEI_Resolution1";
            this.BEI_Resolution1.Edit = null;
            this.BEI_Resolution1.Id = 21;
            this.BEI_Resolution1.Name = "BEI_Resolution1";
            this.BEI_Resolution1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BEI_Resolution1.Width = 100;
            // 
            // BCI_FitToWindow
            // 
            this.BCI_FitToWindow.Caption = "Fit";
            this.BCI_FitToWindow.Id = 26;
            this.BCI_FitToWindow.LargeImageIndex = 0;
            this.BCI_FitToWindow.Name = "BCI_FitToWindow";
            this.BCI_FitToWindow.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_FitToWindow.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BCI_ImageVideoSize_CheckedChanged);
            // 
            // BCI_200Percent
            // 
            this.BCI_200Percent.Caption = "200%";
            this.BCI_200Percent.Id = 27;
            this.BCI_200Percent.LargeImageIndex = 1;
            this.BCI_200Percent.Name = "BCI_200Percent";
            this.BCI_200Percent.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_200Percent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BCI_ImageVideoSize_CheckedChanged);
            // 
            // BCI_100Percent
            // 
            this.BCI_100Percent.Caption = "100%";
            this.BCI_100Percent.Checked = true;
            this.BCI_100Percent.Id = 28;
            this.BCI_100Percent.LargeImageIndex = 2;
            this.BCI_100Percent.Name = "BCI_100Percent";
            this.BCI_100Percent.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_100Percent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BCI_ImageVideoSize_CheckedChanged);
            // 
            // BCI_50Percent
            // 
            this.BCI_50Percent.Caption = "50%";
            this.BCI_50Percent.Id = 29;
            this.BCI_50Percent.LargeImageIndex = 3;
            this.BCI_50Percent.Name = "BCI_50Percent";
            this.BCI_50Percent.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_50Percent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BCI_ImageVideoSize_CheckedChanged);
            // 
            // BEI_Communication
            // 
            this.BEI_Communication.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.BEI_Communication.CanOpenEdit = false;
            this.BEI_Communication.Edit = this.repositoryItemMarqueeProgressBar1;
            this.BEI_Communication.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.BEI_Communication.Id = 31;
            this.BEI_Communication.Name = "BEI_Communication";
            this.BEI_Communication.Width = 200;
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // BSI_CategoryFilter
            // 
            this.BSI_CategoryFilter.Appearance.Options.UseBackColor = true;
            this.BSI_CategoryFilter.Caption = "BSI_CategoryFilter";
            this.BSI_CategoryFilter.Id = 32;
            this.BSI_CategoryFilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BCI_Alarms),
            new DevExpress.XtraBars.LinkPersistInfo(this.BCI_StatusChanges),
            new DevExpress.XtraBars.LinkPersistInfo(this.BCI_Troubles),
            new DevExpress.XtraBars.LinkPersistInfo(this.BCI_Alerts),
            new DevExpress.XtraBars.LinkPersistInfo(this.BCI_SMS),
            new DevExpress.XtraBars.LinkPersistInfo(this.BCI_Calls),
            new DevExpress.XtraBars.LinkPersistInfo(this.BCI_SystemReports)});
            this.BSI_CategoryFilter.Name = "BSI_CategoryFilter";
            // 
            // BCI_Alarms
            // 
            this.BCI_Alarms.Appearance.BackColor = System.Drawing.Color.Red;
            this.BCI_Alarms.Appearance.Options.UseBackColor = true;
            this.BCI_Alarms.Caption = "BCI_Events";
            this.BCI_Alarms.Checked = true;
            this.BCI_Alarms.Glyph = global::CybeRa.UIBlocks.Events.Properties.Resources.majak_48;
            this.BCI_Alarms.Id = 33;
            this.BCI_Alarms.Name = "BCI_Alarms";
            this.BCI_Alarms.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            this.BCI_Alarms.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_Alarms.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.Class_CheckedChanged);
            // 
            // BCI_StatusChanges
            // 
            this.BCI_StatusChanges.Caption = "BCI_StatusChanges";
            this.BCI_StatusChanges.Checked = true;
            this.BCI_StatusChanges.Glyph = global::CybeRa.UIBlocks.Events.Properties.Resources.status_48;
            this.BCI_StatusChanges.Id = 34;
            this.BCI_StatusChanges.Name = "BCI_StatusChanges";
            this.BCI_StatusChanges.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BCI_StatusChanges.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_StatusChanges.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.Class_CheckedChanged);
            // 
            // BCI_Troubles
            // 
            this.BCI_Troubles.Caption = "BCI_Troubles";
            this.BCI_Troubles.Checked = true;
            this.BCI_Troubles.Glyph = global::CybeRa.UIBlocks.Events.Properties.Resources.troubles_48;
            this.BCI_Troubles.Id = 35;
            this.BCI_Troubles.Name = "BCI_Troubles";
            this.BCI_Troubles.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BCI_Troubles.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_Troubles.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.Class_CheckedChanged);
            // 
            // BCI_Alerts
            // 
            this.BCI_Alerts.Caption = "BCI_Alerts";
            this.BCI_Alerts.Checked = true;
            this.BCI_Alerts.Glyph = global::CybeRa.UIBlocks.Events.Properties.Resources.Alerts_48;
            this.BCI_Alerts.Id = 36;
            this.BCI_Alerts.Name = "BCI_Alerts";
            this.BCI_Alerts.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BCI_Alerts.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_Alerts.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.Class_CheckedChanged);
            // 
            // BCI_SMS
            // 
            this.BCI_SMS.Caption = "BCI_SMS";
            this.BCI_SMS.Id = 37;
            this.BCI_SMS.Name = "BCI_SMS";
            this.BCI_SMS.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BCI_SMS.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_SMS.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BCI_SMS.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.Class_CheckedChanged);
            // 
            // BCI_Calls
            // 
            this.BCI_Calls.Caption = "BCI_Calls";
            this.BCI_Calls.Id = 38;
            this.BCI_Calls.Name = "BCI_Calls";
            this.BCI_Calls.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BCI_Calls.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_Calls.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BCI_Calls.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.Class_CheckedChanged);
            // 
            // BCI_SystemReports
            // 
            this.BCI_SystemReports.Caption = "BCI_SystemReports";
            this.BCI_SystemReports.Checked = true;
            this.BCI_SystemReports.Glyph = global::CybeRa.UIBlocks.Events.Properties.Resources._výpis_48;
            this.BCI_SystemReports.Id = 39;
            this.BCI_SystemReports.Name = "BCI_SystemReports";
            this.BCI_SystemReports.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BCI_SystemReports.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_SystemReports.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.Class_CheckedChanged);
            // 
            // BEI_EventLimit
            // 
            this.BEI_EventLimit.Caption = "BEI_EventLimit";
            this.BEI_EventLimit.Edit = this.RICB_EventLimit;
            this.BEI_EventLimit.Id = 41;
            this.BEI_EventLimit.Name = "BEI_EventLimit";
            this.BEI_EventLimit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // RICB_EventLimit
            // 
            this.RICB_EventLimit.AutoHeight = false;
            this.RICB_EventLimit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RICB_EventLimit.Name = "RICB_EventLimit";
            // 
            // BSI_EventCount
            // 
            this.BSI_EventCount.Caption = "BSI_EventCount";
            this.BSI_EventCount.Id = 42;
            this.BSI_EventCount.Name = "BSI_EventCount";
            this.BSI_EventCount.TextAlignment = System.Drawing.StringAlignment.Near;
            this.BSI_EventCount.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // BBI_JTW3
            // 
            this.BBI_JTW3.Caption = "BBI_JTW3";
            this.BBI_JTW3.Glyph = global::CybeRa.UIBlocks.Events.Properties.Resources.SMARTPHONE_b_40__ID_13813_;
            this.BBI_JTW3.Id = 43;
            this.BBI_JTW3.Name = "BBI_JTW3";
            this.BBI_JTW3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BBI_JTW3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BBI_JTW3_ItemClick);
            // 
            // IC_Icons
            // 
            this.IC_Icons.ImageSize = new System.Drawing.Size(32, 32);
            this.IC_Icons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IC_Icons.ImageStream")));
            // 
            // R_Video
            // 
            this.R_Video.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.RPG_ViewSize1,
            this.RPG_Filters,
            this.RPG_JTW3});
            this.R_Video.Name = "R_Video";
            this.R_Video.Text = "Controls";
            // 
            // RPG_ViewSize1
            // 
            this.RPG_ViewSize1.ItemLinks.Add(this.BCI_200Percent);
            this.RPG_ViewSize1.ItemLinks.Add(this.BCI_100Percent);
            this.RPG_ViewSize1.ItemLinks.Add(this.BCI_50Percent);
            this.RPG_ViewSize1.Name = "RPG_ViewSize1";
            this.RPG_ViewSize1.ShowCaptionButton = false;
            this.RPG_ViewSize1.Tag = "JV_EV_ViewSize";
            this.RPG_ViewSize1.Text = "RPG_ViewSize";
            // 
            // RPG_Filters
            // 
            this.RPG_Filters.ItemLinks.Add(this.BCI_Alarms);
            this.RPG_Filters.ItemLinks.Add(this.BCI_StatusChanges);
            this.RPG_Filters.ItemLinks.Add(this.BCI_Troubles);
            this.RPG_Filters.ItemLinks.Add(this.BCI_Alerts);
            this.RPG_Filters.ItemLinks.Add(this.BCI_SMS);
            this.RPG_Filters.ItemLinks.Add(this.BCI_Calls);
            this.RPG_Filters.ItemLinks.Add(this.BCI_SystemReports);
            this.RPG_Filters.Name = "RPG_Filters";
            this.RPG_Filters.ShowCaptionButton = false;
            this.RPG_Filters.Text = "RPG_Filters";
            // 
            // RPG_JTW3
            // 
            this.RPG_JTW3.ItemLinks.Add(this.BBI_JTW3);
            this.RPG_JTW3.Name = "RPG_JTW3";
            this.RPG_JTW3.ShowCaptionButton = false;
            this.RPG_JTW3.Text = "RPG_JTW3";
            // 
            // RIPB_Communication
            // 
            this.RIPB_Communication.DisplayFormat.FormatString = "{0} %";
            this.RIPB_Communication.Name = "RIPB_Communication";
            this.RIPB_Communication.Step = 5;
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.BSI_EventCount);
            this.ribbonStatusBar1.ItemLinks.Add(this.BEI_EventLimit);
            this.ribbonStatusBar1.ItemLinks.Add(this.BEI_Communication);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 622);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonToolbar;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(821, 27);
            // 
            // barEditItem2
            // 
            this.barEditItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem2.Edit = null;
            this.barEditItem2.Id = 18;
            this.barEditItem2.Name = "barEditItem2";
            this.barEditItem2.Width = 150;
            // 
            // barEditItem1
            // 
            this.barEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem1.Edit = null;
            this.barEditItem1.Id = 18;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 150;
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup6});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Controls";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.ShowCaptionButton = false;
            this.ribbonPageGroup6.Text = "RPG_Config";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "BT_Apply";
            this.barButtonItem2.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.barButtonItem2.Id = 2;
            this.barButtonItem2.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem2.SmallWithoutTextWidth = 50;
            this.barButtonItem2.SmallWithTextWidth = 10;
            // 
            // ribbonPage3
            // 
            this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup7});
            this.ribbonPage3.Name = "ribbonPage3";
            this.ribbonPage3.Text = "Controls";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.ShowCaptionButton = false;
            this.ribbonPageGroup7.Text = "RPG_Config";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "BT_Apply";
            this.barButtonItem3.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem3.SmallWithoutTextWidth = 50;
            this.barButtonItem3.SmallWithTextWidth = 10;
            // 
            // P_MediaFiles
            // 
            this.P_MediaFiles.Controls.Add(this.MV_MediaView);
            this.P_MediaFiles.Controls.Add(this.LC_MediaInfo);
            this.P_MediaFiles.Controls.Add(this.PC_MediaHeader);
            this.P_MediaFiles.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_MediaFiles.Location = new System.Drawing.Point(0, 322);
            this.P_MediaFiles.Name = "P_MediaFiles";
            this.P_MediaFiles.Size = new System.Drawing.Size(821, 300);
            this.P_MediaFiles.TabIndex = 36;
            this.P_MediaFiles.Resize += new System.EventHandler(this.P_MediaFiles_Resize);
            // 
            // MV_MediaView
            // 
            this.MV_MediaView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MV_MediaView.ImageViewedSize = eImageViewedSize.FitToWindow;
            this.MV_MediaView.Location = new System.Drawing.Point(0, 60);
            this.MV_MediaView.Name = "MV_MediaView";
            this.MV_MediaView.Size = new System.Drawing.Size(821, 240);
            this.MV_MediaView.TabIndex = 33;
            // 
            // LC_MediaInfo
            // 
            this.LC_MediaInfo.Appearance.BackColor2 = System.Drawing.SystemColors.HotTrack;
            this.LC_MediaInfo.Appearance.BorderColor = System.Drawing.SystemColors.HotTrack;
            this.LC_MediaInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 16F);
            this.LC_MediaInfo.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.LC_MediaInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LC_MediaInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.LC_MediaInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LC_MediaInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LC_MediaInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LC_MediaInfo.LineColor = System.Drawing.SystemColors.HotTrack;
            this.LC_MediaInfo.Location = new System.Drawing.Point(0, 60);
            this.LC_MediaInfo.Name = "LC_MediaInfo";
            this.LC_MediaInfo.Size = new System.Drawing.Size(821, 240);
            this.LC_MediaInfo.TabIndex = 23;
            // 
            // PC_MediaHeader
            // 
            this.PC_MediaHeader.Controls.Add(this.LC_SourceV);
            this.PC_MediaHeader.Controls.Add(this.LC_Source);
            this.PC_MediaHeader.Controls.Add(this.LC_EventV);
            this.PC_MediaHeader.Controls.Add(this.LC_Event);
            this.PC_MediaHeader.Controls.Add(this.LC_EventTimeV);
            this.PC_MediaHeader.Controls.Add(this.LC_EventTime);
            this.PC_MediaHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PC_MediaHeader.Location = new System.Drawing.Point(0, 0);
            this.PC_MediaHeader.Name = "PC_MediaHeader";
            this.PC_MediaHeader.Size = new System.Drawing.Size(821, 60);
            this.PC_MediaHeader.TabIndex = 34;
            // 
            // LC_SourceV
            // 
            this.LC_SourceV.Location = new System.Drawing.Point(111, 37);
            this.LC_SourceV.Name = "LC_SourceV";
            this.LC_SourceV.Size = new System.Drawing.Size(57, 13);
            this.LC_SourceV.TabIndex = 5;
            this.LC_SourceV.Text = "LC_SourceV";
            // 
            // LC_Source
            // 
            this.LC_Source.Location = new System.Drawing.Point(6, 37);
            this.LC_Source.Name = "LC_Source";
            this.LC_Source.Size = new System.Drawing.Size(37, 13);
            this.LC_Source.TabIndex = 4;
            this.LC_Source.Text = "Source:";
            // 
            // LC_EventV
            // 
            this.LC_EventV.Location = new System.Drawing.Point(111, 21);
            this.LC_EventV.Name = "LC_EventV";
            this.LC_EventV.Size = new System.Drawing.Size(52, 13);
            this.LC_EventV.TabIndex = 3;
            this.LC_EventV.Text = "LC_EventV";
            // 
            // LC_Event
            // 
            this.LC_Event.Location = new System.Drawing.Point(6, 21);
            this.LC_Event.Name = "LC_Event";
            this.LC_Event.Size = new System.Drawing.Size(32, 13);
            this.LC_Event.TabIndex = 2;
            this.LC_Event.Text = "Event:";
            // 
            // LC_EventTimeV
            // 
            this.LC_EventTimeV.Location = new System.Drawing.Point(111, 6);
            this.LC_EventTimeV.Name = "LC_EventTimeV";
            this.LC_EventTimeV.Size = new System.Drawing.Size(74, 13);
            this.LC_EventTimeV.TabIndex = 1;
            this.LC_EventTimeV.Text = "LC_EventTimeV";
            // 
            // LC_EventTime
            // 
            this.LC_EventTime.Location = new System.Drawing.Point(6, 5);
            this.LC_EventTime.Name = "LC_EventTime";
            this.LC_EventTime.Size = new System.Drawing.Size(26, 13);
            this.LC_EventTime.TabIndex = 0;
            this.LC_EventTime.Text = "Time:";
            // 
            // PW_DownloadingEvents
            // 
            this.PW_DownloadingEvents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PW_DownloadingEvents.ButtonText = "TXT_CANCEL";
            this.PW_DownloadingEvents.ButtonVisible = true;
            this.PW_DownloadingEvents.FormCaption = "";
            this.PW_DownloadingEvents.LabelText = "Operation progress";
            this.PW_DownloadingEvents.Location = new System.Drawing.Point(186, 108);
            this.PW_DownloadingEvents.Name = "PW_DownloadingEvents";
            this.PW_DownloadingEvents.PercentView = true;
            this.PW_DownloadingEvents.Progress = 0;
            this.PW_DownloadingEvents.ProgressBarType = CybeRa.Components.ProgressWindow.eProgressBarType.GENERAL;
            this.PW_DownloadingEvents.ShowValue = true;
            this.PW_DownloadingEvents.Size = new System.Drawing.Size(461, 115);
            this.PW_DownloadingEvents.Step = 10;
            this.PW_DownloadingEvents.TabIndex = 0;
            // 
            // SC_Middle
            // 
            this.SC_Middle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SC_Middle.Location = new System.Drawing.Point(0, 317);
            this.SC_Middle.Name = "SC_Middle";
            this.SC_Middle.Size = new System.Drawing.Size(821, 5);
            this.SC_Middle.TabIndex = 37;
            this.SC_Middle.TabStop = false;
            // 
            // UCEventsNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PW_DownloadingEvents);
            this.Controls.Add(this.GC_Events);
            this.Controls.Add(this.SC_Middle);
            this.Controls.Add(this.P_MediaFiles);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonToolbar);
            this.Name = "UCEventsNew";
            this.Size = new System.Drawing.Size(821, 649);
            ((System.ComponentModel.ISupportInitialize)(this.GC_Events)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.View_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_EventTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BS_Events)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICB_EventLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_Icons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RIPB_Communication)).EndInit();
            this.P_MediaFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PC_MediaHeader)).EndInit();
            this.PC_MediaHeader.ResumeLayout(false);
            this.PC_MediaHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem BT_Apply;
        private DevExpress.XtraBars.Ribbon.RibbonPage RP_EYE02Config;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_Config;
        private DevExpress.XtraGrid.GridControl GC_Events;
        private DevExpress.XtraGrid.Views.Grid.GridView View_Grid;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colEvent1;
        private DevExpress.XtraGrid.Columns.GridColumn colSource1;
        private System.Windows.Forms.BindingSource BS_Events;
        private DevExpress.XtraGrid.Columns.GridColumn colMediaId;
        private DevExpress.XtraBars.BarEditItem BEI_ProgressBar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_ViewSize;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonToolbar;
        private DevExpress.XtraBars.BarButtonItem BT_RotateLeft;
        private DevExpress.XtraBars.BarButtonItem BT_RottateRight;
        private DevExpress.XtraBars.BarEditItem BEI_Resolution1;
        private DevExpress.XtraBars.BarCheckItem BCI_FitToWindow;
        private DevExpress.XtraBars.BarCheckItem BCI_200Percent;
        private DevExpress.XtraBars.BarCheckItem BCI_100Percent;
        private DevExpress.XtraBars.BarCheckItem BCI_50Percent;
        private DevExpress.XtraBars.Ribbon.RibbonPage R_Video;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_ViewSize1;
        private DevExpress.XtraBars.BarEditItem BEI_Communication;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.Utils.ImageCollection IC_Icons;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colConsistencyCounter;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_Filters;
        private DevExpress.XtraBars.BarSubItem BSI_CategoryFilter;
        private DevExpress.XtraBars.BarCheckItem BCI_Alarms;
        private DevExpress.XtraBars.BarCheckItem BCI_StatusChanges;
        private DevExpress.XtraBars.BarCheckItem BCI_Troubles;
        private DevExpress.XtraBars.BarCheckItem BCI_Alerts;
        private DevExpress.XtraBars.BarCheckItem BCI_SMS;
        private DevExpress.XtraBars.BarCheckItem BCI_Calls;
        private DevExpress.XtraBars.BarCheckItem BCI_SystemReports;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.Utils.ImageCollection IC_EventTypes;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraBars.BarEditItem BEI_EventLimit;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RICB_EventLimit;
        private DevExpress.XtraBars.BarStaticItem BSI_EventCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar RIPB_Communication;
        private System.Windows.Forms.Panel P_MediaFiles;
        private DevExpress.XtraEditors.LabelControl LC_MediaInfo;
        private CybeRa.Components.ProgressWindow.UVProgress PW_DownloadingEvents;
        private UC_MediaViewer MV_MediaView;
        private DevExpress.XtraEditors.PanelControl PC_MediaHeader;
        private DevExpress.XtraEditors.LabelControl LC_SourceV;
        private DevExpress.XtraEditors.LabelControl LC_Source;
        private DevExpress.XtraEditors.LabelControl LC_EventV;
        private DevExpress.XtraEditors.LabelControl LC_Event;
        private DevExpress.XtraEditors.LabelControl LC_EventTimeV;
        private DevExpress.XtraEditors.LabelControl LC_EventTime;
        private DevExpress.XtraEditors.SplitterControl SC_Middle;
        private DevExpress.XtraBars.BarButtonItem BBI_JTW3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_JTW3;
    }
}
