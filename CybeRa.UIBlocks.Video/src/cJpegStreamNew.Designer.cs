namespace CybeRa.UIBlocks.Video
{
    partial class cJpegStreamNew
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cJpegStreamNew));
            this.BM_Video = new DevExpress.XtraBars.BarManager(this.components);
            this.SB_Video = new DevExpress.XtraBars.Bar();
            this.BSI_ImageSize = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.BBI_RotateLeft = new DevExpress.XtraBars.BarButtonItem();
            this.BBI_RotateRight = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonToolbar = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.BT_RotateLeft = new DevExpress.XtraBars.BarButtonItem();
            this.BT_RottateRight = new DevExpress.XtraBars.BarButtonItem();
            this.BEI_Resolution1 = new DevExpress.XtraBars.BarEditItem();
            this.RICB_Resolution1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.BCI_FitToWindow = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_200Percent = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_100Percent = new DevExpress.XtraBars.BarCheckItem();
            this.BCI_50Percent = new DevExpress.XtraBars.BarCheckItem();
            this.BBI_JTW2 = new DevExpress.XtraBars.BarButtonItem();
            this.IC_Icons = new DevExpress.Utils.ImageCollection(this.components);
            this.R_Video = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.RPG_VideoParameters = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RPG_VideoOrientation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RPG_ViewSize = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RPG_JTW2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.SC_Main = new DevExpress.XtraEditors.XtraScrollableControl();
            this.LC_Text = new DevExpress.XtraEditors.LabelControl();
            this.PB_JPEG = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.BM_Video)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICB_Resolution1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_Icons)).BeginInit();
            this.SC_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_JPEG)).BeginInit();
            this.SuspendLayout();
            // 
            // BM_Video
            // 
            this.BM_Video.AllowCustomization = false;
            this.BM_Video.AllowMoveBarOnToolbar = false;
            this.BM_Video.AllowShowToolbarsPopup = false;
            this.BM_Video.AutoSaveInRegistry = true;
            this.BM_Video.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.SB_Video});
            this.BM_Video.DockControls.Add(this.barDockControlTop);
            this.BM_Video.DockControls.Add(this.barDockControlBottom);
            this.BM_Video.DockControls.Add(this.barDockControlLeft);
            this.BM_Video.DockControls.Add(this.barDockControlRight);
            this.BM_Video.Form = this;
            this.BM_Video.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BBI_RotateLeft,
            this.BBI_RotateRight,
            this.BSI_ImageSize});
            this.BM_Video.MaxItemId = 5;
            // 
            // SB_Video
            // 
            this.SB_Video.BarName = "Status bar";
            this.SB_Video.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.SB_Video.DockCol = 0;
            this.SB_Video.DockRow = 0;
            this.SB_Video.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.SB_Video.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BSI_ImageSize)});
            this.SB_Video.OptionsBar.AllowQuickCustomization = false;
            this.SB_Video.OptionsBar.DrawDragBorder = false;
            this.SB_Video.OptionsBar.UseWholeRow = true;
            this.SB_Video.Text = "Status bar";
            // 
            // BSI_ImageSize
            // 
            this.BSI_ImageSize.Caption = "Image size: ???";
            this.BSI_ImageSize.Id = 3;
            this.BSI_ImageSize.Name = "BSI_ImageSize";
            this.BSI_ImageSize.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(603, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 440);
            this.barDockControlBottom.Size = new System.Drawing.Size(603, 29);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 440);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(603, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 440);
            // 
            // BBI_RotateLeft
            // 
            this.BBI_RotateLeft.Caption = "Rotate left";
            this.BBI_RotateLeft.Glyph = global::CybeRa.UIBlocks.Video.Properties.Resources.arrow_rotate_anticlockwise;
            this.BBI_RotateLeft.Id = 0;
            this.BBI_RotateLeft.Name = "BBI_RotateLeft";
            // 
            // BBI_RotateRight
            // 
            this.BBI_RotateRight.Caption = "Rotate right";
            this.BBI_RotateRight.Glyph = global::CybeRa.UIBlocks.Video.Properties.Resources.arrow_rotate_clockwise;
            this.BBI_RotateRight.Id = 1;
            this.BBI_RotateRight.Name = "BBI_RotateRight";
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
            this.BBI_JTW2});
            this.ribbonToolbar.LargeImages = this.IC_Icons;
            this.ribbonToolbar.Location = new System.Drawing.Point(0, 0);
            this.ribbonToolbar.MaxItemId = 32;
            this.ribbonToolbar.Name = "ribbonToolbar";
            this.ribbonToolbar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.R_Video});
            this.ribbonToolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RICB_Resolution1});
            this.ribbonToolbar.SelectedPage = this.R_Video;
            this.ribbonToolbar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonToolbar.ShowToolbarCustomizeItem = false;
            this.ribbonToolbar.Size = new System.Drawing.Size(603, 96);
            this.ribbonToolbar.Toolbar.ShowCustomizeItem = false;
            this.ribbonToolbar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // BT_RotateLeft
            // 
            this.BT_RotateLeft.Id = 19;
            this.BT_RotateLeft.LargeImageIndex = 5;
            this.BT_RotateLeft.Name = "BT_RotateLeft";
            this.BT_RotateLeft.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BT_RotateLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_RotateLeft_ItemClick);
            // 
            // BT_RottateRight
            // 
            this.BT_RottateRight.Id = 20;
            this.BT_RottateRight.LargeImageIndex = 6;
            this.BT_RottateRight.Name = "BT_RottateRight";
            this.BT_RottateRight.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BT_RottateRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_RottateRight_ItemClick);
            // 
            // BEI_Resolution1
            // 
            this.BEI_Resolution1.Caption = "BEI_Resolution1";
            this.BEI_Resolution1.Edit = this.RICB_Resolution1;
            this.BEI_Resolution1.Id = 21;
            this.BEI_Resolution1.Name = "BEI_Resolution1";
            this.BEI_Resolution1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.BEI_Resolution1.Width = 100;
            // 
            // RICB_Resolution1
            // 
            this.RICB_Resolution1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RICB_Resolution1.Name = "RICB_Resolution1";
            this.RICB_Resolution1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // BCI_FitToWindow
            // 
            this.BCI_FitToWindow.Caption = "Fit";
            this.BCI_FitToWindow.Id = 26;
            this.BCI_FitToWindow.LargeImageIndex = 0;
            this.BCI_FitToWindow.Name = "BCI_FitToWindow";
            this.BCI_FitToWindow.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_FitToWindow.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BCI_VideoSize_CheckedChanged);
            // 
            // BCI_200Percent
            // 
            this.BCI_200Percent.Caption = "200%";
            this.BCI_200Percent.Id = 27;
            this.BCI_200Percent.LargeImageIndex = 1;
            this.BCI_200Percent.Name = "BCI_200Percent";
            this.BCI_200Percent.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_200Percent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BCI_VideoSize_CheckedChanged);
            // 
            // BCI_100Percent
            // 
            this.BCI_100Percent.Caption = "100%";
            this.BCI_100Percent.Checked = true;
            this.BCI_100Percent.Id = 28;
            this.BCI_100Percent.LargeImageIndex = 2;
            this.BCI_100Percent.Name = "BCI_100Percent";
            this.BCI_100Percent.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_100Percent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BCI_VideoSize_CheckedChanged);
            // 
            // BCI_50Percent
            // 
            this.BCI_50Percent.Caption = "50%";
            this.BCI_50Percent.Id = 29;
            this.BCI_50Percent.LargeImageIndex = 3;
            this.BCI_50Percent.Name = "BCI_50Percent";
            this.BCI_50Percent.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BCI_50Percent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.BCI_VideoSize_CheckedChanged);
            // 
            // BBI_JTW2
            // 
            this.BBI_JTW2.Caption = "BBI_JTW2";
            this.BBI_JTW2.Glyph = global::CybeRa.UIBlocks.Video.Properties.Resources.SMARTPHONE_b_40__ID_13813_;
            this.BBI_JTW2.Id = 31;
            this.BBI_JTW2.Name = "BBI_JTW2";
            this.BBI_JTW2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BBI_JTW2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BBI_JTW2_ItemClick);
            // 
            // IC_Icons
            // 
            this.IC_Icons.ImageSize = new System.Drawing.Size(32, 32);
            this.IC_Icons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IC_Icons.ImageStream")));
            // 
            // R_Video
            // 
            this.R_Video.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.RPG_VideoParameters,
            this.RPG_VideoOrientation,
            this.RPG_ViewSize,
            this.RPG_JTW2});
            this.R_Video.Name = "R_Video";
            this.R_Video.Text = "Controls";
            // 
            // RPG_VideoParameters
            // 
            this.RPG_VideoParameters.ItemLinks.Add(this.BEI_Resolution1);
            this.RPG_VideoParameters.Name = "RPG_VideoParameters";
            this.RPG_VideoParameters.ShowCaptionButton = false;
            this.RPG_VideoParameters.Tag = "JT_V_VideoParameters";
            this.RPG_VideoParameters.Text = "RPG_VideoParameters";
            this.RPG_VideoParameters.Visible = false;
            // 
            // RPG_VideoOrientation
            // 
            this.RPG_VideoOrientation.ItemLinks.Add(this.BT_RotateLeft);
            this.RPG_VideoOrientation.ItemLinks.Add(this.BT_RottateRight);
            this.RPG_VideoOrientation.Name = "RPG_VideoOrientation";
            this.RPG_VideoOrientation.ShowCaptionButton = false;
            this.RPG_VideoOrientation.Tag = "JT_V_VideoOrientation";
            this.RPG_VideoOrientation.Text = "RPG_VideoOrientation";
            this.RPG_VideoOrientation.Visible = false;
            // 
            // RPG_ViewSize
            // 
            this.RPG_ViewSize.ItemLinks.Add(this.BCI_FitToWindow);
            this.RPG_ViewSize.ItemLinks.Add(this.BCI_200Percent);
            this.RPG_ViewSize.ItemLinks.Add(this.BCI_100Percent);
            this.RPG_ViewSize.ItemLinks.Add(this.BCI_50Percent);
            this.RPG_ViewSize.Name = "RPG_ViewSize";
            this.RPG_ViewSize.ShowCaptionButton = false;
            this.RPG_ViewSize.Tag = "JV_V_ViewSize";
            this.RPG_ViewSize.Text = "RPG_ViewSize";
            // 
            // RPG_JTW2
            // 
            this.RPG_JTW2.ItemLinks.Add(this.BBI_JTW2);
            this.RPG_JTW2.Name = "RPG_JTW2";
            this.RPG_JTW2.ShowCaptionButton = false;
            this.RPG_JTW2.Text = "RPG_JTW2";
            // 
            // SC_Main
            // 
            this.SC_Main.Controls.Add(this.LC_Text);
            this.SC_Main.Controls.Add(this.PB_JPEG);
            this.SC_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Main.Location = new System.Drawing.Point(0, 96);
            this.SC_Main.Name = "SC_Main";
            this.SC_Main.Size = new System.Drawing.Size(603, 344);
            this.SC_Main.TabIndex = 11;
            // 
            // LC_Text
            // 
            this.LC_Text.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.LC_Text.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LC_Text.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.LC_Text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LC_Text.Location = new System.Drawing.Point(34, 15);
            this.LC_Text.Name = "LC_Text";
            this.LC_Text.Size = new System.Drawing.Size(425, 67);
            this.LC_Text.TabIndex = 10;
            this.LC_Text.Text = "LC_Text";
            this.LC_Text.Visible = false;
            // 
            // PB_JPEG
            // 
            this.PB_JPEG.BackgroundImage = global::CybeRa.UIBlocks.Video.Properties.Resources.central_logo;
            this.PB_JPEG.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PB_JPEG.Location = new System.Drawing.Point(148, 79);
            this.PB_JPEG.Name = "PB_JPEG";
            this.PB_JPEG.Size = new System.Drawing.Size(266, 239);
            this.PB_JPEG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_JPEG.TabIndex = 8;
            this.PB_JPEG.TabStop = false;
            // 
            // cJpegStreamNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SC_Main);
            this.Controls.Add(this.ribbonToolbar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "cJpegStreamNew";
            this.Size = new System.Drawing.Size(603, 469);
            this.Load += new System.EventHandler(this.JpegStream_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BM_Video)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICB_Resolution1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_Icons)).EndInit();
            this.SC_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_JPEG)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager BM_Video;
        private DevExpress.XtraBars.Bar SB_Video;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem BBI_RotateLeft;
        private DevExpress.XtraBars.BarButtonItem BBI_RotateRight;
        private DevExpress.XtraBars.BarStaticItem BSI_ImageSize;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonToolbar;
        private DevExpress.XtraBars.Ribbon.RibbonPage R_Video;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_VideoParameters;
        private DevExpress.XtraBars.BarButtonItem BT_RotateLeft;
        private DevExpress.XtraBars.BarButtonItem BT_RottateRight;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_VideoOrientation;
        private DevExpress.XtraBars.BarEditItem BEI_Resolution1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RICB_Resolution1;
        private DevExpress.XtraBars.BarCheckItem BCI_FitToWindow;
        private DevExpress.XtraBars.BarCheckItem BCI_200Percent;
        private DevExpress.XtraBars.BarCheckItem BCI_100Percent;
        private DevExpress.XtraBars.BarCheckItem BCI_50Percent;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_ViewSize;
        private DevExpress.XtraEditors.XtraScrollableControl SC_Main;
        private DevExpress.XtraEditors.LabelControl LC_Text;
        private System.Windows.Forms.PictureBox PB_JPEG;
        private DevExpress.Utils.ImageCollection IC_Icons;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_JTW2;
        private DevExpress.XtraBars.BarButtonItem BBI_JTW2;
    }
}
