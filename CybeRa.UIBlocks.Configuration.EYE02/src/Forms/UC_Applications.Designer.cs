namespace CybeRa.UIBlocks.Configuration.EYE02.Forms {
   partial class UC_Applications {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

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
      private void InitializeComponent()
      {
          this.SC_Apps = new DevExpress.XtraEditors.XtraScrollableControl();
          this.splitContainer1 = new System.Windows.Forms.SplitContainer();
          this.APP_Timers = new UC_Application();
          this.APP_AccessBackup = new UC_Application();
          this.APP_Messenger = new UC_Application();
          this.APP_WEBCamera = new UC_Application();
          this.APP_FlexiLimit = new UC_Application();
          this.APP_Watchdog = new UC_Application();
          this.APP_LiveStreaming = new UC_Application();
          this.APP_PictureLink = new UC_Application();
          this.panel2 = new System.Windows.Forms.Panel();
          this.SB_CybeRaCOM = new DevExpress.XtraEditors.SimpleButton();
          this.SB_ReadMore = new DevExpress.XtraEditors.SimpleButton();
          this.LC_ApplicationsInfo = new DevExpress.XtraEditors.LabelControl();
          this.LC_Applications = new DevExpress.XtraEditors.LabelControl();
          this.LC_ApplicationsSubHeader = new DevExpress.XtraEditors.LabelControl();
          this.SC_Apps.SuspendLayout();
          this.splitContainer1.Panel1.SuspendLayout();
          this.splitContainer1.Panel2.SuspendLayout();
          this.splitContainer1.SuspendLayout();
          this.panel2.SuspendLayout();
          this.SuspendLayout();
          // 
          // SC_Apps
          // 
          this.SC_Apps.Controls.Add(this.splitContainer1);
          this.SC_Apps.Controls.Add(this.panel2);
          this.SC_Apps.Dock = System.Windows.Forms.DockStyle.Fill;
          this.SC_Apps.Location = new System.Drawing.Point(0, 0);
          this.SC_Apps.Name = "SC_Apps";
          this.SC_Apps.Size = new System.Drawing.Size(1050, 704);
          this.SC_Apps.TabIndex = 1;
          // 
          // splitContainer1
          // 
          this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
          this.splitContainer1.Location = new System.Drawing.Point(0, 163);
          this.splitContainer1.Name = "splitContainer1";
          // 
          // splitContainer1.Panel1
          // 
          this.splitContainer1.Panel1.Controls.Add(this.APP_Timers);
          this.splitContainer1.Panel1.Controls.Add(this.APP_AccessBackup);
          this.splitContainer1.Panel1.Controls.Add(this.APP_Messenger);
          this.splitContainer1.Panel1.Controls.Add(this.APP_WEBCamera);
          // 
          // splitContainer1.Panel2
          // 
          this.splitContainer1.Panel2.Controls.Add(this.APP_FlexiLimit);
          this.splitContainer1.Panel2.Controls.Add(this.APP_Watchdog);
          this.splitContainer1.Panel2.Controls.Add(this.APP_LiveStreaming);
          this.splitContainer1.Panel2.Controls.Add(this.APP_PictureLink);
          this.splitContainer1.Size = new System.Drawing.Size(1050, 541);
          this.splitContainer1.SplitterDistance = 507;
          this.splitContainer1.SplitterWidth = 1;
          this.splitContainer1.TabIndex = 8;
          // 
          // APP_Timers
          // 
          this.APP_Timers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.APP_Timers.Location = new System.Drawing.Point(3, 369);
          this.APP_Timers.Name = "APP_Timers";
          this.APP_Timers.Size = new System.Drawing.Size(502, 116);
          this.APP_Timers.TabIndex = 8;
          // 
          // APP_AccessBackup
          // 
          this.APP_AccessBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.APP_AccessBackup.Location = new System.Drawing.Point(3, 3);
          this.APP_AccessBackup.Name = "APP_AccessBackup";
          this.APP_AccessBackup.Size = new System.Drawing.Size(502, 116);
          this.APP_AccessBackup.TabIndex = 3;
          // 
          // APP_Messenger
          // 
          this.APP_Messenger.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.APP_Messenger.Location = new System.Drawing.Point(3, 247);
          this.APP_Messenger.Name = "APP_Messenger";
          this.APP_Messenger.Size = new System.Drawing.Size(502, 116);
          this.APP_Messenger.TabIndex = 5;
          // 
          // APP_WEBCamera
          // 
          this.APP_WEBCamera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.APP_WEBCamera.Location = new System.Drawing.Point(3, 125);
          this.APP_WEBCamera.Name = "APP_WEBCamera";
          this.APP_WEBCamera.Size = new System.Drawing.Size(502, 116);
          this.APP_WEBCamera.TabIndex = 7;
          // 
          // APP_FlexiLimit
          // 
          this.APP_FlexiLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.APP_FlexiLimit.Location = new System.Drawing.Point(3, 369);
          this.APP_FlexiLimit.Name = "APP_FlexiLimit";
          this.APP_FlexiLimit.Size = new System.Drawing.Size(536, 116);
          this.APP_FlexiLimit.TabIndex = 8;
          // 
          // APP_Watchdog
          // 
          this.APP_Watchdog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.APP_Watchdog.Location = new System.Drawing.Point(3, 125);
          this.APP_Watchdog.Name = "APP_Watchdog";
          this.APP_Watchdog.Size = new System.Drawing.Size(536, 116);
          this.APP_Watchdog.TabIndex = 7;
          // 
          // APP_LiveStreaming
          // 
          this.APP_LiveStreaming.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.APP_LiveStreaming.Location = new System.Drawing.Point(3, 3);
          this.APP_LiveStreaming.Name = "APP_LiveStreaming";
          this.APP_LiveStreaming.Size = new System.Drawing.Size(536, 116);
          this.APP_LiveStreaming.TabIndex = 4;
          // 
          // APP_PictureLink
          // 
          this.APP_PictureLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.APP_PictureLink.Location = new System.Drawing.Point(3, 247);
          this.APP_PictureLink.Name = "APP_PictureLink";
          this.APP_PictureLink.Size = new System.Drawing.Size(536, 116);
          this.APP_PictureLink.TabIndex = 6;
          // 
          // panel2
          // 
          this.panel2.Controls.Add(this.SB_CybeRaCOM);
          this.panel2.Controls.Add(this.SB_ReadMore);
          this.panel2.Controls.Add(this.LC_ApplicationsInfo);
          this.panel2.Controls.Add(this.LC_Applications);
          this.panel2.Controls.Add(this.LC_ApplicationsSubHeader);
          this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
          this.panel2.Location = new System.Drawing.Point(0, 0);
          this.panel2.Name = "panel2";
          this.panel2.Size = new System.Drawing.Size(1050, 163);
          this.panel2.TabIndex = 9;
          // 
          // SB_CybeRaCOM
          // 
          this.SB_CybeRaCOM.Location = new System.Drawing.Point(613, 20);
          this.SB_CybeRaCOM.Name = "SB_CybeRaCOM";
          this.SB_CybeRaCOM.Size = new System.Drawing.Size(219, 56);
          this.SB_CybeRaCOM.TabIndex = 5;
          this.SB_CybeRaCOM.Text = "SB_CybeRaCOM";
          this.SB_CybeRaCOM.Click += new System.EventHandler(this.SB_CybeRaCOM_Click);
          // 
          // SB_ReadMore
          // 
          this.SB_ReadMore.Location = new System.Drawing.Point(613, 82);
          this.SB_ReadMore.Name = "SB_ReadMore";
          this.SB_ReadMore.Size = new System.Drawing.Size(219, 56);
          this.SB_ReadMore.TabIndex = 4;
          this.SB_ReadMore.Text = "SB_ReadMore";
          this.SB_ReadMore.Click += new System.EventHandler(this.SB_ReadMore_Click);
          // 
          // LC_ApplicationsInfo
          // 
          this.LC_ApplicationsInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
          this.LC_ApplicationsInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
          this.LC_ApplicationsInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
          this.LC_ApplicationsInfo.Location = new System.Drawing.Point(15, 82);
          this.LC_ApplicationsInfo.Name = "LC_ApplicationsInfo";
          this.LC_ApplicationsInfo.Size = new System.Drawing.Size(574, 75);
          this.LC_ApplicationsInfo.TabIndex = 2;
          this.LC_ApplicationsInfo.Text = "LC_ApplicationsInfo";
          // 
          // LC_Applications
          // 
          this.LC_Applications.Appearance.Font = new System.Drawing.Font("Tahoma", 24F);
          this.LC_Applications.Location = new System.Drawing.Point(13, 8);
          this.LC_Applications.Name = "LC_Applications";
          this.LC_Applications.Size = new System.Drawing.Size(220, 39);
          this.LC_Applications.TabIndex = 0;
          this.LC_Applications.Text = "LC_Applications";
          // 
          // LC_ApplicationsSubHeader
          // 
          this.LC_ApplicationsSubHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
          this.LC_ApplicationsSubHeader.Location = new System.Drawing.Point(13, 50);
          this.LC_ApplicationsSubHeader.Name = "LC_ApplicationsSubHeader";
          this.LC_ApplicationsSubHeader.Size = new System.Drawing.Size(223, 23);
          this.LC_ApplicationsSubHeader.TabIndex = 1;
          this.LC_ApplicationsSubHeader.Text = "LC_ApplicationsSubHeader";
          // 
          // UC_Applications
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.SC_Apps);
          this.Name = "UC_Applications";
          this.Size = new System.Drawing.Size(1050, 704);
          this.SC_Apps.ResumeLayout(false);
          this.splitContainer1.Panel1.ResumeLayout(false);
          this.splitContainer1.Panel2.ResumeLayout(false);
          this.splitContainer1.ResumeLayout(false);
          this.panel2.ResumeLayout(false);
          this.panel2.PerformLayout();
          this.ResumeLayout(false);

      }
      #endregion

      private DevExpress.XtraEditors.XtraScrollableControl SC_Apps;
      private System.Windows.Forms.SplitContainer splitContainer1;
      private UC_Application APP_Timers;
      private UC_Application APP_AccessBackup;
      private UC_Application APP_Messenger;
      private UC_Application APP_WEBCamera;
      private UC_Application APP_FlexiLimit;
      private UC_Application APP_Watchdog;
      private UC_Application APP_LiveStreaming;
      private UC_Application APP_PictureLink;
      private System.Windows.Forms.Panel panel2;
      private DevExpress.XtraEditors.SimpleButton SB_CybeRaCOM;
      private DevExpress.XtraEditors.SimpleButton SB_ReadMore;
      private DevExpress.XtraEditors.LabelControl LC_ApplicationsInfo;
      private DevExpress.XtraEditors.LabelControl LC_Applications;
      private DevExpress.XtraEditors.LabelControl LC_ApplicationsSubHeader;
      private TextManager.iTextManager textManager;
   }
}
