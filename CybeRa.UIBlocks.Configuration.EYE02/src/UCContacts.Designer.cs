using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.Configuration.EYE02
{
	partial class UCContacts
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCContacts));
			this.BS_Users = new System.Windows.Forms.BindingSource(this.components);
			this.ribbonToolbar = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.I_Icons = new DevExpress.Utils.ImageCollection(this.components);
			this.BT_Apply = new DevExpress.XtraBars.BarButtonItem();
			this.BEI_ProgressBar = new DevExpress.XtraBars.BarEditItem();
			this.RIPB_Communication = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
			this.BT_Refresh = new DevExpress.XtraBars.BarButtonItem();
			this.BT_Import = new DevExpress.XtraBars.BarButtonItem();
			this.BT_Export = new DevExpress.XtraBars.BarButtonItem();
			this.BBI_JTW = new DevExpress.XtraBars.BarButtonItem();
			this.RP_EYE02Config = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.RPG_Config = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.RPG_JTW = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.lblInfo = new DevExpress.XtraBars.BarStaticItem();
			this.barItemProgress = new DevExpress.XtraBars.BarEditItem();
			this.BS_ReportLevels = new System.Windows.Forms.BindingSource(this.components);
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.rpgFolder = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.btnMkDir = new DevExpress.XtraBars.BarButtonItem();
			this.btnRnDir = new DevExpress.XtraBars.BarButtonItem();
			this.btnEmDir = new DevExpress.XtraBars.BarButtonItem();
			this.btnRmDir = new DevExpress.XtraBars.BarButtonItem();
			this.rpgMessage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.btnNewMsg = new DevExpress.XtraBars.BarButtonItem();
			this.btnDwlMsg = new DevExpress.XtraBars.BarButtonItem();
			this.btnRplMsg = new DevExpress.XtraBars.BarButtonItem();
			this.btnFwdMsg = new DevExpress.XtraBars.BarButtonItem();
			this.btnEdtMsg = new DevExpress.XtraBars.BarButtonItem();
			this.btnSndMsg = new DevExpress.XtraBars.BarButtonItem();
			this.btnRstMsg = new DevExpress.XtraBars.BarButtonItem();
			this.btnDelMsg = new DevExpress.XtraBars.BarButtonItem();
			this.btnDial = new DevExpress.XtraBars.BarButtonItem();
			this.btnAddContact = new DevExpress.XtraBars.BarButtonItem();
			this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
			this.RPG_Actions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.SC_Contacts = new DevExpress.XtraEditors.XtraScrollableControl();
			this.P_ARCMessaging = new DevExpress.XtraEditors.PanelControl();
			this.LC_AlarmMonitorARCMessaging = new DevExpress.XtraEditors.LabelControl();
			this.LC_ARCEMAIL = new DevExpress.XtraEditors.LabelControl();
			this.LC_ARCMessagingHelp = new DevExpress.XtraEditors.LabelControl();
			this.LC_ARCMMS = new DevExpress.XtraEditors.LabelControl();
			this.CE_ARCSMS = new DevExpress.XtraEditors.CheckEdit();
			this.LC_ARCSMS = new DevExpress.XtraEditors.LabelControl();
			this.CE_ARCMMS = new DevExpress.XtraEditors.CheckEdit();
			this.CE_ARCEMAIL = new DevExpress.XtraEditors.CheckEdit();
			this.P_Contacts = new System.Windows.Forms.Panel();
			this.LC_Contacts = new DevExpress.XtraEditors.LabelControl();
			this.UC_Email10 = new UC_Email();
			this.UC_Phone1 = new UC_Phone();
			this.UC_Email7 = new UC_Email();
			this.LC_MMS = new DevExpress.XtraEditors.LabelControl();
			this.LC_PhoneNumber = new DevExpress.XtraEditors.LabelControl();
			this.LC_SMS = new DevExpress.XtraEditors.LabelControl();
			this.LC_Description = new DevExpress.XtraEditors.LabelControl();
			this.LC_CALL = new DevExpress.XtraEditors.LabelControl();
			this.LC_ReportLevel = new DevExpress.XtraEditors.LabelControl();
			this.PC_LineMMS = new DevExpress.XtraEditors.PanelControl();
			this.UC_Phone2 = new UC_Phone();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.UC_Phone3 = new UC_Phone();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.UC_Phone4 = new UC_Phone();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.UC_Phone5 = new UC_Phone();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.UC_Phone6 = new UC_Phone();
			this.PB_MMS = new System.Windows.Forms.PictureBox();
			this.UC_Phone7 = new UC_Phone();
			this.UC_Phone8 = new UC_Phone();
			this.UC_Phone9 = new UC_Phone();
			this.UC_Email8 = new UC_Email();
			this.UC_Phone10 = new UC_Phone();
			this.UC_Email9 = new UC_Email();
			this.PB_SMS = new System.Windows.Forms.PictureBox();
			this.UC_Email6 = new UC_Email();
			this.PB_CALL = new System.Windows.Forms.PictureBox();
			this.UC_Email5 = new UC_Email();
			this.LC_Email = new DevExpress.XtraEditors.LabelControl();
			this.UC_Email4 = new UC_Email();
			this.LC_ReportLevel2 = new DevExpress.XtraEditors.LabelControl();
			this.UC_Email3 = new UC_Email();
			this.UC_Email1 = new UC_Email();
			this.UC_Email2 = new UC_Email();
			((System.ComponentModel.ISupportInitialize)(this.BS_Users)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.I_Icons)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RIPB_Communication)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BS_ReportLevels)).BeginInit();
			this.SC_Contacts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.P_ARCMessaging)).BeginInit();
			this.P_ARCMessaging.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CE_ARCSMS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CE_ARCMMS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CE_ARCEMAIL.Properties)).BeginInit();
			this.P_Contacts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PC_LineMMS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_MMS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_SMS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_CALL)).BeginInit();
			this.SuspendLayout();
			// 
			// BS_Users
			// 
			this.BS_Users.DataSource = typeof(cUserList_v1);
			// 
			// ribbonToolbar
			// 
			this.ribbonToolbar.ApplicationButtonText = null;
			this.ribbonToolbar.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
			new DevExpress.XtraBars.BarManagerCategory("Folder", new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d")),
			new DevExpress.XtraBars.BarManagerCategory("Message", new System.Guid("b43a67d0-5c16-4815-a4e3-a9b28cc3f42c"))});
			this.ribbonToolbar.ExpandCollapseItem.Id = 0;
			this.ribbonToolbar.ExpandCollapseItem.Name = "";
			this.ribbonToolbar.Images = this.I_Icons;
			this.ribbonToolbar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.ribbonToolbar.ExpandCollapseItem,
			this.BT_Apply,
			this.BEI_ProgressBar,
			this.BT_Refresh,
			this.BT_Import,
			this.BT_Export,
			this.BBI_JTW});
			this.ribbonToolbar.Location = new System.Drawing.Point(0, 0);
			this.ribbonToolbar.MaxItemId = 23;
			this.ribbonToolbar.Name = "ribbonToolbar";
			this.ribbonToolbar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
			this.RP_EYE02Config});
			this.ribbonToolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.RIPB_Communication});
			this.ribbonToolbar.SelectedPage = this.RP_EYE02Config;
			this.ribbonToolbar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
			this.ribbonToolbar.ShowToolbarCustomizeItem = false;
			this.ribbonToolbar.Size = new System.Drawing.Size(1137, 96);
			this.ribbonToolbar.StatusBar = this.ribbonStatusBar1;
			this.ribbonToolbar.Toolbar.ShowCustomizeItem = false;
			this.ribbonToolbar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// I_Icons
			// 
			this.I_Icons.ImageSize = new System.Drawing.Size(32, 32);
			this.I_Icons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("I_Icons.ImageStream")));
			this.I_Icons.Images.SetKeyName(0, "Apply-48.png");
			this.I_Icons.Images.SetKeyName(1, "Refresh-48.png");
			// 
			// BT_Apply
			// 
			this.BT_Apply.Caption = "BT_Apply";
			this.BT_Apply.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
			this.BT_Apply.Enabled = false;
			this.BT_Apply.Id = 2;
			this.BT_Apply.ImageIndex = 0;
			this.BT_Apply.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
			this.BT_Apply.Name = "BT_Apply";
			this.BT_Apply.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.BT_Apply.SmallWithoutTextWidth = 50;
			this.BT_Apply.SmallWithTextWidth = 10;
			this.BT_Apply.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_Apply_ItemClick);
			// 
			// BEI_ProgressBar
			// 
			this.BEI_ProgressBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.BEI_ProgressBar.Edit = this.RIPB_Communication;
			this.BEI_ProgressBar.Id = 18;
			this.BEI_ProgressBar.Name = "BEI_ProgressBar";
			this.BEI_ProgressBar.Width = 150;
			// 
			// RIPB_Communication
			// 
			this.RIPB_Communication.Name = "RIPB_Communication";
			// 
			// BT_Refresh
			// 
			this.BT_Refresh.Caption = "BT_Refresh";
			this.BT_Refresh.Id = 19;
			this.BT_Refresh.ImageIndex = 1;
			this.BT_Refresh.Name = "BT_Refresh";
			this.BT_Refresh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.BT_Refresh.SmallWithoutTextWidth = 50;
			this.BT_Refresh.SmallWithTextWidth = 10;
			this.BT_Refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_Refresh_ItemClick);
			// 
			// BT_Import
			// 
			this.BT_Import.Caption = "BT_Import";
			this.BT_Import.Id = 20;
			this.BT_Import.ImageIndex = 3;
			this.BT_Import.Name = "BT_Import";
			this.BT_Import.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.BT_Import.SmallWithoutTextWidth = 50;
			this.BT_Import.SmallWithTextWidth = 10;
			this.BT_Import.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.BT_Import.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_Import_ItemClick);
			// 
			// BT_Export
			// 
			this.BT_Export.Caption = "BT_Export";
			this.BT_Export.Id = 21;
			this.BT_Export.ImageIndex = 2;
			this.BT_Export.Name = "BT_Export";
			this.BT_Export.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.BT_Export.SmallWithoutTextWidth = 50;
			this.BT_Export.SmallWithTextWidth = 10;
			this.BT_Export.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.BT_Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_Export_ItemClick);
			// 
			// BBI_JTW
			// 
			this.BBI_JTW.Caption = "BBI_JTW";
			this.BBI_JTW.Glyph = global::CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.SMARTPHONE_b_40__ID_13813_;
			this.BBI_JTW.Id = 22;
			this.BBI_JTW.Name = "BBI_JTW";
			this.BBI_JTW.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.BBI_JTW.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.BBI_JTW.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BBI_JTW_ItemClick);
			// 
			// RP_EYE02Config
			// 
			this.RP_EYE02Config.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			this.RPG_Config,
			this.RPG_JTW});
			this.RP_EYE02Config.Name = "RP_EYE02Config";
			this.RP_EYE02Config.Text = "Controls";
			// 
			// RPG_Config
			// 
			this.RPG_Config.ItemLinks.Add(this.BT_Apply);
			this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
			this.RPG_Config.ItemLinks.Add(this.BT_Import);
			this.RPG_Config.ItemLinks.Add(this.BT_Export);
			this.RPG_Config.Name = "RPG_Config";
			this.RPG_Config.ShowCaptionButton = false;
			this.RPG_Config.Tag = "JT_CFE_EYE02Config";
			this.RPG_Config.Text = "RPG_Config";
			// 
			// RPG_JTW
			// 
			this.RPG_JTW.ItemLinks.Add(this.BBI_JTW);
			this.RPG_JTW.Name = "RPG_JTW";
			this.RPG_JTW.ShowCaptionButton = false;
			this.RPG_JTW.Text = "RPG_JTW";
			// 
			// ribbonStatusBar1
			// 
			this.ribbonStatusBar1.ItemLinks.Add(this.lblInfo, true);
			this.ribbonStatusBar1.ItemLinks.Add(this.barItemProgress);
			this.ribbonStatusBar1.ItemLinks.Add(this.BEI_ProgressBar);
			this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 788);
			this.ribbonStatusBar1.Name = "ribbonStatusBar1";
			this.ribbonStatusBar1.Ribbon = this.ribbonToolbar;
			this.ribbonStatusBar1.Size = new System.Drawing.Size(1137, 27);
			// 
			// lblInfo
			// 
			this.lblInfo.Id = 17;
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barItemProgress
			// 
			this.barItemProgress.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barItemProgress.CanOpenEdit = false;
			this.barItemProgress.Edit = null;
			this.barItemProgress.Id = 18;
			this.barItemProgress.Name = "barItemProgress";
			this.barItemProgress.Width = 150;
			// 
			// BS_ReportLevels
			// 
			this.BS_ReportLevels.DataSource = typeof(cReportLevelList);
			// 
			// toolTipController1
			// 
			this.toolTipController1.AutoPopDelay = 10000;
			this.toolTipController1.InitialDelay = 100;
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			this.rpgFolder,
			this.rpgMessage});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "Controls";
			// 
			// rpgFolder
			// 
			this.rpgFolder.ItemLinks.Add(this.btnMkDir);
			this.rpgFolder.ItemLinks.Add(this.btnRnDir);
			this.rpgFolder.ItemLinks.Add(this.btnEmDir);
			this.rpgFolder.ItemLinks.Add(this.btnRmDir);
			this.rpgFolder.Name = "rpgFolder";
			this.rpgFolder.ShowCaptionButton = false;
			this.rpgFolder.Text = "FOLDER";
			// 
			// btnMkDir
			// 
			this.btnMkDir.Caption = "MKDIR";
			this.btnMkDir.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
			this.btnMkDir.Description = "Creates new folder as a subfolder of the selected one";
			this.btnMkDir.Id = 2;
			this.btnMkDir.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
			this.btnMkDir.LargeImageIndex = 0;
			this.btnMkDir.Name = "btnMkDir";
			this.btnMkDir.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnRnDir
			// 
			this.btnRnDir.Caption = "RNDIR";
			this.btnRnDir.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
			this.btnRnDir.Description = "Renames selected folder";
			this.btnRnDir.Id = 3;
			this.btnRnDir.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
			this.btnRnDir.Name = "btnRnDir";
			this.btnRnDir.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnEmDir
			// 
			this.btnEmDir.Caption = "EMDIR";
			this.btnEmDir.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
			this.btnEmDir.Description = "Empties selected folder";
			this.btnEmDir.Id = 5;
			this.btnEmDir.Name = "btnEmDir";
			this.btnEmDir.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnRmDir
			// 
			this.btnRmDir.Caption = "RMDIR";
			this.btnRmDir.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
			this.btnRmDir.Description = "Deletes selected folder";
			this.btnRmDir.Id = 4;
			this.btnRmDir.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
			this.btnRmDir.Name = "btnRmDir";
			this.btnRmDir.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// rpgMessage
			// 
			this.rpgMessage.ItemLinks.Add(this.btnNewMsg, true);
			this.rpgMessage.ItemLinks.Add(this.btnDwlMsg, true);
			this.rpgMessage.ItemLinks.Add(this.btnRplMsg, true);
			this.rpgMessage.ItemLinks.Add(this.btnFwdMsg);
			this.rpgMessage.ItemLinks.Add(this.btnEdtMsg, true);
			this.rpgMessage.ItemLinks.Add(this.btnSndMsg);
			this.rpgMessage.ItemLinks.Add(this.btnRstMsg, true);
			this.rpgMessage.ItemLinks.Add(this.btnDelMsg);
			this.rpgMessage.Name = "rpgMessage";
			this.rpgMessage.ShowCaptionButton = false;
			this.rpgMessage.Text = "MESSAGE";
			// 
			// btnNewMsg
			// 
			this.btnNewMsg.Caption = "NEW_SMS";
			this.btnNewMsg.CategoryGuid = new System.Guid("b43a67d0-5c16-4815-a4e3-a9b28cc3f42c");
			this.btnNewMsg.Description = "Creates new message";
			this.btnNewMsg.Id = 6;
			this.btnNewMsg.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
			this.btnNewMsg.Name = "btnNewMsg";
			this.btnNewMsg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnDwlMsg
			// 
			this.btnDwlMsg.Caption = "DWL_SMS";
			this.btnDwlMsg.Description = "Download messages from the device";
			this.btnDwlMsg.Id = 8;
			this.btnDwlMsg.Name = "btnDwlMsg";
			this.btnDwlMsg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnRplMsg
			// 
			this.btnRplMsg.Caption = "RPL_SMS";
			this.btnRplMsg.Description = "Replies selected message";
			this.btnRplMsg.Id = 7;
			this.btnRplMsg.Name = "btnRplMsg";
			this.btnRplMsg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnFwdMsg
			// 
			this.btnFwdMsg.Caption = "FWD_SMS";
			this.btnFwdMsg.Id = 14;
			this.btnFwdMsg.Name = "btnFwdMsg";
			this.btnFwdMsg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnEdtMsg
			// 
			this.btnEdtMsg.Caption = "EDT_SMS";
			this.btnEdtMsg.Id = 15;
			this.btnEdtMsg.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
			this.btnEdtMsg.Name = "btnEdtMsg";
			this.btnEdtMsg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnSndMsg
			// 
			this.btnSndMsg.Caption = "SND_SMS";
			this.btnSndMsg.Id = 16;
			this.btnSndMsg.Name = "btnSndMsg";
			this.btnSndMsg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnRstMsg
			// 
			this.btnRstMsg.Caption = "RST_SMS";
			this.btnRstMsg.Description = "Restores selected message";
			this.btnRstMsg.Enabled = false;
			this.btnRstMsg.Id = 10;
			this.btnRstMsg.Name = "btnRstMsg";
			this.btnRstMsg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnDelMsg
			// 
			this.btnDelMsg.Caption = "DEL_SMS";
			this.btnDelMsg.Description = "Deletes selected messages";
			this.btnDelMsg.Id = 11;
			this.btnDelMsg.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
			this.btnDelMsg.Name = "btnDelMsg";
			this.btnDelMsg.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			// 
			// btnDial
			// 
			this.btnDial.Caption = "DIAL";
			this.btnDial.Id = 19;
			this.btnDial.Name = "btnDial";
			this.btnDial.Tag = "DIAL";
			// 
			// btnAddContact
			// 
			this.btnAddContact.Caption = "ADD_CONTACT";
			this.btnAddContact.Id = 20;
			this.btnAddContact.Name = "btnAddContact";
			this.btnAddContact.Tag = "CONTACT";
			// 
			// barEditItem1
			// 
			this.barEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barEditItem1.CanOpenEdit = false;
			this.barEditItem1.Edit = null;
			this.barEditItem1.Id = 18;
			this.barEditItem1.Name = "barEditItem1";
			this.barEditItem1.Width = 150;
			// 
			// RPG_Actions
			// 
			this.RPG_Actions.Name = "RPG_Actions";
			this.RPG_Actions.Text = "RPG_Actions";
			// 
			// SC_Contacts
			// 
			this.SC_Contacts.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.SC_Contacts.Appearance.Options.UseBackColor = true;
			this.SC_Contacts.Controls.Add(this.P_ARCMessaging);
			this.SC_Contacts.Controls.Add(this.P_Contacts);
			this.SC_Contacts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SC_Contacts.Location = new System.Drawing.Point(0, 96);
			this.SC_Contacts.Name = "SC_Contacts";
			this.SC_Contacts.Size = new System.Drawing.Size(1137, 692);
			this.SC_Contacts.TabIndex = 9;
			// 
			// P_ARCMessaging
			// 
			this.P_ARCMessaging.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.P_ARCMessaging.Controls.Add(this.LC_AlarmMonitorARCMessaging);
			this.P_ARCMessaging.Controls.Add(this.LC_ARCEMAIL);
			this.P_ARCMessaging.Controls.Add(this.LC_ARCMessagingHelp);
			this.P_ARCMessaging.Controls.Add(this.LC_ARCMMS);
			this.P_ARCMessaging.Controls.Add(this.CE_ARCSMS);
			this.P_ARCMessaging.Controls.Add(this.LC_ARCSMS);
			this.P_ARCMessaging.Controls.Add(this.CE_ARCMMS);
			this.P_ARCMessaging.Controls.Add(this.CE_ARCEMAIL);
			this.P_ARCMessaging.Location = new System.Drawing.Point(784, 6);
			this.P_ARCMessaging.Name = "P_ARCMessaging";
			this.P_ARCMessaging.Size = new System.Drawing.Size(765, 79);
			this.P_ARCMessaging.TabIndex = 84;
			// 
			// LC_AlarmMonitorARCMessaging
			// 
			this.LC_AlarmMonitorARCMessaging.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.LC_AlarmMonitorARCMessaging.Location = new System.Drawing.Point(3, 6);
			this.LC_AlarmMonitorARCMessaging.Name = "LC_AlarmMonitorARCMessaging";
			this.LC_AlarmMonitorARCMessaging.Size = new System.Drawing.Size(228, 19);
			this.LC_AlarmMonitorARCMessaging.TabIndex = 75;
			this.LC_AlarmMonitorARCMessaging.Text = "LC_AlarmMonitorARCMessaging";
			// 
			// LC_ARCEMAIL
			// 
			this.LC_ARCEMAIL.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.LC_ARCEMAIL.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.LC_ARCEMAIL.Location = new System.Drawing.Point(520, 5);
			this.LC_ARCEMAIL.Name = "LC_ARCEMAIL";
			this.LC_ARCEMAIL.Size = new System.Drawing.Size(69, 25);
			this.LC_ARCEMAIL.TabIndex = 83;
			this.LC_ARCEMAIL.Text = "LC_ARCEMAIL";
			// 
			// LC_ARCMessagingHelp
			// 
			this.LC_ARCMessagingHelp.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.LC_ARCMessagingHelp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.LC_ARCMessagingHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.LC_ARCMessagingHelp.Location = new System.Drawing.Point(5, 33);
			this.LC_ARCMessagingHelp.Name = "LC_ARCMessagingHelp";
			this.LC_ARCMessagingHelp.Size = new System.Drawing.Size(383, 43);
			this.LC_ARCMessagingHelp.TabIndex = 77;
			this.LC_ARCMessagingHelp.Text = "LC_ARCMessagingHelp";
			// 
			// LC_ARCMMS
			// 
			this.LC_ARCMMS.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.LC_ARCMMS.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.LC_ARCMMS.Location = new System.Drawing.Point(455, 5);
			this.LC_ARCMMS.Name = "LC_ARCMMS";
			this.LC_ARCMMS.Size = new System.Drawing.Size(61, 25);
			this.LC_ARCMMS.TabIndex = 82;
			this.LC_ARCMMS.Text = "LC_ARCMMS";
			// 
			// CE_ARCSMS
			// 
			this.CE_ARCSMS.Location = new System.Drawing.Point(406, 31);
			this.CE_ARCSMS.MenuManager = this.ribbonToolbar;
			this.CE_ARCSMS.Name = "CE_ARCSMS";
			this.CE_ARCSMS.Properties.Caption = "";
			this.CE_ARCSMS.Size = new System.Drawing.Size(22, 19);
			this.CE_ARCSMS.TabIndex = 78;
			this.CE_ARCSMS.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// LC_ARCSMS
			// 
			this.LC_ARCSMS.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.LC_ARCSMS.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.LC_ARCSMS.Location = new System.Drawing.Point(384, 8);
			this.LC_ARCSMS.Name = "LC_ARCSMS";
			this.LC_ARCSMS.Size = new System.Drawing.Size(66, 22);
			this.LC_ARCSMS.TabIndex = 81;
			this.LC_ARCSMS.Text = "LC_ARCSMS";
			// 
			// CE_ARCMMS
			// 
			this.CE_ARCMMS.Location = new System.Drawing.Point(473, 31);
			this.CE_ARCMMS.MenuManager = this.ribbonToolbar;
			this.CE_ARCMMS.Name = "CE_ARCMMS";
			this.CE_ARCMMS.Properties.Caption = "";
			this.CE_ARCMMS.Size = new System.Drawing.Size(19, 19);
			this.CE_ARCMMS.TabIndex = 79;
			this.CE_ARCMMS.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// CE_ARCEMAIL
			// 
			this.CE_ARCEMAIL.Location = new System.Drawing.Point(541, 31);
			this.CE_ARCEMAIL.MenuManager = this.ribbonToolbar;
			this.CE_ARCEMAIL.Name = "CE_ARCEMAIL";
			this.CE_ARCEMAIL.Properties.Caption = "";
			this.CE_ARCEMAIL.Size = new System.Drawing.Size(19, 19);
			this.CE_ARCEMAIL.TabIndex = 80;
			this.CE_ARCEMAIL.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// P_Contacts
			// 
			this.P_Contacts.Controls.Add(this.LC_Contacts);
			this.P_Contacts.Controls.Add(this.UC_Email10);
			this.P_Contacts.Controls.Add(this.UC_Phone1);
			this.P_Contacts.Controls.Add(this.UC_Email7);
			this.P_Contacts.Controls.Add(this.LC_MMS);
			this.P_Contacts.Controls.Add(this.LC_PhoneNumber);
			this.P_Contacts.Controls.Add(this.LC_SMS);
			this.P_Contacts.Controls.Add(this.LC_Description);
			this.P_Contacts.Controls.Add(this.LC_CALL);
			this.P_Contacts.Controls.Add(this.LC_ReportLevel);
			this.P_Contacts.Controls.Add(this.PC_LineMMS);
			this.P_Contacts.Controls.Add(this.UC_Phone2);
			this.P_Contacts.Controls.Add(this.panelControl1);
			this.P_Contacts.Controls.Add(this.UC_Phone3);
			this.P_Contacts.Controls.Add(this.panelControl3);
			this.P_Contacts.Controls.Add(this.UC_Phone4);
			this.P_Contacts.Controls.Add(this.panelControl4);
			this.P_Contacts.Controls.Add(this.UC_Phone5);
			this.P_Contacts.Controls.Add(this.panelControl2);
			this.P_Contacts.Controls.Add(this.UC_Phone6);
			this.P_Contacts.Controls.Add(this.PB_MMS);
			this.P_Contacts.Controls.Add(this.UC_Phone7);
			this.P_Contacts.Controls.Add(this.UC_Phone8);
			this.P_Contacts.Controls.Add(this.UC_Phone9);
			this.P_Contacts.Controls.Add(this.UC_Email8);
			this.P_Contacts.Controls.Add(this.UC_Phone10);
			this.P_Contacts.Controls.Add(this.UC_Email9);
			this.P_Contacts.Controls.Add(this.PB_SMS);
			this.P_Contacts.Controls.Add(this.UC_Email6);
			this.P_Contacts.Controls.Add(this.PB_CALL);
			this.P_Contacts.Controls.Add(this.UC_Email5);
			this.P_Contacts.Controls.Add(this.LC_Email);
			this.P_Contacts.Controls.Add(this.UC_Email4);
			this.P_Contacts.Controls.Add(this.LC_ReportLevel2);
			this.P_Contacts.Controls.Add(this.UC_Email3);
			this.P_Contacts.Controls.Add(this.UC_Email1);
			this.P_Contacts.Controls.Add(this.UC_Email2);
			this.P_Contacts.Location = new System.Drawing.Point(3, 6);
			this.P_Contacts.Name = "P_Contacts";
			this.P_Contacts.Size = new System.Drawing.Size(765, 595);
			this.P_Contacts.TabIndex = 77;
			// 
			// LC_Contacts
			// 
			this.LC_Contacts.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.LC_Contacts.Location = new System.Drawing.Point(5, 3);
			this.LC_Contacts.Name = "LC_Contacts";
			this.LC_Contacts.Size = new System.Drawing.Size(87, 19);
			this.LC_Contacts.TabIndex = 76;
			this.LC_Contacts.Text = "LC_Contacts";
			// 
			// UC_Email10
			// 
			this.UC_Email10.EmailId = 9;
			this.UC_Email10.Location = new System.Drawing.Point(6, 559);
			this.UC_Email10.Name = "UC_Email10";
			this.UC_Email10.Size = new System.Drawing.Size(373, 26);
			this.UC_Email10.TabIndex = 65;
			this.UC_Email10.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UC_Phone1
			// 
			this.UC_Phone1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone1.Appearance.Options.UseBackColor = true;
			this.UC_Phone1.Location = new System.Drawing.Point(6, 58);
			this.UC_Phone1.LookAndFeel.SkinName = "Blue";
			this.UC_Phone1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone1.Name = "UC_Phone1";
			this.UC_Phone1.PhoneId = 0;
			this.UC_Phone1.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone1.TabIndex = 39;
			this.UC_Phone1.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UC_Email7
			// 
			this.UC_Email7.EmailId = 8;
			this.UC_Email7.Location = new System.Drawing.Point(6, 534);
			this.UC_Email7.Name = "UC_Email7";
			this.UC_Email7.Size = new System.Drawing.Size(373, 26);
			this.UC_Email7.TabIndex = 64;
			this.UC_Email7.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// LC_MMS
			// 
			this.LC_MMS.Location = new System.Drawing.Point(488, 61);
			this.LC_MMS.Name = "LC_MMS";
			this.LC_MMS.Size = new System.Drawing.Size(40, 13);
			this.LC_MMS.TabIndex = 74;
			this.LC_MMS.Text = "LC_MMS";
			this.LC_MMS.Visible = false;
			// 
			// LC_PhoneNumber
			// 
			this.LC_PhoneNumber.Location = new System.Drawing.Point(9, 38);
			this.LC_PhoneNumber.Name = "LC_PhoneNumber";
			this.LC_PhoneNumber.Size = new System.Drawing.Size(69, 13);
			this.LC_PhoneNumber.TabIndex = 40;
			this.LC_PhoneNumber.Text = "Phone number";
			// 
			// LC_SMS
			// 
			this.LC_SMS.Location = new System.Drawing.Point(488, 40);
			this.LC_SMS.Name = "LC_SMS";
			this.LC_SMS.Size = new System.Drawing.Size(38, 13);
			this.LC_SMS.TabIndex = 73;
			this.LC_SMS.Text = "LC_SMS";
			// 
			// LC_Description
			// 
			this.LC_Description.Location = new System.Drawing.Point(132, 38);
			this.LC_Description.Name = "LC_Description";
			this.LC_Description.Size = new System.Drawing.Size(53, 13);
			this.LC_Description.TabIndex = 41;
			this.LC_Description.Text = "Description";
			// 
			// LC_CALL
			// 
			this.LC_CALL.Location = new System.Drawing.Point(488, 18);
			this.LC_CALL.Name = "LC_CALL";
			this.LC_CALL.Size = new System.Drawing.Size(42, 13);
			this.LC_CALL.TabIndex = 72;
			this.LC_CALL.Text = "LC_CALL";
			// 
			// LC_ReportLevel
			// 
			this.LC_ReportLevel.Location = new System.Drawing.Point(265, 38);
			this.LC_ReportLevel.Name = "LC_ReportLevel";
			this.LC_ReportLevel.Size = new System.Drawing.Size(58, 13);
			this.LC_ReportLevel.TabIndex = 42;
			this.LC_ReportLevel.Text = "Report level";
			// 
			// PC_LineMMS
			// 
			this.PC_LineMMS.Appearance.BackColor = System.Drawing.Color.Black;
			this.PC_LineMMS.Appearance.Options.UseBackColor = true;
			this.PC_LineMMS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.PC_LineMMS.Location = new System.Drawing.Point(450, 68);
			this.PC_LineMMS.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.PC_LineMMS.LookAndFeel.UseDefaultLookAndFeel = false;
			this.PC_LineMMS.Name = "PC_LineMMS";
			this.PC_LineMMS.Size = new System.Drawing.Size(10, 2);
			this.PC_LineMMS.TabIndex = 71;
			this.PC_LineMMS.Visible = false;
			// 
			// UC_Phone2
			// 
			this.UC_Phone2.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone2.Appearance.Options.UseBackColor = true;
			this.UC_Phone2.Location = new System.Drawing.Point(6, 82);
			this.UC_Phone2.LookAndFeel.SkinName = "Blue";
			this.UC_Phone2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone2.Name = "UC_Phone2";
			this.UC_Phone2.PhoneId = 1;
			this.UC_Phone2.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone2.TabIndex = 43;
			this.UC_Phone2.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = System.Drawing.Color.Black;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Location = new System.Drawing.Point(410, 46);
			this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(51, 2);
			this.panelControl1.TabIndex = 70;
			// 
			// UC_Phone3
			// 
			this.UC_Phone3.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone3.Appearance.Options.UseBackColor = true;
			this.UC_Phone3.Location = new System.Drawing.Point(6, 106);
			this.UC_Phone3.LookAndFeel.SkinName = "Blue";
			this.UC_Phone3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone3.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone3.Name = "UC_Phone3";
			this.UC_Phone3.PhoneId = 2;
			this.UC_Phone3.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone3.TabIndex = 44;
			this.UC_Phone3.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// panelControl3
			// 
			this.panelControl3.Appearance.BackColor = System.Drawing.Color.Black;
			this.panelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
			this.panelControl3.Appearance.Options.UseBackColor = true;
			this.panelControl3.Appearance.Options.UseForeColor = true;
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Location = new System.Drawing.Point(410, 46);
			this.panelControl3.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.panelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(2, 9);
			this.panelControl3.TabIndex = 69;
			// 
			// UC_Phone4
			// 
			this.UC_Phone4.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone4.Appearance.Options.UseBackColor = true;
			this.UC_Phone4.Location = new System.Drawing.Point(6, 130);
			this.UC_Phone4.LookAndFeel.SkinName = "Blue";
			this.UC_Phone4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone4.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone4.Name = "UC_Phone4";
			this.UC_Phone4.PhoneId = 3;
			this.UC_Phone4.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone4.TabIndex = 45;
			this.UC_Phone4.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// panelControl4
			// 
			this.panelControl4.Appearance.BackColor = System.Drawing.Color.Black;
			this.panelControl4.Appearance.Options.UseBackColor = true;
			this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl4.Location = new System.Drawing.Point(385, 24);
			this.panelControl4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.panelControl4.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(75, 2);
			this.panelControl4.TabIndex = 68;
			// 
			// UC_Phone5
			// 
			this.UC_Phone5.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone5.Appearance.Options.UseBackColor = true;
			this.UC_Phone5.Location = new System.Drawing.Point(6, 153);
			this.UC_Phone5.LookAndFeel.SkinName = "Blue";
			this.UC_Phone5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone5.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone5.Name = "UC_Phone5";
			this.UC_Phone5.PhoneId = 4;
			this.UC_Phone5.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone5.TabIndex = 46;
			this.UC_Phone5.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// panelControl2
			// 
			this.panelControl2.Appearance.BackColor = System.Drawing.Color.Black;
			this.panelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
			this.panelControl2.Appearance.Options.UseBackColor = true;
			this.panelControl2.Appearance.Options.UseForeColor = true;
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Location = new System.Drawing.Point(385, 24);
			this.panelControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(2, 32);
			this.panelControl2.TabIndex = 67;
			// 
			// UC_Phone6
			// 
			this.UC_Phone6.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone6.Appearance.Options.UseBackColor = true;
			this.UC_Phone6.Location = new System.Drawing.Point(6, 177);
			this.UC_Phone6.LookAndFeel.SkinName = "Blue";
			this.UC_Phone6.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone6.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone6.Name = "UC_Phone6";
			this.UC_Phone6.PhoneId = 5;
			this.UC_Phone6.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone6.TabIndex = 47;
			this.UC_Phone6.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// PB_MMS
			// 
			this.PB_MMS.Image = global::CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.mms;
			this.PB_MMS.Location = new System.Drawing.Point(466, 61);
			this.PB_MMS.Name = "PB_MMS";
			this.PB_MMS.Size = new System.Drawing.Size(16, 16);
			this.PB_MMS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PB_MMS.TabIndex = 66;
			this.PB_MMS.TabStop = false;
			this.PB_MMS.Visible = false;
			// 
			// UC_Phone7
			// 
			this.UC_Phone7.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone7.Appearance.Options.UseBackColor = true;
			this.UC_Phone7.Location = new System.Drawing.Point(6, 201);
			this.UC_Phone7.LookAndFeel.SkinName = "Blue";
			this.UC_Phone7.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone7.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone7.Name = "UC_Phone7";
			this.UC_Phone7.PhoneId = 6;
			this.UC_Phone7.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone7.TabIndex = 48;
			this.UC_Phone7.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UC_Phone8
			// 
			this.UC_Phone8.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone8.Appearance.Options.UseBackColor = true;
			this.UC_Phone8.Location = new System.Drawing.Point(6, 225);
			this.UC_Phone8.LookAndFeel.SkinName = "Blue";
			this.UC_Phone8.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone8.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone8.Name = "UC_Phone8";
			this.UC_Phone8.PhoneId = 7;
			this.UC_Phone8.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone8.TabIndex = 49;
			this.UC_Phone8.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UC_Phone9
			// 
			this.UC_Phone9.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone9.Appearance.Options.UseBackColor = true;
			this.UC_Phone9.Location = new System.Drawing.Point(6, 249);
			this.UC_Phone9.LookAndFeel.SkinName = "Blue";
			this.UC_Phone9.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone9.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone9.Name = "UC_Phone9";
			this.UC_Phone9.PhoneId = 8;
			this.UC_Phone9.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone9.TabIndex = 50;
			this.UC_Phone9.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UC_Email8
			// 
			this.UC_Email8.EmailId = 7;
			this.UC_Email8.Location = new System.Drawing.Point(6, 509);
			this.UC_Email8.Name = "UC_Email8";
			this.UC_Email8.Size = new System.Drawing.Size(373, 26);
			this.UC_Email8.TabIndex = 63;
			this.UC_Email8.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UC_Phone10
			// 
			this.UC_Phone10.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.UC_Phone10.Appearance.Options.UseBackColor = true;
			this.UC_Phone10.Location = new System.Drawing.Point(6, 273);
			this.UC_Phone10.LookAndFeel.SkinName = "Blue";
			this.UC_Phone10.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.UC_Phone10.LookAndFeel.UseDefaultLookAndFeel = false;
			this.UC_Phone10.Name = "UC_Phone10";
			this.UC_Phone10.PhoneId = 9;
			this.UC_Phone10.Size = new System.Drawing.Size(445, 26);
			this.UC_Phone10.TabIndex = 51;
			this.UC_Phone10.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UC_Email9
			// 
			this.UC_Email9.EmailId = 6;
			this.UC_Email9.Location = new System.Drawing.Point(6, 484);
			this.UC_Email9.Name = "UC_Email9";
			this.UC_Email9.Size = new System.Drawing.Size(381, 26);
			this.UC_Email9.TabIndex = 62;
			this.UC_Email9.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// PB_SMS
			// 
			this.PB_SMS.Image = global::CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.sms;
			this.PB_SMS.Location = new System.Drawing.Point(466, 39);
			this.PB_SMS.Name = "PB_SMS";
			this.PB_SMS.Size = new System.Drawing.Size(16, 16);
			this.PB_SMS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PB_SMS.TabIndex = 52;
			this.PB_SMS.TabStop = false;
			// 
			// UC_Email6
			// 
			this.UC_Email6.EmailId = 5;
			this.UC_Email6.Location = new System.Drawing.Point(6, 458);
			this.UC_Email6.Name = "UC_Email6";
			this.UC_Email6.Size = new System.Drawing.Size(373, 26);
			this.UC_Email6.TabIndex = 61;
			this.UC_Email6.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// PB_CALL
			// 
			this.PB_CALL.Image = global::CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.call;
			this.PB_CALL.Location = new System.Drawing.Point(465, 16);
			this.PB_CALL.Name = "PB_CALL";
			this.PB_CALL.Size = new System.Drawing.Size(16, 16);
			this.PB_CALL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PB_CALL.TabIndex = 53;
			this.PB_CALL.TabStop = false;
			// 
			// UC_Email5
			// 
			this.UC_Email5.EmailId = 4;
			this.UC_Email5.Location = new System.Drawing.Point(6, 433);
			this.UC_Email5.Name = "UC_Email5";
			this.UC_Email5.Size = new System.Drawing.Size(373, 26);
			this.UC_Email5.TabIndex = 60;
			this.UC_Email5.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// LC_Email
			// 
			this.LC_Email.Location = new System.Drawing.Point(9, 314);
			this.LC_Email.Name = "LC_Email";
			this.LC_Email.Size = new System.Drawing.Size(24, 13);
			this.LC_Email.TabIndex = 54;
			this.LC_Email.Text = "Email";
			// 
			// UC_Email4
			// 
			this.UC_Email4.EmailId = 3;
			this.UC_Email4.Location = new System.Drawing.Point(6, 408);
			this.UC_Email4.Name = "UC_Email4";
			this.UC_Email4.Size = new System.Drawing.Size(373, 26);
			this.UC_Email4.TabIndex = 59;
			this.UC_Email4.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// LC_ReportLevel2
			// 
			this.LC_ReportLevel2.Location = new System.Drawing.Point(265, 315);
			this.LC_ReportLevel2.Name = "LC_ReportLevel2";
			this.LC_ReportLevel2.Size = new System.Drawing.Size(58, 13);
			this.LC_ReportLevel2.TabIndex = 55;
			this.LC_ReportLevel2.Text = "Report level";
			// 
			// UC_Email3
			// 
			this.UC_Email3.EmailId = 2;
			this.UC_Email3.Location = new System.Drawing.Point(6, 383);
			this.UC_Email3.Name = "UC_Email3";
			this.UC_Email3.Size = new System.Drawing.Size(373, 26);
			this.UC_Email3.TabIndex = 58;
			this.UC_Email3.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UC_Email1
			// 
			this.UC_Email1.EmailId = 0;
			this.UC_Email1.Location = new System.Drawing.Point(6, 333);
			this.UC_Email1.Name = "UC_Email1";
			this.UC_Email1.Size = new System.Drawing.Size(373, 26);
			this.UC_Email1.TabIndex = 56;
			this.UC_Email1.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UC_Email2
			// 
			this.UC_Email2.EmailId = 1;
			this.UC_Email2.Location = new System.Drawing.Point(6, 358);
			this.UC_Email2.Name = "UC_Email2";
			this.UC_Email2.Size = new System.Drawing.Size(373, 26);
			this.UC_Email2.TabIndex = 57;
			this.UC_Email2.ValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
			// 
			// UCContacts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.SC_Contacts);
			this.Controls.Add(this.ribbonStatusBar1);
			this.Controls.Add(this.ribbonToolbar);
			this.Name = "UCContacts";
			this.Size = new System.Drawing.Size(1137, 815);
			((System.ComponentModel.ISupportInitialize)(this.BS_Users)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.I_Icons)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RIPB_Communication)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BS_ReportLevels)).EndInit();
			this.SC_Contacts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.P_ARCMessaging)).EndInit();
			this.P_ARCMessaging.ResumeLayout(false);
			this.P_ARCMessaging.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CE_ARCSMS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CE_ARCMMS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CE_ARCEMAIL.Properties)).EndInit();
			this.P_Contacts.ResumeLayout(false);
			this.P_Contacts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PC_LineMMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_MMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_SMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PB_CALL)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonToolbar;
		private DevExpress.XtraBars.BarButtonItem BT_Apply;
		private DevExpress.XtraBars.Ribbon.RibbonPage RP_EYE02Config;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_Config;
		private System.Windows.Forms.BindingSource BS_Users;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
		private DevExpress.XtraBars.BarStaticItem lblInfo;
		private DevExpress.XtraBars.BarEditItem barItemProgress;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgFolder;
		private DevExpress.XtraBars.BarButtonItem btnMkDir;
		private DevExpress.XtraBars.BarButtonItem btnRnDir;
		private DevExpress.XtraBars.BarButtonItem btnEmDir;
		private DevExpress.XtraBars.BarButtonItem btnRmDir;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMessage;
		private DevExpress.XtraBars.BarButtonItem btnNewMsg;
		private DevExpress.XtraBars.BarButtonItem btnDwlMsg;
		private DevExpress.XtraBars.BarButtonItem btnRplMsg;
		private DevExpress.XtraBars.BarButtonItem btnFwdMsg;
		private DevExpress.XtraBars.BarButtonItem btnEdtMsg;
		private DevExpress.XtraBars.BarButtonItem btnSndMsg;
		private DevExpress.XtraBars.BarButtonItem btnRstMsg;
		private DevExpress.XtraBars.BarButtonItem btnDelMsg;
		private DevExpress.XtraBars.BarButtonItem btnDial;
		private DevExpress.XtraBars.BarButtonItem btnAddContact;
		private DevExpress.Utils.ImageCollection I_Icons;
		private DevExpress.XtraBars.BarEditItem BEI_ProgressBar;
		private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar RIPB_Communication;
		private DevExpress.XtraBars.BarEditItem barEditItem1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private DevExpress.XtraBars.BarButtonItem BT_Refresh;
		private DevExpress.XtraBars.BarButtonItem BT_Import;
		private DevExpress.XtraBars.BarButtonItem BT_Export;
		private System.Windows.Forms.BindingSource BS_ReportLevels;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_Actions;
		private DevExpress.XtraEditors.XtraScrollableControl SC_Contacts;
		private System.Windows.Forms.PictureBox PB_MMS;
		private UC_Email UC_Email10;
		private UC_Email UC_Email7;
		private UC_Email UC_Email8;
		private UC_Email UC_Email9;
		private UC_Email UC_Email6;
		private UC_Email UC_Email5;
		private UC_Email UC_Email4;
		private UC_Email UC_Email3;
		private UC_Email UC_Email2;
		private UC_Email UC_Email1;
		private DevExpress.XtraEditors.LabelControl LC_ReportLevel2;
		private DevExpress.XtraEditors.LabelControl LC_Email;
		private System.Windows.Forms.PictureBox PB_CALL;
		private System.Windows.Forms.PictureBox PB_SMS;
		private UC_Phone UC_Phone10;
		private UC_Phone UC_Phone9;
		private UC_Phone UC_Phone8;
		private UC_Phone UC_Phone7;
		private UC_Phone UC_Phone6;
		private UC_Phone UC_Phone5;
		private UC_Phone UC_Phone4;
		private UC_Phone UC_Phone3;
		private UC_Phone UC_Phone2;
		private DevExpress.XtraEditors.LabelControl LC_ReportLevel;
		private DevExpress.XtraEditors.LabelControl LC_Description;
		private DevExpress.XtraEditors.LabelControl LC_PhoneNumber;
		private UC_Phone UC_Phone1;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.LabelControl LC_MMS;
		private DevExpress.XtraEditors.LabelControl LC_SMS;
		private DevExpress.XtraEditors.LabelControl LC_CALL;
		private DevExpress.XtraEditors.PanelControl PC_LineMMS;
		private DevExpress.XtraEditors.LabelControl LC_AlarmMonitorARCMessaging;
		private DevExpress.XtraEditors.CheckEdit CE_ARCEMAIL;
		private DevExpress.XtraEditors.CheckEdit CE_ARCMMS;
		private DevExpress.XtraEditors.CheckEdit CE_ARCSMS;
		private DevExpress.XtraEditors.LabelControl LC_ARCMessagingHelp;
		private DevExpress.XtraEditors.LabelControl LC_Contacts;
		private DevExpress.XtraEditors.LabelControl LC_ARCEMAIL;
		private DevExpress.XtraEditors.LabelControl LC_ARCMMS;
		private DevExpress.XtraEditors.LabelControl LC_ARCSMS;
		private DevExpress.XtraEditors.PanelControl P_ARCMessaging;
		private System.Windows.Forms.Panel P_Contacts;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_JTW;
		private DevExpress.XtraBars.BarButtonItem BBI_JTW;
	}
}
