namespace CybeRa.Components.VideoPlayer
{
    partial class UVideoPlayer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container ();
            this.ribbonToolbar = new DevExpress.XtraBars.Ribbon.RibbonControl ();
            this.BT_Play = new DevExpress.XtraBars.BarButtonItem ();
            this.BT_Pause = new DevExpress.XtraBars.BarButtonItem ();
            this.BT_Stop = new DevExpress.XtraBars.BarButtonItem ();
            this.L_Time = new DevExpress.XtraBars.BarStaticItem ();
            this.BEI_Speed = new DevExpress.XtraBars.BarEditItem ();
            this.TB_Speed = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar ();
            this.BBI_SnapShot = new DevExpress.XtraBars.BarButtonItem ();
            this.BEI_PositionZ = new DevExpress.XtraBars.BarEditItem ();
            this.ZTB_Position = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar ();
            this.RP_Video = new DevExpress.XtraBars.Ribbon.RibbonPage ();
            this.RPG_VideoControlPanel = new DevExpress.XtraBars.Ribbon.RibbonPageGroup ();
            this.RPG_VideoTime = new DevExpress.XtraBars.Ribbon.RibbonPageGroup ();
            this.RPG_Position = new DevExpress.XtraBars.Ribbon.RibbonPageGroup ();
            this.RPG_Speed = new DevExpress.XtraBars.Ribbon.RibbonPageGroup ();
            this.TB_TrackPosition = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar ();
            this.P_Screen = new DevExpress.XtraEditors.PanelControl ();
            this.PC_FileInfo = new DevExpress.XtraEditors.PanelControl ();
            this.LC_FileName = new DevExpress.XtraEditors.LabelControl ();
            this.videoTimer = new System.Windows.Forms.Timer (this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage ();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup ();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup ();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup ();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Speed)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.ZTB_Position)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.TB_TrackPosition)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.P_Screen)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this.PC_FileInfo)).BeginInit ();
            this.PC_FileInfo.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // ribbonToolbar
            // 
            this.ribbonToolbar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ribbonToolbar.ApplicationButtonKeyTip = "";
            this.ribbonToolbar.ApplicationIcon = null;
            this.ribbonToolbar.Categories.AddRange (new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory ("Folder", new System.Guid ("35ab20f0-5fbe-43b5-928d-b80dc67c069d")),
            new DevExpress.XtraBars.BarManagerCategory ("Message", new System.Guid ("b43a67d0-5c16-4815-a4e3-a9b28cc3f42c"))});
            this.ribbonToolbar.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonToolbar.Items.AddRange (new DevExpress.XtraBars.BarItem[] {
            this.BT_Play,
            this.BT_Pause,
            this.BT_Stop,
            this.L_Time,
            this.BEI_Speed,
            this.BBI_SnapShot,
            this.BEI_PositionZ});
            this.ribbonToolbar.Location = new System.Drawing.Point (87, 381);
            this.ribbonToolbar.MaxItemId = 32;
            this.ribbonToolbar.Name = "ribbonToolbar";
            this.ribbonToolbar.Pages.AddRange (new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.RP_Video});
            this.ribbonToolbar.RepositoryItems.AddRange (new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.TB_TrackPosition,
            this.TB_Speed,
            this.ZTB_Position});
            this.ribbonToolbar.SelectedPage = this.RP_Video;
            this.ribbonToolbar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonToolbar.ShowToolbarCustomizeItem = false;
            this.ribbonToolbar.Size = new System.Drawing.Size (624, 95);
            this.ribbonToolbar.Toolbar.ShowCustomizeItem = false;
            this.ribbonToolbar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // BT_Play
            // 
            this.BT_Play.Caption = "Play";
            this.BT_Play.Id = 22;
            this.BT_Play.LargeGlyph = global::CybeRa.Components.Properties.Resources.media_playback_start;
            this.BT_Play.Name = "BT_Play";
            this.BT_Play.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.BT_Play_ItemClick);
            // 
            // BT_Pause
            // 
            this.BT_Pause.Caption = "Pause";
            this.BT_Pause.Id = 23;
            this.BT_Pause.LargeGlyph = global::CybeRa.Components.Properties.Resources.media_playback_pause;
            this.BT_Pause.Name = "BT_Pause";
            this.BT_Pause.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.BT_Pause_ItemClick);
            // 
            // BT_Stop
            // 
            this.BT_Stop.Caption = "Stop";
            this.BT_Stop.Id = 24;
            this.BT_Stop.LargeGlyph = global::CybeRa.Components.Properties.Resources.media_playback_stop;
            this.BT_Stop.Name = "BT_Stop";
            this.BT_Stop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.BT_Stop_ItemClick);
            // 
            // L_Time
            // 
            this.L_Time.Caption = "00:00:00 / 00:00:00";
            this.L_Time.Id = 25;
            this.L_Time.Name = "L_Time";
            this.L_Time.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // BEI_Speed
            // 
            this.BEI_Speed.Edit = this.TB_Speed;
            this.BEI_Speed.Id = 29;
            this.BEI_Speed.Name = "BEI_Speed";
            this.BEI_Speed.Width = 100;
            // 
            // TB_Speed
            // 
            this.TB_Speed.Maximum = 20;
            this.TB_Speed.Minimum = 1;
            this.TB_Speed.Name = "TB_Speed";
            // 
            // BBI_SnapShot
            // 
            this.BBI_SnapShot.Caption = "Snap";
            this.BBI_SnapShot.Id = 30;
            this.BBI_SnapShot.Name = "BBI_SnapShot";
            this.BBI_SnapShot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler (this.BBI_SnapShot_ItemClick);
            // 
            // BEI_PositionZ
            // 
            this.BEI_PositionZ.Edit = this.ZTB_Position;
            this.BEI_PositionZ.Id = 31;
            this.BEI_PositionZ.Name = "BEI_PositionZ";
            this.BEI_PositionZ.Width = 200;
            // 
            // ZTB_Position
            // 
            this.ZTB_Position.Name = "ZTB_Position";
            this.ZTB_Position.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // RP_Video
            // 
            this.RP_Video.Groups.AddRange (new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.RPG_VideoControlPanel,
            this.RPG_VideoTime,
            this.RPG_Position,
            this.RPG_Speed});
            this.RP_Video.KeyTip = "";
            this.RP_Video.Name = "RP_Video";
            this.RP_Video.Text = "RP_Video";
            // 
            // RPG_VideoControlPanel
            // 
            this.RPG_VideoControlPanel.ItemLinks.Add (this.BT_Play);
            this.RPG_VideoControlPanel.ItemLinks.Add (this.BT_Pause);
            this.RPG_VideoControlPanel.ItemLinks.Add (this.BT_Stop);
            this.RPG_VideoControlPanel.ItemLinks.Add (this.BBI_SnapShot);
            this.RPG_VideoControlPanel.KeyTip = "";
            this.RPG_VideoControlPanel.Name = "RPG_VideoControlPanel";
            this.RPG_VideoControlPanel.ShowCaptionButton = false;
            this.RPG_VideoControlPanel.Text = "Control";
            // 
            // RPG_VideoTime
            // 
            this.RPG_VideoTime.ItemLinks.Add (this.L_Time);
            this.RPG_VideoTime.KeyTip = "";
            this.RPG_VideoTime.Name = "RPG_VideoTime";
            this.RPG_VideoTime.ShowCaptionButton = false;
            this.RPG_VideoTime.Text = "Time";
            // 
            // RPG_Position
            // 
            this.RPG_Position.ItemLinks.Add (this.BEI_PositionZ);
            this.RPG_Position.KeyTip = "";
            this.RPG_Position.Name = "RPG_Position";
            this.RPG_Position.ShowCaptionButton = false;
            this.RPG_Position.Text = "Position";
            // 
            // RPG_Speed
            // 
            this.RPG_Speed.AllowMinimize = false;
            this.RPG_Speed.AllowTextClipping = false;
            this.RPG_Speed.ItemLinks.Add (this.BEI_Speed);
            this.RPG_Speed.KeyTip = "";
            this.RPG_Speed.Name = "RPG_Speed";
            this.RPG_Speed.ShowCaptionButton = false;
            this.RPG_Speed.Text = "Playback speed";
            // 
            // TB_TrackPosition
            // 
            this.TB_TrackPosition.DisplayFormat.FormatString = "d";
            this.TB_TrackPosition.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.TB_TrackPosition.Name = "TB_TrackPosition";
            // 
            // P_Screen
            // 
            this.P_Screen.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.P_Screen.Appearance.Options.UseBackColor = true;
            this.P_Screen.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.P_Screen.Location = new System.Drawing.Point (3, 30);
            this.P_Screen.Name = "P_Screen";
            this.P_Screen.Size = new System.Drawing.Size (789, 345);
            this.P_Screen.TabIndex = 7;
            // 
            // PC_FileInfo
            // 
            this.PC_FileInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PC_FileInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.PC_FileInfo.Controls.Add (this.LC_FileName);
            this.PC_FileInfo.Location = new System.Drawing.Point (165, 0);
            this.PC_FileInfo.Name = "PC_FileInfo";
            this.PC_FileInfo.Size = new System.Drawing.Size (466, 24);
            this.PC_FileInfo.TabIndex = 9;
            // 
            // LC_FileName
            // 
            this.LC_FileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.LC_FileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LC_FileName.Location = new System.Drawing.Point (2, 2);
            this.LC_FileName.Name = "LC_FileName";
            this.LC_FileName.Padding = new System.Windows.Forms.Padding (5, 0, 0, 0);
            this.LC_FileName.Size = new System.Drawing.Size (462, 20);
            this.LC_FileName.TabIndex = 2;
            this.LC_FileName.Text = "LC_FileName";
            // 
            // videoTimer
            // 
            this.videoTimer.Tick += new System.EventHandler (this.videoTimer_Tick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.KeyTip = "";
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ConvertedFromBarManager";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.KeyTip = "";
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Tools";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.KeyTip = "";
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            this.ribbonPageGroup2.Text = "Position";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.KeyTip = "";
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            this.ribbonPageGroup3.Text = "Position";
            // 
            // UVideoPlayer
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add (this.PC_FileInfo);
            this.Controls.Add (this.P_Screen);
            this.Controls.Add (this.ribbonToolbar);
            this.Name = "UVideoPlayer";
            this.Size = new System.Drawing.Size (795, 479);
            this.Resize += new System.EventHandler (this.UVideoPlayer_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.TB_Speed)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.ZTB_Position)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.TB_TrackPosition)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.P_Screen)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this.PC_FileInfo)).EndInit ();
            this.PC_FileInfo.ResumeLayout (false);
            this.ResumeLayout (false);

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonToolbar;
        private DevExpress.XtraBars.BarButtonItem BT_Play;
        private DevExpress.XtraBars.BarButtonItem BT_Pause;
        private DevExpress.XtraBars.BarButtonItem BT_Stop;
        private DevExpress.XtraBars.Ribbon.RibbonPage RP_Video;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_VideoControlPanel;
        private DevExpress.XtraBars.BarStaticItem L_Time;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar TB_TrackPosition;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_VideoTime;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_Position;
        private DevExpress.XtraEditors.PanelControl P_Screen;
        private System.Windows.Forms.Timer videoTimer;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.PanelControl PC_FileInfo;
        private DevExpress.XtraEditors.LabelControl LC_FileName;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarEditItem BEI_Speed;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar TB_Speed;
        private DevExpress.XtraBars.BarButtonItem BBI_SnapShot;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_Speed;
        private DevExpress.XtraBars.BarEditItem BEI_PositionZ;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar ZTB_Position;
    }
}
