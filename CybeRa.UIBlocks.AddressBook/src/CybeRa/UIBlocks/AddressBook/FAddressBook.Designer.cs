namespace CybeRa.UIBlocks.AddressBook
{
    partial class FAddressBook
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbC_menu = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.rbP_menu = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbPG_Record = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bt_New = new DevExpress.XtraBars.BarButtonItem();
            this.bt_Edit = new DevExpress.XtraBars.BarButtonItem();
            this.bt_Delete = new DevExpress.XtraBars.BarButtonItem();
            this.rbPG_Others = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bt_Reload = new DevExpress.XtraBars.BarButtonItem();
            this.bt_ImportExport = new DevExpress.XtraBars.BarButtonItem();
            this.ViewPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ContactButItem = new DevExpress.XtraBars.BarButtonItem();
            this.SyncButItem = new DevExpress.XtraBars.BarButtonItem();
            this.SIMButItem = new DevExpress.XtraBars.BarButtonItem();
            this.FDNButItem = new DevExpress.XtraBars.BarButtonItem();
            this.countItem = new DevExpress.XtraBars.BarStaticItem();
            this.prgBar = new DevExpress.XtraBars.BarEditItem();
            this.reposPrgBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.searchPanel = new DevExpress.XtraEditors.PanelControl();
            this.searchLabel = new DevExpress.XtraEditors.LabelControl();
            this.searchEdit = new ImageTextEdit.CustomIconTextEdit();
            this.searchImages = new DevExpress.Utils.ImageCollection(this.components);
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBusiness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.rbC_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposPrgBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).BeginInit();
            this.searchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // rbC_menu
            // 
            this.rbC_menu.ApplicationIcon = null;
            this.rbC_menu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bt_New,
            this.bt_Edit,
            this.bt_Delete,
            this.bt_Reload,
            this.bt_ImportExport,
            this.ContactButItem,
            this.SyncButItem,
            this.SIMButItem,
            this.FDNButItem,
            this.countItem,
            this.prgBar});
            this.rbC_menu.Location = new System.Drawing.Point(0, 0);
            this.rbC_menu.MaxItemId = 12;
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
            // rbP_menu
            // 
            this.rbP_menu.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rbPG_Record,
            this.rbPG_Others,
            this.ViewPageGroup});
            this.rbP_menu.Name = "rbP_menu";
            this.rbP_menu.Text = "Controls";
            // 
            // rbPG_Record
            // 
            this.rbPG_Record.ItemLinks.Add(this.bt_New);
            this.rbPG_Record.ItemLinks.Add(this.bt_Edit);
            this.rbPG_Record.ItemLinks.Add(this.bt_Delete);
            this.rbPG_Record.Name = "rbPG_Record";
            this.rbPG_Record.ShowCaptionButton = false;
            this.rbPG_Record.Text = "JT_AB0111";
            // 
            // bt_New
            // 
            this.bt_New.Caption = "JT_AB0112";
            this.bt_New.Enabled = false;
            this.bt_New.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.new_contact;
            this.bt_New.Id = 0;
            this.bt_New.Name = "bt_New";
            this.bt_New.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_New_ItemClick);
            // 
            // bt_Edit
            // 
            this.bt_Edit.Caption = "JT_AB0113";
            this.bt_Edit.Enabled = false;
            this.bt_Edit.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.edit_contact;
            this.bt_Edit.Id = 1;
            this.bt_Edit.Name = "bt_Edit";
            this.bt_Edit.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_Edit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_Edit_ItemClick);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Caption = "JT_AB0114";
            this.bt_Delete.Enabled = false;
            this.bt_Delete.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.delete_contact;
            this.bt_Delete.Id = 2;
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_Delete_ItemClick);
            // 
            // rbPG_Others
            // 
            this.rbPG_Others.ItemLinks.Add(this.bt_Reload);
            this.rbPG_Others.ItemLinks.Add(this.bt_ImportExport);
            this.rbPG_Others.Name = "rbPG_Others";
            this.rbPG_Others.ShowCaptionButton = false;
            this.rbPG_Others.Text = "JT_AB0138";
            // 
            // bt_Reload
            // 
            this.bt_Reload.Caption = "JT_AB0139";
            this.bt_Reload.Enabled = false;
            this.bt_Reload.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.Refresh_48;
            this.bt_Reload.Id = 3;
            this.bt_Reload.Name = "bt_Reload";
            this.bt_Reload.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_Reload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_Reload_ItemClick);
            // 
            // bt_ImportExport
            // 
            this.bt_ImportExport.Caption = "JT_AB0115";
            this.bt_ImportExport.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.IMP_EXP_48;
            this.bt_ImportExport.Id = 4;
            this.bt_ImportExport.Name = "bt_ImportExport";
            this.bt_ImportExport.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.bt_ImportExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bt_ImportExport_ItemClick);
            // 
            // ViewPageGroup
            // 
            this.ViewPageGroup.ItemLinks.Add(this.ContactButItem);
            this.ViewPageGroup.ItemLinks.Add(this.SyncButItem);
            this.ViewPageGroup.ItemLinks.Add(this.SIMButItem);
            this.ViewPageGroup.ItemLinks.Add(this.FDNButItem);
            this.ViewPageGroup.Name = "ViewPageGroup";
            this.ViewPageGroup.ShowCaptionButton = false;
            this.ViewPageGroup.Text = "JT_AB0146";
            // 
            // ContactButItem
            // 
            this.ContactButItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.ContactButItem.Caption = "JT_AB0147";
            this.ContactButItem.Down = true;
            this.ContactButItem.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.Contacts_48;
            this.ContactButItem.Id = 5;
            this.ContactButItem.Name = "ContactButItem";
            this.ContactButItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.ContactButItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ContactButItem_ItemClick);
            // 
            // SyncButItem
            // 
            this.SyncButItem.Caption = "JT_AB0148";
            this.SyncButItem.Enabled = false;
            this.SyncButItem.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.Synchro_48;
            this.SyncButItem.Id = 6;
            this.SyncButItem.Name = "SyncButItem";
            this.SyncButItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.SyncButItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SyncButItem_ItemClick);
            // 
            // SIMButItem
            // 
            this.SIMButItem.Caption = "JT_AB0149";
            this.SIMButItem.Enabled = false;
            this.SIMButItem.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.SIM_48;
            this.SIMButItem.Id = 7;
            this.SIMButItem.Name = "SIMButItem";
            this.SIMButItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.SIMButItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SIMButItem_ItemClick);
            // 
            // FDNButItem
            // 
            this.FDNButItem.Caption = "JT_AB0150";
            this.FDNButItem.Enabled = false;
            this.FDNButItem.Glyph = global::CybeRa.UIBlocks.AddressBook.Properties.Resources.FDN_48;
            this.FDNButItem.Id = 8;
            this.FDNButItem.Name = "FDNButItem";
            this.FDNButItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.FDNButItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FDNButItem_ItemClick);
            // 
            // countItem
            // 
            this.countItem.Caption = "JT_AB0117";
            this.countItem.Id = 9;
            this.countItem.Name = "countItem";
            this.countItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // prgBar
            // 
            this.prgBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.prgBar.CanOpenEdit = false;
            this.prgBar.Edit = this.reposPrgBar;
            this.prgBar.Id = 10;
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
            this.ribbonStatusBar1.ItemLinks.Add(this.countItem);
            this.ribbonStatusBar1.ItemLinks.Add(this.prgBar);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 380);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.rbC_menu;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(749, 24);
            // 
            // searchPanel
            // 
            this.searchPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.searchPanel.Controls.Add(this.searchEdit);
            this.searchPanel.Controls.Add(this.searchLabel);
            this.searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchPanel.Location = new System.Drawing.Point(0, 95);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(749, 30);
            this.searchPanel.TabIndex = 1;
            // 
            // searchLabel
            // 
            this.searchLabel.Location = new System.Drawing.Point(8, 8);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Size = new System.Drawing.Size(60, 13);
            this.searchLabel.TabIndex = 0;
            this.searchLabel.Text = "JT_AB0116";
            // 
            // searchEdit
            // 
            this.searchEdit.Location = new System.Drawing.Point(80, 5);
            this.searchEdit.Name = "searchEdit";
            this.searchEdit.Size = new System.Drawing.Size(240, 20);
            this.searchEdit.TabIndex = 1;
            this.searchEdit.EditValueChanged += new System.EventHandler(this.searchEdit_EditValueChanged);
            this.searchEdit.IconClick += new ImageTextEdit.IconClickEventHandler(this.searchEdit_IconClick);
            // 
            // searchImages
            // 
            this.searchImages.Images.Add(global::CybeRa.UIBlocks.AddressBook.Properties.Resources.ZoomHS);
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 125);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(749, 255);
            this.gridControl.TabIndex = 2;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newStripMenuItem,
            this.editStripMenuItem,
            this.deleteStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(186, 70);
            // 
            // newStripMenuItem
            // 
            this.newStripMenuItem.Name = "newStripMenuItem";
            this.newStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.newStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.newStripMenuItem.Text = "JT_AB0112";
            this.newStripMenuItem.Click += new System.EventHandler(this.newStripMenuItem_Click);
            // 
            // editStripMenuItem
            // 
            this.editStripMenuItem.Name = "editStripMenuItem";
            this.editStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.editStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.editStripMenuItem.Text = "JT_AB0113";
            this.editStripMenuItem.Click += new System.EventHandler(this.editStripMenuItem_Click);
            // 
            // deleteStripMenuItem
            // 
            this.deleteStripMenuItem.Name = "deleteStripMenuItem";
            this.deleteStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.deleteStripMenuItem.Text = "JT_AB0114";
            this.deleteStripMenuItem.Click += new System.EventHandler(this.deleteStripMenuItem_Click);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFullName,
            this.colFirstName,
            this.colLastName,
            this.colCompany,
            this.colHome,
            this.colBusiness,
            this.colMobile,
            this.colNote});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // colFullName
            // 
            this.colFullName.Caption = "JT_AB0102";
            this.colFullName.FieldName = "FULL_NAME";
            this.colFullName.Name = "colFullName";
            this.colFullName.Visible = true;
            this.colFullName.VisibleIndex = 0;
            // 
            // colFirstName
            // 
            this.colFirstName.Caption = "JT_AB0103";
            this.colFirstName.FieldName = "FIRST_NAME";
            this.colFirstName.Name = "colFirstName";
            // 
            // colLastName
            // 
            this.colLastName.Caption = "JT_AB0104";
            this.colLastName.FieldName = "LAST_NAME";
            this.colLastName.Name = "colLastName";
            // 
            // colCompany
            // 
            this.colCompany.Caption = "JT_AB0105";
            this.colCompany.FieldName = "COMPANY";
            this.colCompany.Name = "colCompany";
            this.colCompany.Visible = true;
            this.colCompany.VisibleIndex = 1;
            // 
            // colHome
            // 
            this.colHome.Caption = "JT_AB0106";
            this.colHome.FieldName = "HOME";
            this.colHome.Name = "colHome";
            this.colHome.Visible = true;
            this.colHome.VisibleIndex = 2;
            // 
            // colBusiness
            // 
            this.colBusiness.Caption = "JT_AB0107";
            this.colBusiness.FieldName = "BUSINESS";
            this.colBusiness.Name = "colBusiness";
            this.colBusiness.Visible = true;
            this.colBusiness.VisibleIndex = 3;
            // 
            // colMobile
            // 
            this.colMobile.Caption = "JT_AB0108";
            this.colMobile.FieldName = "MOBILE";
            this.colMobile.Name = "colMobile";
            this.colMobile.Visible = true;
            this.colMobile.VisibleIndex = 4;
            // 
            // colNote
            // 
            this.colNote.Caption = "JT_AB0109";
            this.colNote.FieldName = "NOTE";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 5;
            // 
            // FAddressBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.searchPanel);
            this.Controls.Add(this.rbC_menu);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Name = "FAddressBook";
            this.Size = new System.Drawing.Size(749, 404);
            ((System.ComponentModel.ISupportInitialize)(this.rbC_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposPrgBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).EndInit();
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected DevExpress.XtraBars.Ribbon.RibbonControl rbC_menu;
        protected DevExpress.XtraBars.Ribbon.RibbonPage rbP_menu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbPG_Record;
        private DevExpress.XtraBars.BarButtonItem bt_New;
        private DevExpress.XtraBars.BarButtonItem bt_Edit;
        private DevExpress.XtraBars.BarButtonItem bt_Delete;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rbPG_Others;
        private DevExpress.XtraBars.BarButtonItem bt_Reload;
        private DevExpress.XtraBars.BarButtonItem bt_ImportExport;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ViewPageGroup;
        private DevExpress.XtraBars.BarButtonItem ContactButItem;
        private DevExpress.XtraBars.BarButtonItem SyncButItem;
        private DevExpress.XtraBars.BarButtonItem SIMButItem;
        private DevExpress.XtraBars.BarButtonItem FDNButItem;
        private DevExpress.XtraBars.BarStaticItem countItem;
        private DevExpress.XtraBars.BarEditItem prgBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar reposPrgBar;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraEditors.PanelControl searchPanel;
        private DevExpress.XtraEditors.LabelControl searchLabel;
        private ImageTextEdit.CustomIconTextEdit searchEdit;
        private DevExpress.Utils.ImageCollection searchImages;
        private DevExpress.XtraGrid.GridControl gridControl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem newStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteStripMenuItem;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colHome;
        private DevExpress.XtraGrid.Columns.GridColumn colBusiness;
        private DevExpress.XtraGrid.Columns.GridColumn colMobile;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
    }
}
