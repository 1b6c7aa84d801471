namespace CybeRa.UIBlocks.SmsManager
{
    partial class FSmsManager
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

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSmsManager));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.ribbonToolbar = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iml16x16x32bpp = new System.Windows.Forms.ImageList(this.components);
            this.btnMkDir = new DevExpress.XtraBars.BarButtonItem();
            this.btnRnDir = new DevExpress.XtraBars.BarButtonItem();
            this.btnRmDir = new DevExpress.XtraBars.BarButtonItem();
            this.btnEmDir = new DevExpress.XtraBars.BarButtonItem();
            this.btnNewMsg = new DevExpress.XtraBars.BarButtonItem();
            this.btnRplMsg = new DevExpress.XtraBars.BarButtonItem();
            this.btnDwlMsg = new DevExpress.XtraBars.BarButtonItem();
            this.btnRstMsg = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelMsg = new DevExpress.XtraBars.BarButtonItem();
            this.lblFolder = new DevExpress.XtraBars.BarStaticItem();
            this.lblMsgCount = new DevExpress.XtraBars.BarStaticItem();
            this.btnFwdMsg = new DevExpress.XtraBars.BarButtonItem();
            this.btnEdtMsg = new DevExpress.XtraBars.BarButtonItem();
            this.btnSndMsg = new DevExpress.XtraBars.BarButtonItem();
            this.lblInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barItemProgress = new DevExpress.XtraBars.BarEditItem();
            this.prgBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.btnDial = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddContact = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgFolder = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgMessage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.iml32x32x32bpp = new System.Windows.Forms.ImageList(this.components);
            this.popupFolder = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbPGFolder = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.spcMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeFolderBrowser = new DevExpress.XtraTreeList.TreeList();
            this.colFolder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ttcFolderBrowser = new DevExpress.Utils.ToolTipController(this.components);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridMsgBrowser = new DevExpress.XtraGrid.GridControl();
            this.gridViewMsgBrowser = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrigPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelSmsChat = new System.Windows.Forms.Panel();
            this.gridSmsChat = new DevExpress.XtraGrid.GridControl();
            this.gridViewSmsChat = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bcolName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bcolTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bcolText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tlpSmsChatReply = new System.Windows.Forms.TableLayoutPanel();
            this.btnAnswer = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditReply = new DevExpress.XtraEditors.MemoEdit();
            this.cmbReplyTo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panelMessageViewer = new System.Windows.Forms.Panel();
            this.tlpMessageViewer = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.popupMessage = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prgBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).BeginInit();
            this.spcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeFolderBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMsgBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMsgBrowser)).BeginInit();
            this.panelSmsChat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSmsChat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSmsChat)).BeginInit();
            this.tlpSmsChatReply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditReply.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReplyTo.Properties)).BeginInit();
            this.panelMessageViewer.SuspendLayout();
            this.tlpMessageViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonToolbar
            // 
            this.ribbonToolbar.ApplicationButtonText = null;
            this.ribbonToolbar.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Folder", new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d")),
            new DevExpress.XtraBars.BarManagerCategory("Message", new System.Guid("b43a67d0-5c16-4815-a4e3-a9b28cc3f42c"))});
            // 
            // 
            // 
            this.ribbonToolbar.ExpandCollapseItem.Id = 0;
            this.ribbonToolbar.ExpandCollapseItem.Name = "";
            this.ribbonToolbar.Images = this.iml16x16x32bpp;
            this.ribbonToolbar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonToolbar.ExpandCollapseItem,
            this.btnMkDir,
            this.btnRnDir,
            this.btnRmDir,
            this.btnEmDir,
            this.btnNewMsg,
            this.btnRplMsg,
            this.btnDwlMsg,
            this.btnRstMsg,
            this.btnDelMsg,
            this.lblFolder,
            this.lblMsgCount,
            this.btnFwdMsg,
            this.btnEdtMsg,
            this.btnSndMsg,
            this.lblInfo,
            this.barItemProgress,
            this.btnDial,
            this.btnAddContact});
            this.ribbonToolbar.LargeImages = this.imageCollection1;
            this.ribbonToolbar.Location = new System.Drawing.Point(0, 0);
            this.ribbonToolbar.MaxItemId = 21;
            this.ribbonToolbar.Name = "ribbonToolbar";
            this.ribbonToolbar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonToolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.prgBar});
            this.ribbonToolbar.SelectedPage = this.ribbonPage1;
            this.ribbonToolbar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonToolbar.ShowToolbarCustomizeItem = false;
            this.ribbonToolbar.Size = new System.Drawing.Size(1212, 96);
            this.ribbonToolbar.StatusBar = this.ribbonStatusBar1;
            this.ribbonToolbar.Toolbar.ShowCustomizeItem = false;
            this.ribbonToolbar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // iml16x16x32bpp
            // 
            this.iml16x16x32bpp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iml16x16x32bpp.ImageStream")));
            this.iml16x16x32bpp.TransparentColor = System.Drawing.Color.Fuchsia;
            this.iml16x16x32bpp.Images.SetKeyName(0, "VSFolder_closed.bmp");
            this.iml16x16x32bpp.Images.SetKeyName(1, "VSFolder_open.bmp");
            this.iml16x16x32bpp.Images.SetKeyName(2, "VSFolder_closed_virtual.bmp");
            this.iml16x16x32bpp.Images.SetKeyName(3, "VSFolder_open_virtual.bmp");
            this.iml16x16x32bpp.Images.SetKeyName(4, "eps_closedHS.png");
            this.iml16x16x32bpp.Images.SetKeyName(5, "DialHS.png");
            this.iml16x16x32bpp.Images.SetKeyName(6, "PDA.PNG");
            this.iml16x16x32bpp.Images.SetKeyName(7, "user.PNG");
            this.iml16x16x32bpp.Images.SetKeyName(8, "Home.PNG");
            // 
            // btnMkDir
            // 
            this.btnMkDir.Caption = "MKDIR";
            this.btnMkDir.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.btnMkDir.Description = "Creates new folder as a subfolder of the selected one";
            this.btnMkDir.Id = 2;
            this.btnMkDir.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F7));
            this.btnMkDir.Name = "btnMkDir";
            this.btnMkDir.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnRnDir
            // 
            this.btnRnDir.Caption = "RNDIR";
            this.btnRnDir.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.btnRnDir.Description = "Renames selected folder";
            this.btnRnDir.Id = 3;
            this.btnRnDir.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F2));
            this.btnRnDir.Name = "btnRnDir";
            this.btnRnDir.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnRmDir
            // 
            this.btnRmDir.Caption = "RMDIR";
            this.btnRmDir.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.btnRmDir.Description = "Deletes selected folder";
            this.btnRmDir.Id = 4;
            this.btnRmDir.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F8));
            this.btnRmDir.Name = "btnRmDir";
            this.btnRmDir.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnEmDir
            // 
            this.btnEmDir.Caption = "EMDIR";
            this.btnEmDir.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.btnEmDir.Description = "Empties selected folder";
            this.btnEmDir.Id = 5;
            this.btnEmDir.Name = "btnEmDir";
            this.btnEmDir.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnNewMsg
            // 
            this.btnNewMsg.Caption = "NEW_SMS";
            this.btnNewMsg.CategoryGuid = new System.Guid("b43a67d0-5c16-4815-a4e3-a9b28cc3f42c");
            this.btnNewMsg.Description = "Creates new message";
            this.btnNewMsg.Id = 6;
            this.btnNewMsg.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.btnNewMsg.LargeImageIndex = 0;
            this.btnNewMsg.Name = "btnNewMsg";
            this.btnNewMsg.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnRplMsg
            // 
            this.btnRplMsg.Caption = "RPL_SMS";
            this.btnRplMsg.Description = "Replies selected message";
            this.btnRplMsg.Id = 7;
            this.btnRplMsg.LargeImageIndex = 2;
            this.btnRplMsg.Name = "btnRplMsg";
            this.btnRplMsg.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnDwlMsg
            // 
            this.btnDwlMsg.Caption = "DWL_SMS";
            this.btnDwlMsg.Description = "Download messages from the device";
            this.btnDwlMsg.Id = 8;
            this.btnDwlMsg.LargeImageIndex = 1;
            this.btnDwlMsg.Name = "btnDwlMsg";
            this.btnDwlMsg.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnRstMsg
            // 
            this.btnRstMsg.Caption = "RST_SMS";
            this.btnRstMsg.Description = "Restores selected message";
            this.btnRstMsg.Enabled = false;
            this.btnRstMsg.Id = 10;
            this.btnRstMsg.LargeImageIndex = 5;
            this.btnRstMsg.Name = "btnRstMsg";
            this.btnRstMsg.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnDelMsg
            // 
            this.btnDelMsg.Caption = "DEL_SMS";
            this.btnDelMsg.Description = "Deletes selected messages";
            this.btnDelMsg.Id = 11;
            this.btnDelMsg.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Delete));
            this.btnDelMsg.LargeImageIndex = 6;
            this.btnDelMsg.Name = "btnDelMsg";
            this.btnDelMsg.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // lblFolder
            // 
            this.lblFolder.Caption = "FOLDER";
            this.lblFolder.Id = 12;
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // lblMsgCount
            // 
            this.lblMsgCount.Caption = "MSG_COUNT";
            this.lblMsgCount.Id = 13;
            this.lblMsgCount.Name = "lblMsgCount";
            toolTipTitleItem1.Text = "Message count";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "all / selected";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.lblMsgCount.SuperTip = superToolTip1;
            this.lblMsgCount.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // btnFwdMsg
            // 
            this.btnFwdMsg.Caption = "FWD_SMS";
            this.btnFwdMsg.Id = 14;
            this.btnFwdMsg.LargeImageIndex = 3;
            this.btnFwdMsg.Name = "btnFwdMsg";
            this.btnFwdMsg.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnEdtMsg
            // 
            this.btnEdtMsg.Caption = "EDT_SMS";
            this.btnEdtMsg.Id = 15;
            this.btnEdtMsg.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F4));
            this.btnEdtMsg.LargeImageIndex = 4;
            this.btnEdtMsg.Name = "btnEdtMsg";
            this.btnEdtMsg.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // btnSndMsg
            // 
            this.btnSndMsg.Caption = "SND_SMS";
            this.btnSndMsg.Id = 16;
            this.btnSndMsg.Name = "btnSndMsg";
            this.btnSndMsg.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            this.btnSndMsg.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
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
            this.barItemProgress.Edit = this.prgBar;
            this.barItemProgress.Id = 18;
            this.barItemProgress.Name = "barItemProgress";
            this.barItemProgress.Width = 150;
            // 
            // prgBar
            // 
            this.prgBar.AllowFocused = false;
            this.prgBar.MarqueeAnimationSpeed = 40;
            this.prgBar.Name = "prgBar";
            this.prgBar.ReadOnly = true;
            this.prgBar.Stopped = true;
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
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "SMS-NEW-48.png");
            this.imageCollection1.Images.SetKeyName(1, "SMS-download-48.png");
            this.imageCollection1.Images.SetKeyName(2, "SMS-reply-48.png");
            this.imageCollection1.Images.SetKeyName(3, "SMS-forward-48.png");
            this.imageCollection1.Images.SetKeyName(4, "SMS-EDIT-48.png");
            this.imageCollection1.Images.SetKeyName(5, "SMS-restore-48.png");
            this.imageCollection1.Images.SetKeyName(6, "SMS-delete-48.png");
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
            this.rpgFolder.Tag = "JT_SMS_FOLDER";
            this.rpgFolder.Text = "FOLDER";
            this.rpgFolder.Visible = false;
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
            this.rpgMessage.Tag = "JT_SMS_MESSAGE";
            this.rpgMessage.Text = "MESSAGE";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.lblFolder);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblMsgCount, true);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblInfo, true);
            this.ribbonStatusBar1.ItemLinks.Add(this.barItemProgress);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 653);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonToolbar;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1212, 27);
            // 
            // iml32x32x32bpp
            // 
            this.iml32x32x32bpp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iml32x32x32bpp.ImageStream")));
            this.iml32x32x32bpp.TransparentColor = System.Drawing.Color.Transparent;
            this.iml32x32x32bpp.Images.SetKeyName(0, "SMS-NEW-48.png");
            // 
            // popupFolder
            // 
            this.popupFolder.ItemLinks.Add(this.btnMkDir);
            this.popupFolder.ItemLinks.Add(this.btnRnDir);
            this.popupFolder.ItemLinks.Add(this.btnRmDir);
            this.popupFolder.ItemLinks.Add(this.btnEmDir);
            this.popupFolder.MenuCaption = "Folder";
            this.popupFolder.Name = "popupFolder";
            this.popupFolder.Ribbon = this.ribbonToolbar;
            this.popupFolder.ShowCaption = true;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "New";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.LargeImageIndex = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "New";
            this.barButtonItem2.Id = 0;
            this.barButtonItem2.LargeImageIndex = 0;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "New";
            this.barButtonItem3.Id = 0;
            this.barButtonItem3.LargeImageIndex = 0;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // ribbPGFolder
            // 
            this.ribbPGFolder.ItemLinks.Add(this.btnMkDir);
            this.ribbPGFolder.ItemLinks.Add(this.btnRnDir);
            this.ribbPGFolder.ItemLinks.Add(this.btnRmDir);
            this.ribbPGFolder.ItemLinks.Add(this.btnEmDir);
            this.ribbPGFolder.Name = "ribbPGFolder";
            this.ribbPGFolder.ShowCaptionButton = false;
            this.ribbPGFolder.Text = "Folder";
            // 
            // spcMain
            // 
            this.spcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMain.Location = new System.Drawing.Point(0, 96);
            this.spcMain.Name = "spcMain";
            // 
            // spcMain.Panel1
            // 
            this.spcMain.Panel1.Controls.Add(this.treeFolderBrowser);
            this.spcMain.Panel1.Text = "Panel1";
            // 
            // spcMain.Panel2
            // 
            this.spcMain.Panel2.Controls.Add(this.splitContainerControl1);
            this.spcMain.Panel2.Text = "Panel2";
            this.spcMain.Size = new System.Drawing.Size(1212, 557);
            this.spcMain.SplitterPosition = 249;
            this.spcMain.TabIndex = 2;
            this.spcMain.Text = "splitContainerControl1";
            // 
            // treeFolderBrowser
            // 
            this.treeFolderBrowser.AllowDrop = true;
            this.treeFolderBrowser.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFolder});
            this.treeFolderBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeFolderBrowser.DragExpandDelay = 400;
            this.treeFolderBrowser.Location = new System.Drawing.Point(0, 0);
            this.treeFolderBrowser.Name = "treeFolderBrowser";
            this.treeFolderBrowser.OptionsMenu.EnableColumnMenu = false;
            this.treeFolderBrowser.OptionsMenu.EnableFooterMenu = false;
            this.treeFolderBrowser.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeFolderBrowser.OptionsView.EnableAppearanceOddRow = true;
            this.treeFolderBrowser.OptionsView.ShowFocusedFrame = false;
            this.treeFolderBrowser.SelectImageList = this.iml16x16x32bpp;
            this.treeFolderBrowser.Size = new System.Drawing.Size(249, 557);
            this.treeFolderBrowser.TabIndex = 0;
            this.treeFolderBrowser.ToolTipController = this.ttcFolderBrowser;
            // 
            // colFolder
            // 
            this.colFolder.Caption = "FOLDER";
            this.colFolder.FieldName = "FOLDER";
            this.colFolder.MinWidth = 35;
            this.colFolder.Name = "colFolder";
            this.colFolder.OptionsColumn.AllowEdit = false;
            this.colFolder.OptionsColumn.AllowMove = false;
            this.colFolder.OptionsColumn.AllowSort = false;
            this.colFolder.OptionsColumn.FixedWidth = true;
            this.colFolder.Visible = true;
            this.colFolder.VisibleIndex = 0;
            // 
            // ttcFolderBrowser
            // 
            this.ttcFolderBrowser.Rounded = true;
            this.ttcFolderBrowser.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.gridMsgBrowser);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.panelSmsChat);
            this.splitContainerControl1.Panel2.Controls.Add(this.panelMessageViewer);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(958, 557);
            this.splitContainerControl1.SplitterPosition = 256;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gridMsgBrowser
            // 
            this.gridMsgBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMsgBrowser.Location = new System.Drawing.Point(0, 0);
            this.gridMsgBrowser.MainView = this.gridViewMsgBrowser;
            this.gridMsgBrowser.Name = "gridMsgBrowser";
            this.gridMsgBrowser.Size = new System.Drawing.Size(958, 296);
            this.gridMsgBrowser.TabIndex = 0;
            this.gridMsgBrowser.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMsgBrowser});
            // 
            // gridViewMsgBrowser
            // 
            this.gridViewMsgBrowser.Appearance.GroupRow.BackColor = System.Drawing.Color.White;
            this.gridViewMsgBrowser.Appearance.GroupRow.BackColor2 = System.Drawing.Color.SkyBlue;
            this.gridViewMsgBrowser.Appearance.GroupRow.BorderColor = System.Drawing.Color.Black;
            this.gridViewMsgBrowser.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridViewMsgBrowser.Appearance.GroupRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridViewMsgBrowser.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewMsgBrowser.Appearance.GroupRow.Options.UseFont = true;
            this.gridViewMsgBrowser.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewMsgBrowser.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumber,
            this.colText,
            this.colTime,
            this.colOrigPath,
            this.colImage});
            this.gridViewMsgBrowser.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewMsgBrowser.GridControl = this.gridMsgBrowser;
            this.gridViewMsgBrowser.GroupFormat = "{1} ({2})";
            this.gridViewMsgBrowser.GroupRowHeight = 30;
            this.gridViewMsgBrowser.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "MsgText", null, "{0}")});
            this.gridViewMsgBrowser.LevelIndent = 0;
            this.gridViewMsgBrowser.Name = "gridViewMsgBrowser";
            this.gridViewMsgBrowser.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMsgBrowser.OptionsCustomization.AllowGroup = false;
            this.gridViewMsgBrowser.OptionsCustomization.AllowSort = false;
            this.gridViewMsgBrowser.OptionsFilter.AllowFilterEditor = false;
            this.gridViewMsgBrowser.OptionsMenu.EnableColumnMenu = false;
            this.gridViewMsgBrowser.OptionsMenu.EnableFooterMenu = false;
            this.gridViewMsgBrowser.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewMsgBrowser.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMsgBrowser.OptionsSelection.MultiSelect = true;
            this.gridViewMsgBrowser.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewMsgBrowser.OptionsView.ShowGroupedColumns = true;
            this.gridViewMsgBrowser.OptionsView.ShowGroupPanel = false;
            this.gridViewMsgBrowser.OptionsView.ShowHorzLines = false;
            this.gridViewMsgBrowser.OptionsView.ShowVertLines = false;
            // 
            // colNumber
            // 
            this.colNumber.Caption = "NUMBER";
            this.colNumber.FieldName = "NumberModified";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.AllowEdit = false;
            this.colNumber.OptionsFilter.AllowAutoFilter = false;
            this.colNumber.OptionsFilter.AllowFilter = false;
            this.colNumber.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            // 
            // colText
            // 
            this.colText.Caption = "TEXT";
            this.colText.FieldName = "MsgText";
            this.colText.Name = "colText";
            this.colText.OptionsColumn.AllowEdit = false;
            this.colText.OptionsColumn.ReadOnly = true;
            this.colText.OptionsFilter.AllowAutoFilter = false;
            this.colText.OptionsFilter.AllowFilter = false;
            this.colText.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colText.Visible = true;
            this.colText.VisibleIndex = 1;
            // 
            // colTime
            // 
            this.colTime.Caption = "TIME";
            this.colTime.DisplayFormat.FormatString = "d.M.yyyy HH:mm:ss";
            this.colTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTime.FieldName = "MsgTime";
            this.colTime.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
            this.colTime.Name = "colTime";
            this.colTime.OptionsColumn.AllowEdit = false;
            this.colTime.OptionsColumn.ReadOnly = true;
            this.colTime.OptionsFilter.AllowAutoFilter = false;
            this.colTime.OptionsFilter.AllowFilter = false;
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 2;
            // 
            // colOrigPath
            // 
            this.colOrigPath.Caption = "ORIGPATH";
            this.colOrigPath.FieldName = "OrigPathModified";
            this.colOrigPath.Name = "colOrigPath";
            this.colOrigPath.OptionsFilter.AllowAutoFilter = false;
            this.colOrigPath.OptionsFilter.AllowFilter = false;
            this.colOrigPath.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colOrigPath.Visible = true;
            this.colOrigPath.VisibleIndex = 3;
            // 
            // colImage
            // 
            this.colImage.Caption = "IMAGE";
            this.colImage.FieldName = "Image";
            this.colImage.Name = "colImage";
            this.colImage.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // panelSmsChat
            // 
            this.panelSmsChat.Controls.Add(this.gridSmsChat);
            this.panelSmsChat.Controls.Add(this.tlpSmsChatReply);
            this.panelSmsChat.Location = new System.Drawing.Point(320, 7);
            this.panelSmsChat.Name = "panelSmsChat";
            this.panelSmsChat.Size = new System.Drawing.Size(581, 218);
            this.panelSmsChat.TabIndex = 2;
            this.panelSmsChat.Visible = false;
            // 
            // gridSmsChat
            // 
            this.gridSmsChat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSmsChat.Location = new System.Drawing.Point(0, 0);
            this.gridSmsChat.MainView = this.gridViewSmsChat;
            this.gridSmsChat.Name = "gridSmsChat";
            this.gridSmsChat.Size = new System.Drawing.Size(581, 138);
            this.gridSmsChat.TabIndex = 2;
            this.gridSmsChat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gridViewSmsChat});
            // 
            // gridViewSmsChat
            // 
            this.gridViewSmsChat.Appearance.EvenRow.BackColor = System.Drawing.Color.SeaShell;
            this.gridViewSmsChat.Appearance.EvenRow.BackColor2 = System.Drawing.Color.PeachPuff;
            this.gridViewSmsChat.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridViewSmsChat.Appearance.EvenRow.ForeColor = System.Drawing.Color.Firebrick;
            this.gridViewSmsChat.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridViewSmsChat.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewSmsChat.Appearance.EvenRow.Options.UseFont = true;
            this.gridViewSmsChat.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewSmsChat.Appearance.OddRow.BackColor = System.Drawing.Color.Lavender;
            this.gridViewSmsChat.Appearance.OddRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.gridViewSmsChat.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridViewSmsChat.Appearance.OddRow.ForeColor = System.Drawing.Color.Blue;
            this.gridViewSmsChat.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.gridViewSmsChat.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewSmsChat.Appearance.OddRow.Options.UseFont = true;
            this.gridViewSmsChat.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewSmsChat.Appearance.Preview.BackColor = System.Drawing.Color.FloralWhite;
            this.gridViewSmsChat.Appearance.Preview.ForeColor = System.Drawing.Color.Black;
            this.gridViewSmsChat.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewSmsChat.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewSmsChat.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gridViewSmsChat.Appearance.Row.Options.UseFont = true;
            this.gridViewSmsChat.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.gridViewSmsChat.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bcolName,
            this.bcolTime,
            this.bcolText});
            this.gridViewSmsChat.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridViewSmsChat.GridControl = this.gridSmsChat;
            this.gridViewSmsChat.Name = "gridViewSmsChat";
            this.gridViewSmsChat.OptionsBehavior.Editable = false;
            this.gridViewSmsChat.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSmsChat.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewSmsChat.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridViewSmsChat.OptionsView.ColumnAutoWidth = true;
            this.gridViewSmsChat.OptionsView.ShowBands = false;
            this.gridViewSmsChat.OptionsView.ShowColumnHeaders = false;
            this.gridViewSmsChat.OptionsView.ShowGroupPanel = false;
            this.gridViewSmsChat.OptionsView.ShowHorzLines = false;
            this.gridViewSmsChat.OptionsView.ShowIndicator = false;
            this.gridViewSmsChat.OptionsView.ShowPreview = true;
            this.gridViewSmsChat.OptionsView.ShowPreviewLines = false;
            this.gridViewSmsChat.OptionsView.ShowVertLines = false;
            this.gridViewSmsChat.PreviewFieldName = "Text";
            this.gridViewSmsChat.RowSeparatorHeight = 20;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this.bcolName);
            this.gridBand1.Columns.Add(this.bcolTime);
            this.gridBand1.Columns.Add(this.bcolText);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 150;
            // 
            // bcolName
            // 
            this.bcolName.Caption = "Name";
            this.bcolName.FieldName = "xContact";
            this.bcolName.Name = "bcolName";
            this.bcolName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.bcolName.Visible = true;
            // 
            // bcolTime
            // 
            this.bcolTime.Caption = "Time";
            this.bcolTime.FieldName = "Time";
            this.bcolTime.Name = "bcolTime";
            this.bcolTime.Visible = true;
            // 
            // bcolText
            // 
            this.bcolText.Caption = "Text";
            this.bcolText.FieldName = "Text";
            this.bcolText.Name = "bcolText";
            this.bcolText.RowIndex = 1;
            // 
            // tlpSmsChatReply
            // 
            this.tlpSmsChatReply.ColumnCount = 3;
            this.tlpSmsChatReply.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 183F));
            this.tlpSmsChatReply.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSmsChatReply.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlpSmsChatReply.Controls.Add(this.btnAnswer, 2, 1);
            this.tlpSmsChatReply.Controls.Add(this.memoEditReply, 0, 0);
            this.tlpSmsChatReply.Controls.Add(this.cmbReplyTo, 0, 1);
            this.tlpSmsChatReply.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpSmsChatReply.Location = new System.Drawing.Point(0, 138);
            this.tlpSmsChatReply.Name = "tlpSmsChatReply";
            this.tlpSmsChatReply.RowCount = 2;
            this.tlpSmsChatReply.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSmsChatReply.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpSmsChatReply.Size = new System.Drawing.Size(581, 80);
            this.tlpSmsChatReply.TabIndex = 1;
            // 
            // btnAnswer
            // 
            this.btnAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAnswer.Location = new System.Drawing.Point(492, 52);
            this.btnAnswer.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btnAnswer.Name = "btnAnswer";
            this.btnAnswer.Size = new System.Drawing.Size(89, 25);
            this.btnAnswer.TabIndex = 0;
            this.btnAnswer.Text = "SEND";
            // 
            // memoEditReply
            // 
            this.tlpSmsChatReply.SetColumnSpan(this.memoEditReply, 3);
            this.memoEditReply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditReply.Location = new System.Drawing.Point(0, 0);
            this.memoEditReply.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.memoEditReply.Name = "memoEditReply";
            this.memoEditReply.Size = new System.Drawing.Size(581, 46);
            this.memoEditReply.TabIndex = 3;
            // 
            // cmbReplyTo
            // 
            this.cmbReplyTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbReplyTo.Location = new System.Drawing.Point(0, 54);
            this.cmbReplyTo.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cmbReplyTo.Name = "cmbReplyTo";
            this.cmbReplyTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cmbReplyTo.Properties.SmallImages = this.iml16x16x32bpp;
            this.cmbReplyTo.Size = new System.Drawing.Size(180, 20);
            this.cmbReplyTo.TabIndex = 4;
            // 
            // panelMessageViewer
            // 
            this.panelMessageViewer.Controls.Add(this.tlpMessageViewer);
            this.panelMessageViewer.Location = new System.Drawing.Point(3, 7);
            this.panelMessageViewer.Name = "panelMessageViewer";
            this.panelMessageViewer.Size = new System.Drawing.Size(311, 218);
            this.panelMessageViewer.TabIndex = 1;
            // 
            // tlpMessageViewer
            // 
            this.tlpMessageViewer.ColumnCount = 2;
            this.tlpMessageViewer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpMessageViewer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMessageViewer.Controls.Add(this.linkLabel1, 1, 0);
            this.tlpMessageViewer.Controls.Add(this.labelControl1, 0, 0);
            this.tlpMessageViewer.Controls.Add(this.labelControl2, 0, 1);
            this.tlpMessageViewer.Controls.Add(this.linkLabel2, 1, 1);
            this.tlpMessageViewer.Controls.Add(this.labelControl3, 0, 2);
            this.tlpMessageViewer.Controls.Add(this.linkLabel3, 1, 2);
            this.tlpMessageViewer.Controls.Add(this.memoEdit, 0, 3);
            this.tlpMessageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMessageViewer.Location = new System.Drawing.Point(0, 0);
            this.tlpMessageViewer.Name = "tlpMessageViewer";
            this.tlpMessageViewer.RowCount = 4;
            this.tlpMessageViewer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMessageViewer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMessageViewer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMessageViewer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMessageViewer.Size = new System.Drawing.Size(311, 218);
            this.tlpMessageViewer.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.LinkArea = new System.Windows.Forms.LinkArea(15, 9);
            this.linkLabel1.Location = new System.Drawing.Point(123, 3);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(185, 13);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Alexa Example (555010203)";
            this.linkLabel1.UseCompatibleTextRendering = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "FROM";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Location = new System.Drawing.Point(3, 23);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(53, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "RECEIVED";
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel2.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.linkLabel2.Location = new System.Drawing.Point(123, 23);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(185, 13);
            this.linkLabel2.TabIndex = 2;
            this.linkLabel2.Text = "2.8.2008 15:33";
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Location = new System.Drawing.Point(3, 43);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(88, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "ORIGINAL PATH";
            // 
            // linkLabel3
            // 
            this.linkLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel3.LinkArea = new System.Windows.Forms.LinkArea(15, 0);
            this.linkLabel3.Location = new System.Drawing.Point(123, 43);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(185, 13);
            this.linkLabel3.TabIndex = 2;
            this.linkLabel3.Text = "/Inbox";
            this.linkLabel3.UseCompatibleTextRendering = true;
            // 
            // memoEdit
            // 
            this.tlpMessageViewer.SetColumnSpan(this.memoEdit, 2);
            this.memoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit.Location = new System.Drawing.Point(3, 63);
            this.memoEdit.Name = "memoEdit";
            this.memoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.memoEdit.Properties.Appearance.Options.UseFont = true;
            this.memoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.memoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoEdit.Properties.ReadOnly = true;
            this.memoEdit.Size = new System.Drawing.Size(305, 152);
            this.memoEdit.TabIndex = 4;
            // 
            // toolTipController
            // 
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // popupMessage
            // 
            this.popupMessage.ItemLinks.Add(this.btnRplMsg);
            this.popupMessage.ItemLinks.Add(this.btnFwdMsg);
            this.popupMessage.ItemLinks.Add(this.btnEdtMsg, true);
            this.popupMessage.ItemLinks.Add(this.btnSndMsg);
            this.popupMessage.ItemLinks.Add(this.btnRstMsg, true);
            this.popupMessage.ItemLinks.Add(this.btnDelMsg);
            this.popupMessage.ItemLinks.Add(this.btnDial, true);
            this.popupMessage.ItemLinks.Add(this.btnAddContact, true);
            this.popupMessage.Name = "popupMessage";
            this.popupMessage.Ribbon = this.ribbonToolbar;
            this.popupMessage.ShowCaption = true;
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "FWD_SMS";
            this.barButtonItem4.Description = "Forwards selected message";
            this.barButtonItem4.Id = 9;
            this.barButtonItem4.Name = "barButtonItem4";
            this.barButtonItem4.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)(DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large));
            // 
            // FSmsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spcMain);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonToolbar);
            this.Name = "FSmsManager";
            this.Size = new System.Drawing.Size(1212, 680);
            this.VisibleChanged += new System.EventHandler(this.FSmsManager_VisibleChanged);
            this.Resize += new System.EventHandler(this.FSmsManager_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prgBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcMain)).EndInit();
            this.spcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeFolderBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMsgBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMsgBrowser)).EndInit();
            this.panelSmsChat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSmsChat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSmsChat)).EndInit();
            this.tlpSmsChatReply.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditReply.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReplyTo.Properties)).EndInit();
            this.panelMessageViewer.ResumeLayout(false);
            this.tlpMessageViewer.ResumeLayout(false);
            this.tlpMessageViewer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMessage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonToolbar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private System.Windows.Forms.ImageList iml32x32x32bpp;
        private DevExpress.XtraBars.BarButtonItem btnMkDir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem btnRnDir;
        private DevExpress.XtraBars.BarButtonItem btnRmDir;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarButtonItem btnEmDir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbPGFolder;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgFolder;
        private DevExpress.XtraBars.BarButtonItem btnNewMsg;
        private DevExpress.XtraBars.BarButtonItem btnRplMsg;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMessage;
        private DevExpress.XtraBars.BarButtonItem btnDwlMsg;
        private DevExpress.XtraBars.BarButtonItem btnRstMsg;
        private DevExpress.XtraBars.BarButtonItem btnDelMsg;
        private DevExpress.XtraEditors.SplitContainerControl spcMain;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTreeList.TreeList treeFolderBrowser;
        private DevExpress.XtraGrid.GridControl gridMsgBrowser;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMsgBrowser;
        private DevExpress.XtraGrid.Columns.GridColumn colText;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private System.Windows.Forms.TableLayoutPanel tlpMessageViewer;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private DevExpress.XtraBars.PopupMenu popupFolder;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFolder;
        private System.Windows.Forms.ImageList iml16x16x32bpp;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private DevExpress.XtraBars.BarStaticItem lblFolder;
        private DevExpress.XtraBars.BarStaticItem lblMsgCount;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colOrigPath;
        private DevExpress.XtraEditors.MemoEdit memoEdit;
        private DevExpress.XtraBars.PopupMenu popupMessage;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem btnFwdMsg;
        private DevExpress.XtraBars.BarButtonItem btnEdtMsg;
        private DevExpress.XtraBars.BarButtonItem btnSndMsg;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraBars.BarStaticItem lblInfo;
        private System.Windows.Forms.Panel panelSmsChat;
        private System.Windows.Forms.Panel panelMessageViewer;
        private DevExpress.XtraGrid.Columns.GridColumn colImage;
        private DevExpress.XtraBars.BarEditItem barItemProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar prgBar;
        private DevExpress.Utils.ToolTipController ttcFolderBrowser;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem btnDial;
        private DevExpress.XtraBars.BarButtonItem btnAddContact;
        private DevExpress.XtraGrid.GridControl gridSmsChat;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView gridViewSmsChat;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bcolName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bcolTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bcolText;
        private System.Windows.Forms.TableLayoutPanel tlpSmsChatReply;
        private DevExpress.XtraEditors.SimpleButton btnAnswer;
        private DevExpress.XtraEditors.MemoEdit memoEditReply;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbReplyTo;
    }
}
