namespace CybeRa.Forms
{
    partial class FUpdateAvailable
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FUpdateAvailable));
            this.L_UpdateInfo = new DevExpress.XtraEditors.LabelControl();
            this.SB_Close = new DevExpress.XtraEditors.SimpleButton();
            this.PB_DownloadProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.PC_Downloading = new DevExpress.XtraEditors.PanelControl();
            this.MPB_ConnectingServer = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.LC_Downloading = new DevExpress.XtraEditors.LabelControl();
            this.SB_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.PC_Buttons = new DevExpress.XtraEditors.PanelControl();
            this.CE_DoNotAskAgain = new DevExpress.XtraEditors.CheckEdit();
            this.CE_NotThisVersion = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.LL_ReleaseNotesDownloadLink = new System.Windows.Forms.LinkLabel();
            this.LL_DownloadLink = new System.Windows.Forms.LinkLabel();
            this.L_UpdateHeader = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.SB_Update = new DevExpress.XtraEditors.SimpleButton();
            this.P_Warning = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.PB_DownloadProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Downloading)).BeginInit();
            this.PC_Downloading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MPB_ConnectingServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Buttons)).BeginInit();
            this.PC_Buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_DoNotAskAgain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_NotThisVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // L_UpdateInfo
            // 
            this.L_UpdateInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_UpdateInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.L_UpdateInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.L_UpdateInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.L_UpdateInfo.Location = new System.Drawing.Point(46, 105);
            this.L_UpdateInfo.Name = "L_UpdateInfo";
            this.L_UpdateInfo.Size = new System.Drawing.Size(422, 55);
            this.L_UpdateInfo.TabIndex = 2;
            this.L_UpdateInfo.Text = "L_NewVersion";
            // 
            // SB_Close
            // 
            this.SB_Close.Location = new System.Drawing.Point(221, 63);
            this.SB_Close.Name = "SB_Close";
            this.SB_Close.Size = new System.Drawing.Size(142, 23);
            this.SB_Close.TabIndex = 2;
            this.SB_Close.Text = "SB_Close";
            this.SB_Close.Click += new System.EventHandler(this.SB_Close_Click);
            // 
            // PB_DownloadProgress
            // 
            this.PB_DownloadProgress.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.PB_DownloadProgress.Location = new System.Drawing.Point(79, 41);
            this.PB_DownloadProgress.Name = "PB_DownloadProgress";
            this.PB_DownloadProgress.Properties.DisplayFormat.FormatString = "{0}% downloaded";
            this.PB_DownloadProgress.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.PB_DownloadProgress.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Image;
            this.PB_DownloadProgress.Properties.NullText = "sfafs";
            this.PB_DownloadProgress.Properties.PercentView = false;
            this.PB_DownloadProgress.Properties.ShowTitle = true;
            this.PB_DownloadProgress.Size = new System.Drawing.Size(441, 18);
            this.PB_DownloadProgress.TabIndex = 7;
            // 
            // PC_Downloading
            // 
            this.PC_Downloading.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Downloading.Controls.Add(this.MPB_ConnectingServer);
            this.PC_Downloading.Controls.Add(this.LC_Downloading);
            this.PC_Downloading.Controls.Add(this.SB_Cancel);
            this.PC_Downloading.Controls.Add(this.PB_DownloadProgress);
            this.PC_Downloading.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PC_Downloading.Location = new System.Drawing.Point(0, 211);
            this.PC_Downloading.Name = "PC_Downloading";
            this.PC_Downloading.Size = new System.Drawing.Size(599, 97);
            this.PC_Downloading.TabIndex = 8;
            // 
            // MPB_ConnectingServer
            // 
            this.MPB_ConnectingServer.EditValue = "";
            this.MPB_ConnectingServer.Location = new System.Drawing.Point(79, 41);
            this.MPB_ConnectingServer.Name = "MPB_ConnectingServer";
            this.MPB_ConnectingServer.Size = new System.Drawing.Size(440, 18);
            this.MPB_ConnectingServer.TabIndex = 11;
            // 
            // LC_Downloading
            // 
            this.LC_Downloading.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.LC_Downloading.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LC_Downloading.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_Downloading.Location = new System.Drawing.Point(79, 12);
            this.LC_Downloading.Name = "LC_Downloading";
            this.LC_Downloading.Size = new System.Drawing.Size(440, 20);
            this.LC_Downloading.TabIndex = 10;
            this.LC_Downloading.Text = "LC_Downloading";
            // 
            // SB_Cancel
            // 
            this.SB_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.SB_Cancel.Location = new System.Drawing.Point(248, 63);
            this.SB_Cancel.Name = "SB_Cancel";
            this.SB_Cancel.Size = new System.Drawing.Size(92, 20);
            this.SB_Cancel.TabIndex = 9;
            this.SB_Cancel.Text = "SB_Cancel";
            this.SB_Cancel.Click += new System.EventHandler(this.SB_Cancel_Click);
            // 
            // PC_Buttons
            // 
            this.PC_Buttons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PC_Buttons.Controls.Add(this.CE_DoNotAskAgain);
            this.PC_Buttons.Controls.Add(this.CE_NotThisVersion);
            this.PC_Buttons.Controls.Add(this.SB_Close);
            this.PC_Buttons.Controls.Add(this.SB_Update);
            this.PC_Buttons.Location = new System.Drawing.Point(0, 211);
            this.PC_Buttons.Name = "PC_Buttons";
            this.PC_Buttons.Size = new System.Drawing.Size(478, 94);
            this.PC_Buttons.TabIndex = 9;
            // 
            // CE_DoNotAskAgain
            // 
            this.CE_DoNotAskAgain.Location = new System.Drawing.Point(219, 34);
            this.CE_DoNotAskAgain.Name = "CE_DoNotAskAgain";
            this.CE_DoNotAskAgain.Properties.Caption = "CE_DoNotAskAgain";
            this.CE_DoNotAskAgain.Size = new System.Drawing.Size(257, 19);
            this.CE_DoNotAskAgain.TabIndex = 4;
            // 
            // CE_NotThisVersion
            // 
            this.CE_NotThisVersion.Location = new System.Drawing.Point(219, 7);
            this.CE_NotThisVersion.Name = "CE_NotThisVersion";
            this.CE_NotThisVersion.Properties.Caption = "CE_NotThisVersion";
            this.CE_NotThisVersion.Size = new System.Drawing.Size(257, 19);
            this.CE_NotThisVersion.TabIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.P_Warning);
            this.panelControl1.Controls.Add(this.LL_ReleaseNotesDownloadLink);
            this.panelControl1.Controls.Add(this.LL_DownloadLink);
            this.panelControl1.Controls.Add(this.pictureEdit1);
            this.panelControl1.Controls.Add(this.L_UpdateHeader);
            this.panelControl1.Controls.Add(this.L_UpdateInfo);
            this.panelControl1.Controls.Add(this.PC_Buttons);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(599, 211);
            this.panelControl1.TabIndex = 10;
            // 
            // LL_ReleaseNotesDownloadLink
            // 
            this.LL_ReleaseNotesDownloadLink.AutoSize = true;
            this.LL_ReleaseNotesDownloadLink.BackColor = System.Drawing.Color.Transparent;
            this.LL_ReleaseNotesDownloadLink.Location = new System.Drawing.Point(43, 190);
            this.LL_ReleaseNotesDownloadLink.Name = "LL_ReleaseNotesDownloadLink";
            this.LL_ReleaseNotesDownloadLink.Size = new System.Drawing.Size(154, 13);
            this.LL_ReleaseNotesDownloadLink.TabIndex = 13;
            this.LL_ReleaseNotesDownloadLink.TabStop = true;
            this.LL_ReleaseNotesDownloadLink.Text = "LL_ReleaseNotesDownloadLink";
            this.LL_ReleaseNotesDownloadLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LL_ReleaseNotesDownloadLink_LinkClicked);
            // 
            // LL_DownloadLink
            // 
            this.LL_DownloadLink.AutoSize = true;
            this.LL_DownloadLink.BackColor = System.Drawing.Color.Transparent;
            this.LL_DownloadLink.Location = new System.Drawing.Point(43, 166);
            this.LL_DownloadLink.Name = "LL_DownloadLink";
            this.LL_DownloadLink.Size = new System.Drawing.Size(88, 13);
            this.LL_DownloadLink.TabIndex = 12;
            this.LL_DownloadLink.TabStop = true;
            this.LL_DownloadLink.Text = "LL_DownloadLink";
            this.LL_DownloadLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LL_DownloadLink_LinkClicked);
            // 
            // L_UpdateHeader
            // 
            this.L_UpdateHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_UpdateHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_UpdateHeader.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
            this.L_UpdateHeader.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.L_UpdateHeader.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.L_UpdateHeader.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.L_UpdateHeader.Location = new System.Drawing.Point(46, 2);
            this.L_UpdateHeader.Name = "L_UpdateHeader";
            this.L_UpdateHeader.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.L_UpdateHeader.Size = new System.Drawing.Size(541, 97);
            this.L_UpdateHeader.TabIndex = 10;
            this.L_UpdateHeader.Text = "L_UpdateHeader";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::CybeRa.Properties.Resources.system_software_update;
            this.pictureEdit1.Location = new System.Drawing.Point(5, 5);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(36, 33);
            this.pictureEdit1.TabIndex = 11;
            // 
            // SB_Update
            // 
            this.SB_Update.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.SB_Update.Appearance.Options.UseFont = true;
            this.SB_Update.Image = global::CybeRa.Properties.Resources.system_installer;
            this.SB_Update.Location = new System.Drawing.Point(5, 5);
            this.SB_Update.Name = "SB_Update";
            this.SB_Update.Size = new System.Drawing.Size(208, 81);
            this.SB_Update.TabIndex = 1;
            this.SB_Update.Text = "SB_Update";
            this.SB_Update.Click += new System.EventHandler(this.SB_Update_Click);
            // 
            // P_Warning
            // 
            this.P_Warning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.P_Warning.BackgroundImage = global::CybeRa.Properties.Resources.warning;
            this.P_Warning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.P_Warning.Location = new System.Drawing.Point(474, 105);
            this.P_Warning.Name = "P_Warning";
            this.P_Warning.Size = new System.Drawing.Size(113, 100);
            this.P_Warning.TabIndex = 14;
            // 
            // FUpdateAvailable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 308);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.PC_Downloading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FUpdateAvailable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FUpdateAvailable";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FUpdateAvailable_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PB_DownloadProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Downloading)).EndInit();
            this.PC_Downloading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MPB_ConnectingServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PC_Buttons)).EndInit();
            this.PC_Buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CE_DoNotAskAgain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_NotThisVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl L_UpdateInfo;
        private DevExpress.XtraEditors.SimpleButton SB_Close;
        private DevExpress.XtraEditors.SimpleButton SB_Update;
        private DevExpress.XtraEditors.ProgressBarControl PB_DownloadProgress;
        private DevExpress.XtraEditors.PanelControl PC_Downloading;
        private DevExpress.XtraEditors.SimpleButton SB_Cancel;
        private DevExpress.XtraEditors.PanelControl PC_Buttons;
        private DevExpress.XtraEditors.LabelControl LC_Downloading;
        private DevExpress.XtraEditors.CheckEdit CE_DoNotAskAgain;
        private DevExpress.XtraEditors.CheckEdit CE_NotThisVersion;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl L_UpdateHeader;
        private DevExpress.XtraEditors.MarqueeProgressBarControl MPB_ConnectingServer;
        private System.Windows.Forms.LinkLabel LL_DownloadLink;
        private System.Windows.Forms.LinkLabel LL_ReleaseNotesDownloadLink;
        private System.Windows.Forms.Panel P_Warning;
    }
}
