namespace CybeRa.UIBlocks.PhoneBookFD {
  partial class FPhoneBookFD {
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FPhoneBookFD));
      this.reposPrgBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
      this.rbP_menu = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.rbPG_Record = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.bt_New = new DevExpress.XtraBars.BarButtonItem();
      this.bt_Edit = new DevExpress.XtraBars.BarButtonItem();
      this.bt_Delete = new DevExpress.XtraBars.BarButtonItem();
      this.bt_Dial = new DevExpress.XtraBars.BarButtonItem();
      this.ViewPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ContactButItem = new DevExpress.XtraBars.BarButtonItem();
      this.SyncButItem = new DevExpress.XtraBars.BarButtonItem();
      this.SIMButItem = new DevExpress.XtraBars.BarButtonItem();
      this.FDNButItem = new DevExpress.XtraBars.BarButtonItem();
      this.OtherPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.bt_Load = new DevExpress.XtraBars.BarButtonItem();
      this.bt_Lock = new DevExpress.XtraBars.BarButtonItem();
      this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.DialStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.addStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.newStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.editStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridCol_luid = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridCol_formattedName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridCol_phoneNumber = new DevExpress.XtraGrid.Columns.GridColumn();
      this.prgBar = new DevExpress.XtraBars.BarEditItem();
      this.rbC_menu = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.txLocked = new DevExpress.XtraBars.BarStaticItem();
      this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
      this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      ((System.ComponentModel.ISupportInitialize)(this.reposPrgBar)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      this.contextMenuStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rbC_menu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
      this.SuspendLayout();
      // 
      // reposPrgBar
      // 
      this.reposPrgBar.Name = "reposPrgBar";
      this.reposPrgBar.Stopped = true;
      // 
      // rbP_menu
      // 
      this.rbP_menu.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbPG_Record,
            this.ViewPageGroup,
            this.OtherPageGroup});
      this.rbP_menu.Name = "rbP_menu";
      this.rbP_menu.Text = "Controls";
      // 
      // rbPG_Record
      // 
      this.rbPG_Record.ItemLinks.Add(this.bt_New);
      this.rbPG_Record.ItemLinks.Add(this.bt_Edit);
      this.rbPG_Record.ItemLinks.Add(this.bt_Delete);
      this.rbPG_Record.ItemLinks.Add(this.bt_Dial);
      this.rbPG_Record.Name = "rbPG_Record";
      this.rbPG_Record.ShowCaptionButton = false;
      this.rbPG_Record.Tag = "JT_SPB_Record";
      this.rbPG_Record.Text = "JT_SPB_Record";
      // 
      // bt_New
      // 
      this.bt_New.Caption = "JT_SPB_btNew";
      this.bt_New.Enabled = false;
      this.bt_New.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.FDN_Add_48;
      this.bt_New.Id = 3;
      this.bt_New.Name = "bt_New";
      this.bt_New.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.bt_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_New_ItemClick);
      // 
      // bt_Edit
      // 
      this.bt_Edit.Caption = "JT_SPB_btEdit";
      this.bt_Edit.Enabled = false;
      this.bt_Edit.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.FDN_edit_48;
      this.bt_Edit.Id = 7;
      this.bt_Edit.Name = "bt_Edit";
      this.bt_Edit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.bt_Edit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_Edit_ItemClick);
      // 
      // bt_Delete
      // 
      this.bt_Delete.Caption = "JT_SPB_btDelete";
      this.bt_Delete.Enabled = false;
      this.bt_Delete.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.FDN_delete_48;
      this.bt_Delete.Id = 1;
      this.bt_Delete.Name = "bt_Delete";
      this.bt_Delete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.bt_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_Delete_ItemClick);
      // 
      // bt_Dial
      // 
      this.bt_Dial.Caption = "JT_SPB_btDial";
      this.bt_Dial.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.PHONE_48;
      this.bt_Dial.Id = 6;
      this.bt_Dial.Name = "bt_Dial";
      this.bt_Dial.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.bt_Dial.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
      this.bt_Dial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_Dial_ItemClick);
      // 
      // ViewPageGroup
      // 
      this.ViewPageGroup.ItemLinks.Add(this.ContactButItem);
      this.ViewPageGroup.ItemLinks.Add(this.SyncButItem);
      this.ViewPageGroup.ItemLinks.Add(this.SIMButItem);
      this.ViewPageGroup.ItemLinks.Add(this.FDNButItem);
      this.ViewPageGroup.Name = "ViewPageGroup";
      this.ViewPageGroup.ShowCaptionButton = false;
      this.ViewPageGroup.Text = "View";
      // 
      // ContactButItem
      // 
      this.ContactButItem.Caption = "Contacts";
      this.ContactButItem.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.Contacts_48;
      this.ContactButItem.Id = 28;
      this.ContactButItem.Name = "ContactButItem";
      this.ContactButItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.ContactButItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ContactButItem_ItemClick);
      // 
      // SyncButItem
      // 
      this.SyncButItem.Caption = "Synchronization";
      this.SyncButItem.Enabled = false;
      this.SyncButItem.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.Synchro_48;
      this.SyncButItem.Id = 29;
      this.SyncButItem.Name = "SyncButItem";
      this.SyncButItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.SyncButItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
      this.SyncButItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SyncButItem_ItemClick);
      // 
      // SIMButItem
      // 
      this.SIMButItem.Caption = "SIM Contacts";
      this.SIMButItem.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.SIM_48;
      this.SIMButItem.Id = 30;
      this.SIMButItem.Name = "SIMButItem";
      this.SIMButItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.SIMButItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SIMButItem_ItemClick);
      // 
      // FDNButItem
      // 
      this.FDNButItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
      this.FDNButItem.Caption = "FDN Contacts";
      this.FDNButItem.Down = true;
      this.FDNButItem.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.FDN_48;
      this.FDNButItem.Id = 31;
      this.FDNButItem.Name = "FDNButItem";
      this.FDNButItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.FDNButItem.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.FDNButItem_DownChanged);
      // 
      // OtherPageGroup
      // 
      this.OtherPageGroup.ItemLinks.Add(this.bt_Load);
      this.OtherPageGroup.ItemLinks.Add(this.bt_Lock, true);
      this.OtherPageGroup.Name = "OtherPageGroup";
      this.OtherPageGroup.ShowCaptionButton = false;
      this.OtherPageGroup.Text = "Others";
      // 
      // bt_Load
      // 
      this.bt_Load.Caption = "JT_SPB_btLoad";
      this.bt_Load.Enabled = false;
      this.bt_Load.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.Refresh_48;
      this.bt_Load.Id = 4;
      this.bt_Load.Name = "bt_Load";
      this.bt_Load.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.bt_Load.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_Load_ItemClick);
      // 
      // bt_Lock
      // 
      this.bt_Lock.AllowAllUp = true;
      this.bt_Lock.Caption = "JT_SPB_btLock";
      this.bt_Lock.Enabled = false;
      this.bt_Lock.Glyph = global::CybeRa.UIBlocks.PhoneBookFD.Properties.Resources.LOCK_48;
      this.bt_Lock.Id = 20;
      this.bt_Lock.Name = "bt_Lock";
      this.bt_Lock.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
      this.bt_Lock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btLock_ItemClick);
      // 
      // repositoryItemCheckEdit1
      // 
      this.repositoryItemCheckEdit1.AutoHeight = false;
      this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
      // 
      // repositoryItemRadioGroup1
      // 
      this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
      // 
      // gridControl
      // 
      this.gridControl.ContextMenuStrip = this.contextMenuStrip1;
      this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl.Location = new System.Drawing.Point(0, 96);
      this.gridControl.MainView = this.gridView;
      this.gridControl.Name = "gridControl";
      this.gridControl.Size = new System.Drawing.Size(588, 281);
      this.gridControl.TabIndex = 5;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DialStripMenuItem,
            this.toolStripSeparator1,
            this.addStripMenuItem,
            this.toolStripSeparator2,
            this.newStripMenuItem,
            this.editStripMenuItem,
            this.deleteStripMenuItem});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(186, 126);
      this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
      // 
      // DialStripMenuItem
      // 
      this.DialStripMenuItem.Name = "DialStripMenuItem";
      this.DialStripMenuItem.Size = new System.Drawing.Size(185, 22);
      this.DialStripMenuItem.Text = "DialItem";
      this.DialStripMenuItem.Click += new System.EventHandler(this.DialStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
      // 
      // addStripMenuItem
      // 
      this.addStripMenuItem.Name = "addStripMenuItem";
      this.addStripMenuItem.Size = new System.Drawing.Size(185, 22);
      this.addStripMenuItem.Text = "Add to Address Book";
      this.addStripMenuItem.Click += new System.EventHandler(this.addStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(182, 6);
      // 
      // newStripMenuItem
      // 
      this.newStripMenuItem.Name = "newStripMenuItem";
      this.newStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
      this.newStripMenuItem.Size = new System.Drawing.Size(185, 22);
      this.newStripMenuItem.Text = "New Contact";
      this.newStripMenuItem.Click += new System.EventHandler(this.newStripMenuItem_Click);
      // 
      // editStripMenuItem
      // 
      this.editStripMenuItem.Name = "editStripMenuItem";
      this.editStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
      this.editStripMenuItem.Size = new System.Drawing.Size(185, 22);
      this.editStripMenuItem.Text = "Edit Contact";
      this.editStripMenuItem.Click += new System.EventHandler(this.editStripMenuItem_Click);
      // 
      // deleteStripMenuItem
      // 
      this.deleteStripMenuItem.Name = "deleteStripMenuItem";
      this.deleteStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
      this.deleteStripMenuItem.Size = new System.Drawing.Size(185, 22);
      this.deleteStripMenuItem.Text = "Delete Contact";
      this.deleteStripMenuItem.Click += new System.EventHandler(this.deleteStripMenuItem_Click);
      // 
      // gridView
      // 
      this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridCol_luid,
            this.gridCol_formattedName,
            this.gridCol_phoneNumber});
      this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gridView.GridControl = this.gridControl;
      this.gridView.Name = "gridView";
      this.gridView.OptionsBehavior.Editable = false;
      this.gridView.OptionsCustomization.AllowColumnMoving = false;
      this.gridView.OptionsCustomization.AllowGroup = false;
      this.gridView.OptionsFilter.AllowFilterEditor = false;
      this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView.OptionsView.ShowGroupPanel = false;
      // 
      // gridCol_luid
      // 
      this.gridCol_luid.Caption = "JT_SPB_Position";
      this.gridCol_luid.FieldName = "luid";
      this.gridCol_luid.Name = "gridCol_luid";
      this.gridCol_luid.Visible = true;
      this.gridCol_luid.VisibleIndex = 0;
      // 
      // gridCol_formattedName
      // 
      this.gridCol_formattedName.Caption = "JT_SPB_Name";
      this.gridCol_formattedName.FieldName = "formattedName";
      this.gridCol_formattedName.Name = "gridCol_formattedName";
      this.gridCol_formattedName.Visible = true;
      this.gridCol_formattedName.VisibleIndex = 1;
      // 
      // gridCol_phoneNumber
      // 
      this.gridCol_phoneNumber.Caption = "JT_SPB_PhoneNumber";
      this.gridCol_phoneNumber.FieldName = "phoneNumber";
      this.gridCol_phoneNumber.Name = "gridCol_phoneNumber";
      this.gridCol_phoneNumber.Visible = true;
      this.gridCol_phoneNumber.VisibleIndex = 2;
      // 
      // prgBar
      // 
      this.prgBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.prgBar.CanOpenEdit = false;
      this.prgBar.Edit = this.reposPrgBar;
      this.prgBar.Id = 0;
      this.prgBar.Name = "prgBar";
      this.prgBar.Width = 150;
      // 
      // rbC_menu
      // 
      this.rbC_menu.ApplicationButtonText = null;
      this.rbC_menu.ExpandCollapseItem.Id = 0;
      this.rbC_menu.ExpandCollapseItem.Name = "";
      this.rbC_menu.Images = this.imageList1;
      this.rbC_menu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rbC_menu.ExpandCollapseItem,
            this.prgBar,
            this.bt_Delete,
            this.bt_New,
            this.bt_Load,
            this.bt_Dial,
            this.bt_Edit,
            this.bt_Lock,
            this.txLocked,
            this.ContactButItem,
            this.SyncButItem,
            this.SIMButItem,
            this.FDNButItem});
      this.rbC_menu.Location = new System.Drawing.Point(0, 0);
      this.rbC_menu.MaxItemId = 32;
      this.rbC_menu.Name = "rbC_menu";
      this.rbC_menu.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbP_menu});
      this.rbC_menu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposPrgBar,
            this.repositoryItemCheckEdit1,
            this.repositoryItemRadioGroup1,
            this.repositoryItemFontEdit1});
      this.rbC_menu.SelectedPage = this.rbP_menu;
      this.rbC_menu.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
      this.rbC_menu.ShowToolbarCustomizeItem = false;
      this.rbC_menu.Size = new System.Drawing.Size(588, 96);
      this.rbC_menu.StatusBar = this.ribbonStatusBar1;
      this.rbC_menu.Toolbar.ShowCustomizeItem = false;
      this.rbC_menu.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "zamek16x16-close.png");
      this.imageList1.Images.SetKeyName(1, "zamek16x16-open.png");
      this.imageList1.Images.SetKeyName(2, "lock.ico");
      this.imageList1.Images.SetKeyName(3, "lock-off.ico");
      // 
      // txLocked
      // 
      this.txLocked.Id = 21;
      this.txLocked.Name = "txLocked";
      this.txLocked.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // repositoryItemFontEdit1
      // 
      this.repositoryItemFontEdit1.AutoHeight = false;
      this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
      // 
      // ribbonStatusBar1
      // 
      this.ribbonStatusBar1.BackColor = System.Drawing.Color.White;
      this.ribbonStatusBar1.ForeColor = System.Drawing.Color.Black;
      this.ribbonStatusBar1.ItemLinks.Add(this.prgBar);
      this.ribbonStatusBar1.ItemLinks.Add(this.txLocked);
      this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 377);
      this.ribbonStatusBar1.Name = "ribbonStatusBar1";
      this.ribbonStatusBar1.Ribbon = this.rbC_menu;
      this.ribbonStatusBar1.Size = new System.Drawing.Size(588, 27);
      // 
      // FPhoneBookFD
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl);
      this.Controls.Add(this.rbC_menu);
      this.Controls.Add(this.ribbonStatusBar1);
      this.Name = "FPhoneBookFD";
      this.Size = new System.Drawing.Size(588, 404);
      ((System.ComponentModel.ISupportInitialize)(this.reposPrgBar)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      this.contextMenuStrip1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rbC_menu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar reposPrgBar;
    private DevExpress.XtraBars.Ribbon.RibbonPage rbP_menu;
    private DevExpress.XtraBars.BarButtonItem bt_Load;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbPG_Record;
    private DevExpress.XtraBars.BarButtonItem bt_New;
    private DevExpress.XtraBars.BarButtonItem bt_Edit;
    private DevExpress.XtraBars.BarButtonItem bt_Delete;
    private DevExpress.XtraBars.BarButtonItem bt_Dial;
    private DevExpress.XtraGrid.GridControl gridControl;
    public DevExpress.XtraGrid.Views.Grid.GridView gridView;
    public DevExpress.XtraGrid.Columns.GridColumn gridCol_luid;
    public DevExpress.XtraGrid.Columns.GridColumn gridCol_formattedName;
    public DevExpress.XtraGrid.Columns.GridColumn gridCol_phoneNumber;
    private DevExpress.XtraBars.BarEditItem prgBar;
    private DevExpress.XtraBars.Ribbon.RibbonControl rbC_menu;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
    private DevExpress.XtraBars.BarButtonItem bt_Lock;
    private DevExpress.XtraBars.BarStaticItem txLocked;
    private System.Windows.Forms.ImageList imageList1;
    private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem DialStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem newStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private DevExpress.XtraBars.BarButtonItem ContactButItem;
    private DevExpress.XtraBars.BarButtonItem SyncButItem;
    private DevExpress.XtraBars.BarButtonItem SIMButItem;
    private DevExpress.XtraBars.BarButtonItem FDNButItem;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ViewPageGroup;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup OtherPageGroup;
  }
}
