namespace CybeRa
{
    partial class FAbout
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FAbout));
            this.L_Version = new System.Windows.Forms.Label();
            this.L_CompanyT = new System.Windows.Forms.Label();
            this.L_Company = new System.Windows.Forms.Label();
            this.L_WWWT = new System.Windows.Forms.Label();
            this.L_Title = new System.Windows.Forms.Label();
            this.PB_Logo = new System.Windows.Forms.PictureBox();
            this.L_ComponentsT = new System.Windows.Forms.Label();
            this.LL_WWW = new System.Windows.Forms.LinkLabel();
            this.BT_ClipBoard = new DevExpress.XtraEditors.SimpleButton();
            this.BT_Close = new DevExpress.XtraEditors.SimpleButton();
            this.GV_Components = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GC_Components = new DevExpress.XtraGrid.GridControl();
            this.GC_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GC_Version = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PC_Details = new DevExpress.XtraEditors.PanelControl();
            this.L_FullVersion = new System.Windows.Forms.Label();
            this.L_FullVersionT = new System.Windows.Forms.Label();
            this.SB_Details = new DevExpress.XtraEditors.SimpleButton();
            this.PB_Tools = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_Components)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Components)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Details)).BeginInit();
            this.PC_Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Tools)).BeginInit();
            this.SuspendLayout();
            // 
            // L_Version
            // 
            this.L_Version.AutoSize = true;
            this.L_Version.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
            this.L_Version.Location = new System.Drawing.Point(139, 2);
            this.L_Version.Name = "L_Version";
            this.L_Version.Size = new System.Drawing.Size(204, 48);
            this.L_Version.TabIndex = 4;
            this.L_Version.Text = "[version]";
            this.L_Version.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // L_CompanyT
            // 
            this.L_CompanyT.AutoSize = true;
            this.L_CompanyT.Location = new System.Drawing.Point(13, 56);
            this.L_CompanyT.Name = "L_CompanyT";
            this.L_CompanyT.Size = new System.Drawing.Size(56, 13);
            this.L_CompanyT.TabIndex = 5;
            this.L_CompanyT.Text = "Company:";
            // 
            // L_Company
            // 
            this.L_Company.AutoSize = true;
            this.L_Company.Location = new System.Drawing.Point(99, 56);
            this.L_Company.Name = "L_Company";
            this.L_Company.Size = new System.Drawing.Size(58, 13);
            this.L_Company.TabIndex = 6;
            this.L_Company.Text = "[company]";
            // 
            // L_WWWT
            // 
            this.L_WWWT.AutoSize = true;
            this.L_WWWT.Location = new System.Drawing.Point(14, 75);
            this.L_WWWT.Name = "L_WWWT";
            this.L_WWWT.Size = new System.Drawing.Size(41, 13);
            this.L_WWWT.TabIndex = 7;
            this.L_WWWT.Text = "WWW:";
            // 
            // L_Title
            // 
            this.L_Title.AutoSize = true;
            this.L_Title.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
            this.L_Title.ForeColor = System.Drawing.Color.FromArgb(122, 193, 66);
            this.L_Title.Location = new System.Drawing.Point(6, 2);
            this.L_Title.Name = "L_Title";
            this.L_Title.Size = new System.Drawing.Size(138, 48);
            this.L_Title.TabIndex = 8;
            this.L_Title.Text = "[title]";
            this.L_Title.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PB_Logo
            // 
            this.PB_Logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PB_Logo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PB_Logo.BackgroundImage")));
            this.PB_Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PB_Logo.InitialImage = null;
            this.PB_Logo.Location = new System.Drawing.Point(12, 359);
            this.PB_Logo.Name = "PB_Logo";
            this.PB_Logo.Size = new System.Drawing.Size(187, 34);
            this.PB_Logo.TabIndex = 1;
            this.PB_Logo.TabStop = false;
            // 
            // L_ComponentsT
            // 
            this.L_ComponentsT.AutoSize = true;
            this.L_ComponentsT.Location = new System.Drawing.Point(4, 29);
            this.L_ComponentsT.Name = "L_ComponentsT";
            this.L_ComponentsT.Size = new System.Drawing.Size(71, 13);
            this.L_ComponentsT.TabIndex = 11;
            this.L_ComponentsT.Text = "Components:";
            // 
            // LL_WWW
            // 
            this.LL_WWW.AutoSize = true;
            this.LL_WWW.Location = new System.Drawing.Point(100, 75);
            this.LL_WWW.Name = "LL_WWW";
            this.LL_WWW.Size = new System.Drawing.Size(39, 13);
            this.LL_WWW.TabIndex = 12;
            this.LL_WWW.TabStop = true;
            this.LL_WWW.Text = "[www]";
            this.LL_WWW.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LL_WWW_LinkClicked);
            // 
            // BT_ClipBoard
            // 
            this.BT_ClipBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_ClipBoard.Location = new System.Drawing.Point(248, 365);
            this.BT_ClipBoard.Name = "BT_ClipBoard";
            this.BT_ClipBoard.Size = new System.Drawing.Size(180, 23);
            this.BT_ClipBoard.TabIndex = 14;
            this.BT_ClipBoard.Text = "Copy to Clip-Board";
            this.BT_ClipBoard.Click += new System.EventHandler(this.BT_ClipBoard_Click);
            // 
            // BT_Close
            // 
            this.BT_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Close.Location = new System.Drawing.Point(432, 365);
            this.BT_Close.Name = "BT_Close";
            this.BT_Close.Size = new System.Drawing.Size(75, 23);
            this.BT_Close.TabIndex = 15;
            this.BT_Close.Text = "Close";
            this.BT_Close.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // GV_Components
            // 
            this.GV_Components.ActiveFilterEnabled = false;
            this.GV_Components.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.GV_Components.GridControl = this.GC_Components;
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
            this.GV_Components.OptionsView.ShowDetailButtons = false;
            this.GV_Components.OptionsView.ShowGroupPanel = false;
            this.GV_Components.OptionsView.ShowIndicator = false;
            // 
            // GC_Components
            // 
            this.GC_Components.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GC_Components.Location = new System.Drawing.Point(6, 46);
            this.GC_Components.MainView = this.GV_Components;
            this.GC_Components.Name = "GC_Components";
            this.GC_Components.Size = new System.Drawing.Size(488, 178);
            this.GC_Components.TabIndex = 19;
            this.GC_Components.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GV_Components});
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
            this.GC_Version.Caption = "Version";
            this.GC_Version.FieldName = "Version";
            this.GC_Version.Name = "GC_Version";
            this.GC_Version.OptionsFilter.AllowAutoFilter = false;
            this.GC_Version.OptionsFilter.AllowFilter = false;
            this.GC_Version.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.GC_Version.Visible = true;
            this.GC_Version.VisibleIndex = 1;
            // 
            // PC_Details
            // 
            this.PC_Details.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Details.Controls.Add(this.L_FullVersion);
            this.PC_Details.Controls.Add(this.L_FullVersionT);
            this.PC_Details.Controls.Add(this.GC_Components);
            this.PC_Details.Controls.Add(this.L_ComponentsT);
            this.PC_Details.Location = new System.Drawing.Point(9, 123);
            this.PC_Details.Name = "PC_Details";
            this.PC_Details.Size = new System.Drawing.Size(497, 224);
            this.PC_Details.TabIndex = 21;
            // 
            // L_FullVersion
            // 
            this.L_FullVersion.AutoSize = true;
            this.L_FullVersion.Location = new System.Drawing.Point(90, 8);
            this.L_FullVersion.Name = "L_FullVersion";
            this.L_FullVersion.Size = new System.Drawing.Size(50, 13);
            this.L_FullVersion.TabIndex = 22;
            this.L_FullVersion.Text = "[version]";
            // 
            // L_FullVersionT
            // 
            this.L_FullVersionT.AutoSize = true;
            this.L_FullVersionT.Location = new System.Drawing.Point(5, 8);
            this.L_FullVersionT.Name = "L_FullVersionT";
            this.L_FullVersionT.Size = new System.Drawing.Size(46, 13);
            this.L_FullVersionT.TabIndex = 20;
            this.L_FullVersionT.Text = "Version:";
            // 
            // SB_Details
            // 
            this.SB_Details.Location = new System.Drawing.Point(10, 100);
            this.SB_Details.Name = "SB_Details";
            this.SB_Details.Size = new System.Drawing.Size(147, 23);
            this.SB_Details.TabIndex = 22;
            this.SB_Details.Text = "Details";
            this.SB_Details.Click += new System.EventHandler(this.SB_Details_Click);
            // 
            // PB_Tools
            // 
            this.PB_Tools.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PB_Tools.BackgroundImage")));
            this.PB_Tools.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PB_Tools.InitialImage = null;
            this.PB_Tools.Location = new System.Drawing.Point(323, 12);
            this.PB_Tools.Name = "PB_Tools";
            this.PB_Tools.Size = new System.Drawing.Size(169, 151);
            this.PB_Tools.TabIndex = 23;
            this.PB_Tools.TabStop = false;
            // 
            // FAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BT_Close;
            this.ClientSize = new System.Drawing.Size(519, 405);
            this.Controls.Add(this.L_Version);
            this.Controls.Add(this.PB_Tools);
            this.Controls.Add(this.SB_Details);
            this.Controls.Add(this.BT_Close);
            this.Controls.Add(this.BT_ClipBoard);
            this.Controls.Add(this.LL_WWW);
            this.Controls.Add(this.PC_Details);
            this.Controls.Add(this.L_Title);
            this.Controls.Add(this.L_WWWT);
            this.Controls.Add(this.L_Company);
            this.Controls.Add(this.L_CompanyT);
            this.Controls.Add(this.PB_Logo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About CybeRa";
            this.Load += new System.EventHandler(this.FAbout_Load);
            this.Shown += new System.EventHandler(this.FAbout_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FAbout_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FAbout_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PB_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_Components)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Components)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Details)).EndInit();
            this.PC_Details.ResumeLayout(false);
            this.PC_Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_Tools)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox PB_Logo;
        private System.Windows.Forms.Label L_Version;
        private System.Windows.Forms.Label L_CompanyT;
        private System.Windows.Forms.Label L_Company;
        private System.Windows.Forms.Label L_WWWT;
        private System.Windows.Forms.Label L_Title;
        private System.Windows.Forms.Label L_ComponentsT;
        private System.Windows.Forms.LinkLabel LL_WWW;
        private DevExpress.XtraEditors.SimpleButton BT_ClipBoard;
        private DevExpress.XtraEditors.SimpleButton BT_Close;
        private DevExpress.XtraGrid.GridControl GC_Components;
        private DevExpress.XtraGrid.Views.Grid.GridView GV_Components;
        private DevExpress.XtraGrid.Columns.GridColumn GC_Name;
        private DevExpress.XtraGrid.Columns.GridColumn GC_Version;
        private DevExpress.XtraEditors.PanelControl PC_Details;
        private System.Windows.Forms.Label L_FullVersion;
        private System.Windows.Forms.Label L_FullVersionT;
        private DevExpress.XtraEditors.SimpleButton SB_Details;
        private System.Windows.Forms.PictureBox PB_Tools;
    }
}
