namespace CybeRa.UIBlocks.AddressBookSync
{
    partial class SyncConfirmForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject repositoryItemComboBox1_Buttons_Appearance = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncConfirmForm));
            this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
            this.OkBut = new DevExpress.XtraEditors.SimpleButton();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.noChangeButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.copy2ECButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.copy2JTButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.conflictButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.generalPhoneBookItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colJSContactID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSPhoneHome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSPhoneBusiness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSPhoneMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSRingTone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJS_LUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJSEdited = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTPhoneHome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTPhoneBusiness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTPhoneMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXTRingTone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEXT_LUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHASH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHContactID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHPhoneHome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHPhoneBusiness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHPhoneMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHRingTone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPH_LUID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPHEdited = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInternID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionImg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalPhoneBookItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // CancelBut
            // 
            this.CancelBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(113, 339);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(117, 23);
            this.CancelBut.TabIndex = 0;
            this.CancelBut.Text = "&Abort";
            this.CancelBut.Click += new System.EventHandler(this.CancelBut_Click);
            // 
            // OkBut
            // 
            this.OkBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBut.Location = new System.Drawing.Point(257, 339);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(117, 23);
            this.OkBut.TabIndex = 1;
            this.OkBut.Text = "&Synchronize";
            this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(486, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 374);
            this.barDockControlBottom.Size = new System.Drawing.Size(486, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 374);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(486, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 374);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ExpandCollapseItem.Name = "";
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonGroup1,
            this.noChangeButtonItem,
            this.copy2ECButtonItem,
            this.copy2JTButtonItem,
            this.deleteButtonItem,
            this.conflictButtonItem});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 10;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.SelectedPage = this.ribbonPage1;
            this.ribbonControl1.ShowCategoryInCaption = false;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(486, 96);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonGroup1
            // 
            this.barButtonGroup1.Caption = "barButtonGroup1";
            this.barButtonGroup1.Id = 0;
            this.barButtonGroup1.Name = "barButtonGroup1";
            this.barButtonGroup1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // noChangeButtonItem
            // 
            this.noChangeButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.noChangeButtonItem.Caption = "No change";
            this.noChangeButtonItem.DropDownEnabled = false;
            this.noChangeButtonItem.Glyph = global::CybeRa.UIBlocks.AddressBookSync.Properties.Resources.znaky_rovnost_48;
            this.noChangeButtonItem.Id = 1;
            this.noChangeButtonItem.Name = "noChangeButtonItem";
            this.noChangeButtonItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.noChangeButtonItem.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.noChangeButtonItem_DownChanged);
            // 
            // copy2ECButtonItem
            // 
            this.copy2ECButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.copy2ECButtonItem.Caption = "Copy 2 Email Client";
            this.copy2ECButtonItem.DropDownEnabled = false;
            this.copy2ECButtonItem.Glyph = global::CybeRa.UIBlocks.AddressBookSync.Properties.Resources.znaky_modr_sipka_48;
            this.copy2ECButtonItem.Id = 2;
            this.copy2ECButtonItem.Name = "copy2ECButtonItem";
            this.copy2ECButtonItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.copy2ECButtonItem.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.copy2ECButtonItem_DownChanged);
            // 
            // copy2JTButtonItem
            // 
            this.copy2JTButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.copy2JTButtonItem.Caption = "Copy 2 CybeRa";
            this.copy2JTButtonItem.DropDownEnabled = false;
            this.copy2JTButtonItem.Glyph = global::CybeRa.UIBlocks.AddressBookSync.Properties.Resources.znaky_zel_sipka_48;
            this.copy2JTButtonItem.Id = 4;
            this.copy2JTButtonItem.Name = "copy2JTButtonItem";
            this.copy2JTButtonItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.copy2JTButtonItem.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.copy2JTButtonItem_DownChanged);
            // 
            // deleteButtonItem
            // 
            this.deleteButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.deleteButtonItem.Caption = "Delete";
            this.deleteButtonItem.DropDownEnabled = false;
            this.deleteButtonItem.Glyph = global::CybeRa.UIBlocks.AddressBookSync.Properties.Resources.znaky_krizek_48;
            this.deleteButtonItem.Id = 5;
            this.deleteButtonItem.Name = "deleteButtonItem";
            this.deleteButtonItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.deleteButtonItem.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteButtonItem_DownChanged);
            // 
            // conflictButtonItem
            // 
            this.conflictButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.conflictButtonItem.Caption = "Conflict";
            this.conflictButtonItem.DropDownEnabled = false;
            this.conflictButtonItem.Glyph = global::CybeRa.UIBlocks.AddressBookSync.Properties.Resources.znaky_rozpor_48;
            this.conflictButtonItem.Id = 6;
            this.conflictButtonItem.Name = "conflictButtonItem";
            this.conflictButtonItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.conflictButtonItem.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.conflictButtonItem_DownChanged);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Filter action";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.noChangeButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.copy2ECButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.copy2JTButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.deleteButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.conflictButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "Filter settings";
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.generalPhoneBookItemBindingSource;
            this.gridControl1.Location = new System.Drawing.Point(12, 101);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemPictureEdit1});
            this.gridControl1.Size = new System.Drawing.Size(462, 232);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // generalPhoneBookItemBindingSource
            // 
            this.generalPhoneBookItemBindingSource.DataSource = typeof(CybeRa.UIBlocks.AddressBookSync.GeneralPhoneBookItem);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colJSContactID,
            this.colJSFullName,
            this.colJSFirstName,
            this.colJSLastName,
            this.colJSCompany,
            this.colJSPhoneHome,
            this.colJSPhoneBusiness,
            this.colJSPhoneMobile,
            this.colJSNote,
            this.colAction,
            this.colJSRingTone,
            this.colJS_LUID,
            this.colJSEdited,
            this.colEXTFullName,
            this.colEXTFirstName,
            this.colEXTLastName,
            this.colEXTCompany,
            this.colEXTPhoneHome,
            this.colEXTPhoneBusiness,
            this.colEXTPhoneMobile,
            this.colEXTNote,
            this.colEXTRingTone,
            this.colEXT_LUID,
            this.colHASH,
            this.colPHContactID,
            this.colPHFullName,
            this.colPHFirstName,
            this.colPHLastName,
            this.colPHCompany,
            this.colPHPhoneHome,
            this.colPHPhoneBusiness,
            this.colPHPhoneMobile,
            this.colPHNote,
            this.colPHRingTone,
            this.colPH_LUID,
            this.colPHEdited,
            this.colInternID,
            this.colActionImg});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsDetail.AllowZoomDetail = false;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsDetail.SmartDetailExpand = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colJSFullName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // colJSContactID
            // 
            this.colJSContactID.Caption = "JSContactID";
            this.colJSContactID.FieldName = "JSContactID";
            this.colJSContactID.Name = "colJSContactID";
            // 
            // colJSFullName
            // 
            this.colJSFullName.Caption = "JSFullName";
            this.colJSFullName.FieldName = "JSFullName";
            this.colJSFullName.Name = "colJSFullName";
            this.colJSFullName.OptionsColumn.AllowEdit = false;
            this.colJSFullName.Visible = true;
            this.colJSFullName.VisibleIndex = 0;
            // 
            // colJSFirstName
            // 
            this.colJSFirstName.Caption = "JSFirstName";
            this.colJSFirstName.FieldName = "JSFirstName";
            this.colJSFirstName.Name = "colJSFirstName";
            // 
            // colJSLastName
            // 
            this.colJSLastName.Caption = "JSLastName";
            this.colJSLastName.FieldName = "JSLastName";
            this.colJSLastName.Name = "colJSLastName";
            // 
            // colJSCompany
            // 
            this.colJSCompany.Caption = "JSCompany";
            this.colJSCompany.FieldName = "JSCompany";
            this.colJSCompany.Name = "colJSCompany";
            // 
            // colJSPhoneHome
            // 
            this.colJSPhoneHome.Caption = "JSPhoneHome";
            this.colJSPhoneHome.FieldName = "JSPhoneHome";
            this.colJSPhoneHome.Name = "colJSPhoneHome";
            // 
            // colJSPhoneBusiness
            // 
            this.colJSPhoneBusiness.Caption = "JSPhoneBusiness";
            this.colJSPhoneBusiness.FieldName = "JSPhoneBusiness";
            this.colJSPhoneBusiness.Name = "colJSPhoneBusiness";
            // 
            // colJSPhoneMobile
            // 
            this.colJSPhoneMobile.Caption = "JSPhoneMobile";
            this.colJSPhoneMobile.FieldName = "JSPhoneMobile";
            this.colJSPhoneMobile.Name = "colJSPhoneMobile";
            // 
            // colJSNote
            // 
            this.colJSNote.Caption = "JSNote";
            this.colJSNote.FieldName = "JSNote";
            this.colJSNote.Name = "colJSNote";
            // 
            // colAction
            // 
            this.colAction.Caption = "Action";
            this.colAction.FieldName = "Action";
            this.colAction.Name = "colAction";
            this.colAction.OptionsColumn.AllowEdit = false;
            // 
            // colJSRingTone
            // 
            this.colJSRingTone.Caption = "JSRingTone";
            this.colJSRingTone.FieldName = "JSRingTone";
            this.colJSRingTone.Name = "colJSRingTone";
            // 
            // colJS_LUID
            // 
            this.colJS_LUID.Caption = "JS_LUID";
            this.colJS_LUID.FieldName = "JS_LUID";
            this.colJS_LUID.Name = "colJS_LUID";
            // 
            // colJSEdited
            // 
            this.colJSEdited.Caption = "JSEdited";
            this.colJSEdited.FieldName = "JSEdited";
            this.colJSEdited.Name = "colJSEdited";
            // 
            // colEXTFullName
            // 
            this.colEXTFullName.Caption = "EXTFullName";
            this.colEXTFullName.FieldName = "EXTFullName";
            this.colEXTFullName.Name = "colEXTFullName";
            this.colEXTFullName.OptionsColumn.AllowEdit = false;
            this.colEXTFullName.Visible = true;
            this.colEXTFullName.VisibleIndex = 2;
            // 
            // colEXTFirstName
            // 
            this.colEXTFirstName.Caption = "EXTFirstName";
            this.colEXTFirstName.FieldName = "EXTFirstName";
            this.colEXTFirstName.Name = "colEXTFirstName";
            // 
            // colEXTLastName
            // 
            this.colEXTLastName.Caption = "EXTLastName";
            this.colEXTLastName.FieldName = "EXTLastName";
            this.colEXTLastName.Name = "colEXTLastName";
            // 
            // colEXTCompany
            // 
            this.colEXTCompany.Caption = "EXTCompany";
            this.colEXTCompany.FieldName = "EXTCompany";
            this.colEXTCompany.Name = "colEXTCompany";
            // 
            // colEXTPhoneHome
            // 
            this.colEXTPhoneHome.Caption = "EXTPhoneHome";
            this.colEXTPhoneHome.FieldName = "EXTPhoneHome";
            this.colEXTPhoneHome.Name = "colEXTPhoneHome";
            // 
            // colEXTPhoneBusiness
            // 
            this.colEXTPhoneBusiness.Caption = "EXTPhoneBusiness";
            this.colEXTPhoneBusiness.FieldName = "EXTPhoneBusiness";
            this.colEXTPhoneBusiness.Name = "colEXTPhoneBusiness";
            // 
            // colEXTPhoneMobile
            // 
            this.colEXTPhoneMobile.Caption = "EXTPhoneMobile";
            this.colEXTPhoneMobile.FieldName = "EXTPhoneMobile";
            this.colEXTPhoneMobile.Name = "colEXTPhoneMobile";
            // 
            // colEXTNote
            // 
            this.colEXTNote.Caption = "EXTNote";
            this.colEXTNote.FieldName = "EXTNote";
            this.colEXTNote.Name = "colEXTNote";
            // 
            // colEXTRingTone
            // 
            this.colEXTRingTone.Caption = "EXTRingTone";
            this.colEXTRingTone.FieldName = "EXTRingTone";
            this.colEXTRingTone.Name = "colEXTRingTone";
            // 
            // colEXT_LUID
            // 
            this.colEXT_LUID.Caption = "EXT_LUID";
            this.colEXT_LUID.FieldName = "EXT_LUID";
            this.colEXT_LUID.Name = "colEXT_LUID";
            // 
            // colHASH
            // 
            this.colHASH.Caption = "HASH";
            this.colHASH.FieldName = "HASH";
            this.colHASH.Name = "colHASH";
            // 
            // colPHContactID
            // 
            this.colPHContactID.Caption = "PHContactID";
            this.colPHContactID.FieldName = "PHContactID";
            this.colPHContactID.Name = "colPHContactID";
            // 
            // colPHFullName
            // 
            this.colPHFullName.Caption = "PHFullName";
            this.colPHFullName.FieldName = "PHFullName";
            this.colPHFullName.Name = "colPHFullName";
            // 
            // colPHFirstName
            // 
            this.colPHFirstName.Caption = "PHFirstName";
            this.colPHFirstName.FieldName = "PHFirstName";
            this.colPHFirstName.Name = "colPHFirstName";
            // 
            // colPHLastName
            // 
            this.colPHLastName.Caption = "PHLastName";
            this.colPHLastName.FieldName = "PHLastName";
            this.colPHLastName.Name = "colPHLastName";
            // 
            // colPHCompany
            // 
            this.colPHCompany.Caption = "PHCompany";
            this.colPHCompany.FieldName = "PHCompany";
            this.colPHCompany.Name = "colPHCompany";
            // 
            // colPHPhoneHome
            // 
            this.colPHPhoneHome.Caption = "PHPhoneHome";
            this.colPHPhoneHome.FieldName = "PHPhoneHome";
            this.colPHPhoneHome.Name = "colPHPhoneHome";
            // 
            // colPHPhoneBusiness
            // 
            this.colPHPhoneBusiness.Caption = "PHPhoneBusiness";
            this.colPHPhoneBusiness.FieldName = "PHPhoneBusiness";
            this.colPHPhoneBusiness.Name = "colPHPhoneBusiness";
            // 
            // colPHPhoneMobile
            // 
            this.colPHPhoneMobile.Caption = "PHPhoneMobile";
            this.colPHPhoneMobile.FieldName = "PHPhoneMobile";
            this.colPHPhoneMobile.Name = "colPHPhoneMobile";
            // 
            // colPHNote
            // 
            this.colPHNote.Caption = "PHNote";
            this.colPHNote.FieldName = "PHNote";
            this.colPHNote.Name = "colPHNote";
            // 
            // colPHRingTone
            // 
            this.colPHRingTone.Caption = "PHRingTone";
            this.colPHRingTone.FieldName = "PHRingTone";
            this.colPHRingTone.Name = "colPHRingTone";
            // 
            // colPH_LUID
            // 
            this.colPH_LUID.Caption = "PH_LUID";
            this.colPH_LUID.FieldName = "PH_LUID";
            this.colPH_LUID.Name = "colPH_LUID";
            // 
            // colPHEdited
            // 
            this.colPHEdited.Caption = "PHEdited";
            this.colPHEdited.FieldName = "PHEdited";
            this.colPHEdited.Name = "colPHEdited";
            // 
            // colInternID
            // 
            this.colInternID.Caption = "InternID";
            this.colInternID.FieldName = "InternID";
            this.colInternID.Name = "colInternID";
            // 
            // colActionImg
            // 
            this.colActionImg.Caption = "colActionImg";
            this.colActionImg.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colActionImg.FieldName = "ActionImg";
            this.colActionImg.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.colActionImg.Name = "colActionImg";
            this.colActionImg.OptionsColumn.AllowEdit = false;
            this.colActionImg.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colActionImg.Visible = true;
            this.colActionImg.VisibleIndex = 1;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, global::CybeRa.UIBlocks.AddressBookSync.Properties.Resources.SyncNoChange, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), repositoryItemComboBox1_Buttons_Appearance, "No Change", null, null, false)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.Standard;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // SyncConfirmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(486, 374);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.OkBut);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SyncConfirmForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Synchronization Preview";
            this.Load += new System.EventHandler(this.SyncConfirmForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SyncConfirmForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalPhoneBookItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton CancelBut;
        private DevExpress.XtraEditors.SimpleButton OkBut;

        public delegate System.Windows.Forms.DialogResult dMessageBoxDelegate(string text, string caption, System.Windows.Forms.MessageBoxButtons button, System.Windows.Forms.MessageBoxIcon icon);
        public delegate System.Windows.Forms.DialogResult dMessageBox1Delegate(string text);

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonItem noChangeButtonItem;
        private DevExpress.XtraBars.BarButtonItem copy2ECButtonItem;
        private DevExpress.XtraBars.BarButtonItem copy2JTButtonItem;
        private DevExpress.XtraBars.BarButtonItem deleteButtonItem;
        private DevExpress.XtraBars.BarButtonItem conflictButtonItem;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private System.Windows.Forms.BindingSource generalPhoneBookItemBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colJSContactID;
        private DevExpress.XtraGrid.Columns.GridColumn colJSFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colJSFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colJSLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colJSCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colJSPhoneHome;
        private DevExpress.XtraGrid.Columns.GridColumn colJSPhoneBusiness;
        private DevExpress.XtraGrid.Columns.GridColumn colJSPhoneMobile;
        private DevExpress.XtraGrid.Columns.GridColumn colJSNote;
        private DevExpress.XtraGrid.Columns.GridColumn colAction;
        private DevExpress.XtraGrid.Columns.GridColumn colJSRingTone;
        private DevExpress.XtraGrid.Columns.GridColumn colJS_LUID;
        private DevExpress.XtraGrid.Columns.GridColumn colJSEdited;
        private DevExpress.XtraGrid.Columns.GridColumn colEXTFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colEXTFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colEXTLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colEXTCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colEXTPhoneHome;
        private DevExpress.XtraGrid.Columns.GridColumn colEXTPhoneBusiness;
        private DevExpress.XtraGrid.Columns.GridColumn colEXTPhoneMobile;
        private DevExpress.XtraGrid.Columns.GridColumn colEXTNote;
        private DevExpress.XtraGrid.Columns.GridColumn colEXTRingTone;
        private DevExpress.XtraGrid.Columns.GridColumn colEXT_LUID;
        private DevExpress.XtraGrid.Columns.GridColumn colHASH;
        private DevExpress.XtraGrid.Columns.GridColumn colPHContactID;
        private DevExpress.XtraGrid.Columns.GridColumn colPHFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colPHFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colPHLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colPHCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colPHPhoneHome;
        private DevExpress.XtraGrid.Columns.GridColumn colPHPhoneBusiness;
        private DevExpress.XtraGrid.Columns.GridColumn colPHPhoneMobile;
        private DevExpress.XtraGrid.Columns.GridColumn colPHNote;
        private DevExpress.XtraGrid.Columns.GridColumn colPHRingTone;
        private DevExpress.XtraGrid.Columns.GridColumn colPH_LUID;
        private DevExpress.XtraGrid.Columns.GridColumn colPHEdited;
        private DevExpress.XtraGrid.Columns.GridColumn colInternID;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colActionImg;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
