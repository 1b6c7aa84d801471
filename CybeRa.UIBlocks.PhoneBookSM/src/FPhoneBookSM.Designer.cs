namespace CybeRa.UIBlocks.PhoneBookSM {
    using System;
    using System.ComponentModel;
    using DevExpress.XtraBars;

     partial class FPhoneBookSM : cCybeRaUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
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
            this.rbPG_SIM = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bt_Load = new DevExpress.XtraBars.BarButtonItem();
            this.rbC_menu = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.prgBar = new DevExpress.XtraBars.BarEditItem();
            this.reposPrgBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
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
            ((System.ComponentModel.ISupportInitialize)(this.rbC_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposPrgBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // rbP_menu
            // 
            this.rbP_menu.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbPG_Record,
            this.ViewPageGroup,
            this.rbPG_SIM});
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
            this.bt_New.Glyph = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.SIM_Add_48;
            this.bt_New.Id = 3;
            this.bt_New.Name = "bt_New";
            this.bt_New.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bt_New_ItemClick);
            // 
            // bt_Edit
            // 
            this.bt_Edit.Caption = "JT_SPB_btEdit";
            this.bt_Edit.Enabled = false;
            this.bt_Edit.Glyph = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.SIM_edit_48;
            this.bt_Edit.Id = 7;
            this.bt_Edit.Name = "bt_Edit";
            this.bt_Edit.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_Edit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bt_Edit_ItemClick);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Caption = "JT_SPB_btDelete";
            this.bt_Delete.Enabled = false;
            this.bt_Delete.Glyph = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.SIM_delete_48;
            this.bt_Delete.Id = 1;
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bt_Delete_ItemClick);
            // 
            // bt_Dial
            // 
            this.bt_Dial.Caption = "JT_SPB_btDial";
            this.bt_Dial.Enabled = false;
            this.bt_Dial.Glyph = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.PHONE_48;
            this.bt_Dial.Id = 6;
            this.bt_Dial.Name = "bt_Dial";
            this.bt_Dial.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_Dial.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bt_Dial.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bt_Dial_ItemClick);
            // 
            // ViewPageGroup
            // 
            this.ViewPageGroup.ItemLinks.Add(this.ContactButItem);
            this.ViewPageGroup.ItemLinks.Add(this.SyncButItem);
            this.ViewPageGroup.ItemLinks.Add(this.SIMButItem);
            this.ViewPageGroup.ItemLinks.Add(this.FDNButItem);
            this.ViewPageGroup.Name = "ViewPageGroup";
            this.ViewPageGroup.ShowCaptionButton = false;
            this.ViewPageGroup.Text = "Views";
            // 
            // ContactButItem
            // 
            this.ContactButItem.Caption = "Contacts";
            this.ContactButItem.Glyph = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.Contacts_48;
            this.ContactButItem.Id = 9;
            this.ContactButItem.Name = "ContactButItem";
            this.ContactButItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.ContactButItem.ItemClick += new ItemClickEventHandler(ContactButItem_ItemClick);
            // 
            // SyncButItem
            // 
            this.SyncButItem.Caption = "Synchronization";
            this.SyncButItem.Enabled = false;
            this.SyncButItem.Glyph = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.Synchro_48;
            this.SyncButItem.Id = 10;
            this.SyncButItem.Name = "SyncButItem";
            this.SyncButItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.SyncButItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.SyncButItem.ItemClick += new ItemClickEventHandler(SyncButItem_ItemClick);
            // 
            // SIMButItem
            // 
            this.SIMButItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.SIMButItem.Caption = "SIM Contacts";
            this.SIMButItem.Down = true;
            this.SIMButItem.Glyph = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.SIM_48;
            this.SIMButItem.Id = 11;
            this.SIMButItem.Name = "SIMButItem";
            this.SIMButItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.SIMButItem.DownChanged += new ItemClickEventHandler(SIMButItem_DownChanged);
            // 
            // FDNButItem
            // 
            this.FDNButItem.Caption = "FDN Contacts";
            this.FDNButItem.Glyph = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.FDN_48;
            this.FDNButItem.Id = 12;
            this.FDNButItem.Name = "FDNButItem";
            this.FDNButItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.FDNButItem.ItemClick += new ItemClickEventHandler(FDNButItem_ItemClick);
            // 
            // rbPG_SIM
            // 
            this.rbPG_SIM.ItemLinks.Add(this.bt_Load);
            this.rbPG_SIM.Name = "rbPG_SIM";
            this.rbPG_SIM.ShowCaptionButton = false;
            this.rbPG_SIM.Tag = "";
            this.rbPG_SIM.Text = "JT_SPB_Others";
            // 
            // bt_Load
            // 
            this.bt_Load.Caption = "JT_SPB_btLoad";
            this.bt_Load.Enabled = false;
            this.bt_Load.Glyph = global::CybeRa.UIBlocks.PhoneBookSM.Properties.Resources.Refresh_48;
            this.bt_Load.Id = 4;
            this.bt_Load.Name = "bt_Load";
            this.bt_Load.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_Load.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bt_Load_ItemClick);
            // 
            // rbC_menu
            // 
            this.rbC_menu.ApplicationIcon = null;
            this.rbC_menu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.prgBar,
            this.bt_Delete,
            this.bt_New,
            this.bt_Load,
            this.bt_Dial,
            this.bt_Edit,
            this.ContactButItem,
            this.SyncButItem,
            this.SIMButItem,
            this.FDNButItem});
            this.rbC_menu.Location = new System.Drawing.Point(0, 0);
            this.rbC_menu.MaxItemId = 13;
            this.rbC_menu.Name = "rbC_menu";
            this.rbC_menu.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rbP_menu});
            this.rbC_menu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposPrgBar});
            this.rbC_menu.SelectedPage = this.rbP_menu;
            this.rbC_menu.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.rbC_menu.ShowToolbarCustomizeItem = false;
            this.rbC_menu.Size = new System.Drawing.Size(749, 95);
            this.rbC_menu.StatusBar = this.ribbonStatusBar1;
            this.rbC_menu.Toolbar.ShowCustomizeItem = false;
            this.rbC_menu.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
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
            // reposPrgBar
            // 
            this.reposPrgBar.Name = "reposPrgBar";
            this.reposPrgBar.Stopped = true;
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.prgBar);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 380);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.rbC_menu;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(749, 24);
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 95);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(749, 285);
            this.gridControl.TabIndex = 2;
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
            this.editStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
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
            // FPhoneBookSM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 404);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.rbC_menu);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Name = "FPhoneBookSM";
            this.Load += new System.EventHandler(this.FPhoneBookSM_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rbC_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposPrgBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage rbP_menu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbPG_Record;
        private DevExpress.XtraBars.BarButtonItem bt_New;
        private DevExpress.XtraBars.BarButtonItem bt_Delete;
        private DevExpress.XtraBars.Ribbon.RibbonControl rbC_menu;
        private DevExpress.XtraBars.BarEditItem prgBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar reposPrgBar;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraGrid.GridControl gridControl;
        /// <summary>
        /// It is used gridView.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView gridView;
        /// <summary>
        /// It is used luid column.
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn gridCol_luid;
        /// <summary>
        /// It is used phoneNumber.
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn gridCol_phoneNumber;
        /// <summary>
        /// It is used formattedName column.
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn gridCol_formattedName;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbPG_SIM;
        private DevExpress.XtraBars.BarButtonItem bt_Load;
        private DevExpress.XtraBars.BarButtonItem bt_Dial;
        private DevExpress.XtraBars.BarButtonItem bt_Edit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem DialStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem addStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem newStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteStripMenuItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ViewPageGroup;
        private BarButtonItem ContactButItem;
        private BarButtonItem SyncButItem;
        private BarButtonItem SIMButItem;
        private BarButtonItem FDNButItem;
    }
}
