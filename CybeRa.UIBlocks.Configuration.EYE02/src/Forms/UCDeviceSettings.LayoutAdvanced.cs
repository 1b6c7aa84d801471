using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings
    {
        private void InitializeComponentPart7()
        {
            // 
            // APP_Timers
            // 
            this.APP_Timers.Location = new System.Drawing.Point(3, 369);
            this.APP_Timers.Name = "APP_Timers";
            this.APP_Timers.Size = new System.Drawing.Size(502, 116);
            this.APP_Timers.TabIndex = 8;
            // 
            // APP_AccessBackup
            // 
            this.APP_AccessBackup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.APP_AccessBackup.Location = new System.Drawing.Point(3, 3);
            this.APP_AccessBackup.Name = "APP_AccessBackup";
            this.APP_AccessBackup.Size = new System.Drawing.Size(502, 116);
            this.APP_AccessBackup.TabIndex = 3;
            // 
            // APP_Messenger
            // 
            this.APP_Messenger.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.APP_Messenger.Location = new System.Drawing.Point(3, 247);
            this.APP_Messenger.Name = "APP_Messenger";
            this.APP_Messenger.Size = new System.Drawing.Size(502, 116);
            this.APP_Messenger.TabIndex = 5;
            // 
            // APP_WEBCamera
            // 
            this.APP_WEBCamera.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.APP_WEBCamera.Location = new System.Drawing.Point(3, 125);
            this.APP_WEBCamera.Name = "APP_WEBCamera";
            this.APP_WEBCamera.Size = new System.Drawing.Size(502, 116);
            this.APP_WEBCamera.TabIndex = 7;
            // 
            // APP_FlexiLimit
            // 
            this.APP_FlexiLimit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.APP_FlexiLimit.Location = new System.Drawing.Point(3, 369);
            this.APP_FlexiLimit.Name = "APP_FlexiLimit";
            this.APP_FlexiLimit.Size = new System.Drawing.Size(541, 116);
            this.APP_FlexiLimit.TabIndex = 8;
            // 
            // APP_Watchdog
            // 
            this.APP_Watchdog.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.APP_Watchdog.Location = new System.Drawing.Point(3, 125);
            this.APP_Watchdog.Name = "APP_Watchdog";
            this.APP_Watchdog.Size = new System.Drawing.Size(541, 116);
            this.APP_Watchdog.TabIndex = 7;
            // 
            // APP_LiveStreaming
            // 
            this.APP_LiveStreaming.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.APP_LiveStreaming.Location = new System.Drawing.Point(3, 3);
            this.APP_LiveStreaming.Name = "APP_LiveStreaming";
            this.APP_LiveStreaming.Size = new System.Drawing.Size(541, 116);
            this.APP_LiveStreaming.TabIndex = 4;
            // 
            // APP_PictureLink
            // 
            this.APP_PictureLink.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.APP_PictureLink.Location = new System.Drawing.Point(3, 247);
            this.APP_PictureLink.Name = "APP_PictureLink";
            this.APP_PictureLink.Size = new System.Drawing.Size(541, 116);
            this.APP_PictureLink.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.SB_CybeRaCOM);
            this.panel2.Controls.Add(this.SB_ReadMore);
            this.panel2.Controls.Add(this.LC_ApplicationsInfo);
            this.panel2.Controls.Add(this.LC_Applications);
            this.panel2.Controls.Add(this.LC_ApplicationsSubHeader);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1055, 163);
            this.panel2.TabIndex = 9;
            // 
            // SB_CybeRaCOM
            // 
            this.SB_CybeRaCOM.Location = new System.Drawing.Point(790, 82);
            this.SB_CybeRaCOM.Name = "SB_CybeRaCOM";
            this.SB_CybeRaCOM.Size = new System.Drawing.Size(219, 56);
            this.SB_CybeRaCOM.TabIndex = 5;
            this.SB_CybeRaCOM.Text = "SB_CybeRaCOM";
            this.SB_CybeRaCOM.Click += new System.EventHandler(this.SB_CybeRaCOM_Click);
            // 
            // SB_ReadMore
            // 
            this.SB_ReadMore.Location = new System.Drawing.Point(553, 82);
            this.SB_ReadMore.Name = "SB_ReadMore";
            this.SB_ReadMore.Size = new System.Drawing.Size(219, 56);
            this.SB_ReadMore.TabIndex = 4;
            this.SB_ReadMore.Text = "SB_ReadMore";
            this.SB_ReadMore.Click += new System.EventHandler(this.SB_ReadMore_Click);
            // 
            // LC_ApplicationsInfo
            // 
            this.LC_ApplicationsInfo.Appearance.TextOptions.VAlignment =
                        DevExpress.Utils.VertAlignment.Top;
            this.LC_ApplicationsInfo.Appearance.TextOptions.WordWrap =
                        DevExpress.Utils.WordWrap.Wrap;
            this.LC_ApplicationsInfo.AutoSizeMode =
                        DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_ApplicationsInfo.Location = new System.Drawing.Point(15, 82);
            this.LC_ApplicationsInfo.Name = "LC_ApplicationsInfo";
            this.LC_ApplicationsInfo.Size = new System.Drawing.Size(490, 75);
            this.LC_ApplicationsInfo.TabIndex = 2;
            this.LC_ApplicationsInfo.Text = "LC_ApplicationsInfo";
            // 
            // LC_Applications
            // 
            this.LC_Applications.Appearance.Font =
                        new System.Drawing.Font("Tahoma", 24F);
            this.LC_Applications.Location = new System.Drawing.Point(13, 8);
            this.LC_Applications.Name = "LC_Applications";
            this.LC_Applications.Size = new System.Drawing.Size(220, 39);
            this.LC_Applications.TabIndex = 0;
            this.LC_Applications.Text = "LC_Applications";
            // 
            // LC_ApplicationsSubHeader
            // 
            this.LC_ApplicationsSubHeader.Appearance.Font =
                        new System.Drawing.Font("Tahoma", 14F);
            this.LC_ApplicationsSubHeader.Location = new System.Drawing.Point(13, 50);
            this.LC_ApplicationsSubHeader.Name = "LC_ApplicationsSubHeader";
            this.LC_ApplicationsSubHeader.Size = new System.Drawing.Size(223, 23);
            this.LC_ApplicationsSubHeader.TabIndex = 1;
            this.LC_ApplicationsSubHeader.Text = "LC_ApplicationsSubHeader";
            // 
            // TP_Advanced
            // 
            this.TP_Advanced.Controls.Add(this.GC_CybeRaServerConnection);
            this.TP_Advanced.Name = "TP_Advanced";
            this.TP_Advanced.Size = new System.Drawing.Size(1055, 616);
            this.TP_Advanced.Text = "CybeRa Server";
            // 
            // GC_CybeRaServerConnection
            // 
            this.GC_CybeRaServerConnection.Controls.Add(this.TE_JT_Port);
            this.GC_CybeRaServerConnection.Controls.Add(this.labelControl3);
            this.GC_CybeRaServerConnection.Controls.Add(this.TE_JT_IPAddress);
            this.GC_CybeRaServerConnection.Controls.Add(this.labelControl5);
            this.GC_CybeRaServerConnection.Location = new System.Drawing.Point(10, 13);
            this.GC_CybeRaServerConnection.Name = "GC_CybeRaServerConnection";
            this.GC_CybeRaServerConnection.Size = new System.Drawing.Size(335, 86);
            this.GC_CybeRaServerConnection.TabIndex = 62;
            this.GC_CybeRaServerConnection.Text = "CybeRa Server connection";
            // 
            // TE_JT_Port
            // 
            this.TE_JT_Port.EditValue = "";
            this.TE_JT_Port.Location = new System.Drawing.Point(186, 53);
            this.TE_JT_Port.Name = "TE_JT_Port";
            this.TE_JT_Port.Properties.Mask.EditMask = @"\d{1,5}";
            this.TE_JT_Port.Properties.Mask.IgnoreMaskBlank = false;
            this.TE_JT_Port.Properties.Mask.MaskType =
                        DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TE_JT_Port.Properties.Mask.ShowPlaceHolders = false;
            this.TE_JT_Port.Size = new System.Drawing.Size(53, 20);
            this.TE_JT_Port.TabIndex = 10;
            this.TE_JT_Port.EditValueChanged +=
                        new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 56);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(20, 13);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "Port";
            // 
            // TE_JT_IPAddress
            // 
            this.TE_JT_IPAddress.EditValue = "";
            this.TE_JT_IPAddress.Location = new System.Drawing.Point(186, 28);
            this.TE_JT_IPAddress.Name = "TE_JT_IPAddress";
            this.TE_JT_IPAddress.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TE_JT_IPAddress.Properties.MaxLength = 64;
            this.TE_JT_IPAddress.Size = new System.Drawing.Size(125, 20);
            this.TE_JT_IPAddress.TabIndex = 0;
            this.TE_JT_IPAddress.EditValueChanged +=
                        new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(7, 31);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(51, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "IP address";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] {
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
            this.btnMkDir.CategoryGuid = new Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.btnMkDir.Description =
                        "Creates new folder as a subfolder of the selected one";
            this.btnMkDir.Id = 2;
            this.btnMkDir.ItemShortcut = new BarShortcut(((Keys)(Keys.F7)));
            this.btnMkDir.LargeImageIndex = 0;
            this.btnMkDir.Name = "btnMkDir";
            this.btnMkDir.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnRnDir
            // 
            this.btnRnDir.Caption = "RNDIR";
            this.btnRnDir.CategoryGuid = new Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.btnRnDir.Description = "Renames selected folder";
            this.btnRnDir.Id = 3;
            this.btnRnDir.ItemShortcut = new BarShortcut(((Keys)(Keys.F2)));
            this.btnRnDir.Name = "btnRnDir";
            this.btnRnDir.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnEmDir
            // 
            this.btnEmDir.Caption = "EMDIR";
            this.btnEmDir.CategoryGuid = new Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.btnEmDir.Description = "Empties selected folder";
            this.btnEmDir.Id = 5;
            this.btnEmDir.Name = "btnEmDir";
            this.btnEmDir.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnRmDir
            // 
            this.btnRmDir.Caption = "RMDIR";
            this.btnRmDir.CategoryGuid = new Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.btnRmDir.Description = "Deletes selected folder";
            this.btnRmDir.Id = 4;
            this.btnRmDir.ItemShortcut = new BarShortcut(((Keys)(Keys.F8)));
            this.btnRmDir.Name = "btnRmDir";
            this.btnRmDir.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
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
            this.btnNewMsg.CategoryGuid = new Guid("b43a67d0-5c16-4815-a4e3-a9b28cc3f42c");
            this.btnNewMsg.Description = "Creates new message";
            this.btnNewMsg.Id = 6;
            this.btnNewMsg.ItemShortcut = new BarShortcut(((Keys)(Keys.Control | Keys.N)));
            this.btnNewMsg.Name = "btnNewMsg";
            this.btnNewMsg.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnDwlMsg
            // 
            this.btnDwlMsg.Caption = "DWL_SMS";
            this.btnDwlMsg.Description = "Download messages from the device";
            this.btnDwlMsg.Id = 8;
            this.btnDwlMsg.Name = "btnDwlMsg";
            this.btnDwlMsg.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnRplMsg
            // 
            this.btnRplMsg.Caption = "RPL_SMS";
            this.btnRplMsg.Description = "Replies selected message";
            this.btnRplMsg.Id = 7;
            this.btnRplMsg.Name = "btnRplMsg";
            this.btnRplMsg.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnFwdMsg
            // 
            this.btnFwdMsg.Caption = "FWD_SMS";
            this.btnFwdMsg.Id = 14;
            this.btnFwdMsg.Name = "btnFwdMsg";
            this.btnFwdMsg.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnEdtMsg
            // 
            this.btnEdtMsg.Caption = "EDT_SMS";
            this.btnEdtMsg.Id = 15;
            this.btnEdtMsg.ItemShortcut = new BarShortcut(((Keys)(Keys.F4)));
            this.btnEdtMsg.Name = "btnEdtMsg";
            this.btnEdtMsg.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnSndMsg
            // 
            this.btnSndMsg.Caption = "SND_SMS";
            this.btnSndMsg.Id = 16;
            this.btnSndMsg.Name = "btnSndMsg";
            this.btnSndMsg.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnRstMsg
            // 
            this.btnRstMsg.Caption = "RST_SMS";
            this.btnRstMsg.Description = "Restores selected message";
            this.btnRstMsg.Enabled = false;
            this.btnRstMsg.Id = 10;
            this.btnRstMsg.Name = "btnRstMsg";
            this.btnRstMsg.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
            // 
            // btnDelMsg
            // 
            this.btnDelMsg.Caption = "DEL_SMS";
            this.btnDelMsg.Description = "Deletes selected messages";
            this.btnDelMsg.Id = 11;
            this.btnDelMsg.ItemShortcut = new BarShortcut(((Keys)(Keys.Delete)));
            this.btnDelMsg.Name = "btnDelMsg";
            this.btnDelMsg.RibbonStyle =
                        ((RibbonItemStyles)(RibbonItemStyles.Large));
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
            this.barEditItem1.Alignment = BarItemLinkAlignment.Right;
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
            // OFD_INI
            // 
            this.OFD_INI.DefaultExt = "ini";
            this.OFD_INI.Filter = "(*.ini)|*.ini";
            // 
            // SFD_INI
            // 
            this.SFD_INI.DefaultExt = "ini";
            this.SFD_INI.Filter = "(*.ini)|*.ini";
            // 
            // TT_Configuration
            // 
            this.TT_Configuration.AutoPopDelay = 15000;
            this.TT_Configuration.InitialDelay = 500;
            this.TT_Configuration.ReshowDelay = 100;
            this.TT_Configuration.ToolTipIcon = ToolTipIcon.Info;
            // 
            // RPG_JTW
            // 
            this.RPG_JTW.Name = "RPG_JTW";
            this.RPG_JTW.Text = "RPG_JTW";
            // 
            // UCDeviceSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.TC_EYE02);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonToolbar);
            this.Name = "UCDeviceSettings";
            this.Size = new System.Drawing.Size(1061, 766);
            this.KeyDown +=
                        new System.Windows.Forms.KeyEventHandler(this.FDeviceSettings_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.I_Icons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RIPB_Communication))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TC_EYE02)).EndInit();
            this.TC_EYE02.ResumeLayout(false);
            this.TP_ControlPanel.ResumeLayout(false);
            this.xtraScrollableControl5.ResumeLayout(false);
            this.xtraScrollableControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Timers)).EndInit();
            this.GC_Timers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_Languages))
                        .EndInit();
            this.GC_Languages.ResumeLayout(false);
            this.GC_Languages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Language.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.I_LangIcons))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_Language))
                        .EndInit();
            this.P_Language.ResumeLayout(false);
            this.P_Language.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_AudioMenu))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_DateTime))
                        .EndInit();
            this.GC_DateTime.ResumeLayout(false);
            this.GC_DateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Indicators))
                        .EndInit();
            this.GC_Indicators.ResumeLayout(false);
            this.GC_Indicators.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Alarm)).EndInit();
            this.GC_Alarm.ResumeLayout(false);
            this.GC_Alarm.PerformLayout();
            this.TP_Camera.ResumeLayout(false);
            this.xtraScrollableControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_Emails)).EndInit();
            this.GC_Emails.ResumeLayout(false);
            this.GC_Emails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_SEND_VIDEO_AS_SEPARETE_JPEG.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ImageFormat.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MAX_EMAIL.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTP_FROM.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Image)).EndInit();
            this.GC_Image.ResumeLayout(false);
            this.GC_Image.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_Pregriger.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_LastWATCHDataProtection.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ImageQuality.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_ImageSize.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_RecordVideoInSleep.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_InsertTimeStamp.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_NightVision.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Snap)).EndInit();
            this.GC_Snap.ResumeLayout(false);
            this.GC_Snap.PerformLayout();
            this.TP_ReportDetail.ResumeLayout(false);
            this.xtraScrollableControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_Events)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BS_ReportLevels))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_ReportDetails))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICE_REPORT_LEVEL_MASK))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_ReportChannels))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICE_Enabled))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICB_Enabled))
                        .EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_PeriodicalReports))
                        .EndInit();
            this.GC_PeriodicalReports.ResumeLayout(false);
            this.GC_PeriodicalReports.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_PeriodicTime.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_PeriodicalReportsPeriod.Properties))
                        .EndInit();
            this.TP_GSMNetwork.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_InternetAPN))
                        .EndInit();
            this.GC_InternetAPN.ResumeLayout(false);
            this.GC_InternetAPN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_DNS.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_Password.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_User.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_APN.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_MMS_APN))
                        .EndInit();
            this.GC_MMS_APN.ResumeLayout(false);
            this.GC_MMS_APN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMSDNSServer.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_APN_PASSW.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_APN_USER.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_APN.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_SMTP)).EndInit();
            this.GC_SMTP.ResumeLayout(false);
            this.GC_SMTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTPPort.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTP_SERVER.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTP_PASSW.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTP_USER.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_MMSServer))
                        .EndInit();
            this.GC_MMSServer.ResumeLayout(false);
            this.GC_MMSServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_PORT.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MAX_MMS.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_URL.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_SERVER_IP.Properties))
                        .EndInit();
            this.TP_InternalDetectors.ResumeLayout(false);
            this.xtraScrollableControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_TouchDetector))
                        .EndInit();
            this.GC_TouchDetector.ResumeLayout(false);
            this.GC_TouchDetector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_TOUCH_Active.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_DoorDetector))
                        .EndInit();
            this.GC_DoorDetector.ResumeLayout(false);
            this.GC_DoorDetector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_DOOR_Active.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_NOISEDetector))
                        .EndInit();
            this.GC_NOISEDetector.ResumeLayout(false);
            this.GC_NOISEDetector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_NOISE_Active.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_GlassBreak))
                        .EndInit();
            this.GC_GlassBreak.ResumeLayout(false);
            this.GC_GlassBreak.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_GLASS_Active.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_GLASSBREAKDOOR.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Shock)).EndInit();
            this.GC_Shock.ResumeLayout(false);
            this.GC_Shock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_VibrationDetectorEnabled.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_SHOCK_Active.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_MoveDetector))
                        .EndInit();
            this.GC_MoveDetector.ResumeLayout(false);
            this.GC_MoveDetector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_MOTION_Active.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_PIR)).EndInit();
            this.GC_PIR.ResumeLayout(false);
            this.GC_PIR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_PIR_Active.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_EMIFilter.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_SunFilter.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Profile)).EndInit();
            this.GC_Profile.ResumeLayout(false);
            this.GC_Profile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_TiltTouchDetectorInDisarmedMode.Properties))
                        .EndInit();
            this.TP_ExternalDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2))
                        .EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_SystemStandardInputs))
                        .EndInit();
            this.GC_SystemStandardInputs.ResumeLayout(false);
            this.GC_SystemStandardInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_PGControl))
                        .EndInit();
            this.PC_PGControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TB_PGY.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_PGX.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_PGY.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_PGX.Properties))
                        .EndInit();
            this.SC_ExternalDevicesList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CP_Add))
                        .EndInit();
            this.CP_Add.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1))
                        .EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.TP_CMS.ResumeLayout(false);
            this.TP_CMS.PerformLayout();
            this.P_ARC.ResumeLayout(false);
            this.P_ARC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_CMS1)).EndInit();
            this.GC_CMS1.ResumeLayout(false);
            this.GC_CMS1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_TBLOCK1.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_IMAGESVR_ADDRESS1.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_PERIODIC1.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_REPEATE_DATA1.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SYSTEM_NR1.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_BACKUP_ADDRESS1.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MAIN_ADDRESS1.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_PROTOCOL1.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_STATE1.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_CMS2)).EndInit();
            this.GC_CMS2.ResumeLayout(false);
            this.GC_CMS2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_TBLOCK2.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_IMAGESVR_ADDRESS2.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_PERIODIC2.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_REPEATE_DATA2.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SYSTEM_NR2.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_BACKUP_ADDRESS2.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MAIN_ADDRESS2.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_PROTOCOL2.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_STATE2.Properties))
                        .EndInit();
            this.TP_DataCounters.ResumeLayout(false);
            this.TP_DataCounters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SE_LIMITDATA.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_LIMITMMS.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_LIMITCALL.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_LIMITSMS.Properties))
                        .EndInit();
            this.TLP_Counters.ResumeLayout(false);
            this.TP_Applications.ResumeLayout(false);
            this.SC_Apps.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.TP_Advanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_CybeRaServerConnection))
                        .EndInit();
            this.GC_CybeRaServerConnection.ResumeLayout(false);
            this.GC_CybeRaServerConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_JT_Port.Properties))
                        .EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_JT_IPAddress.Properties))
                        .EndInit();
            this.ResumeLayout(false);

        }
    }
}
