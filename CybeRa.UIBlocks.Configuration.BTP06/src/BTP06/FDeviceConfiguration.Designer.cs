using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SOLRITOR.Devices.BTP06;
using SOLRITOR.Devices;

namespace CybeRa.UIBlocks.Configuration.BTP06
{
    public partial class FDeviceConfiguration : cCybeRaUserControl
    {
        /// <summary>
        /// Designer layout; BeginInit/SuspendLayout pairs must match the EndInit/ResumeLayout calls
        /// at the end, or layout stays suspended.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDeviceConfiguration));
            this.ribbonToolbar = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.BT_Apply = new DevExpress.XtraBars.BarButtonItem();
            this.BEI_ProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.BT_Refresh = new DevExpress.XtraBars.BarButtonItem();
            this.RP_EYE02Config = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.RPG_Config = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.BW_Communication = new System.ComponentModel.BackgroundWorker();
            this.LC_Error = new DevExpress.XtraEditors.LabelControl();
            this.TP_PhoneInfo = new DevExpress.XtraTab.XtraTabPage();
            this.GB_LanguagesInfo = new DevExpress.XtraEditors.GroupControl();
            this.L_LanguagesV = new System.Windows.Forms.Label();
            this.L_Languages = new System.Windows.Forms.Label();
            this.GB_CommunicationInfo = new DevExpress.XtraEditors.GroupControl();
            this.L_ComProtocolV = new System.Windows.Forms.Label();
            this.L_ComProtocol = new System.Windows.Forms.Label();
            this.GB_BasicInfo = new DevExpress.XtraEditors.GroupControl();
            this.L_IMEIV = new System.Windows.Forms.Label();
            this.L_IMEI = new System.Windows.Forms.Label();
            this.L_HardwareV = new System.Windows.Forms.Label();
            this.L_Hardware = new System.Windows.Forms.Label();
            this.L_KeyboardV = new System.Windows.Forms.Label();
            this.L_Keyboard = new System.Windows.Forms.Label();
            this.L_BootloaderV = new System.Windows.Forms.Label();
            this.L_Bootloader = new System.Windows.Forms.Label();
            this.L_SoftwareV = new System.Windows.Forms.Label();
            this.L_Software = new System.Windows.Forms.Label();
            this.TP_Display = new DevExpress.XtraTab.XtraTabPage();
            this.GB_ContrastSettings = new DevExpress.XtraEditors.GroupControl();
            this.ContrastLbl = new System.Windows.Forms.Label();
            this.L_MaxContrast = new System.Windows.Forms.Label();
            this.TB_ContrastMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_MinContrast = new System.Windows.Forms.Label();
            this.L_Contrast = new System.Windows.Forms.Label();
            this.GB_BackLight = new DevExpress.XtraEditors.GroupControl();
            this.DimmACLbl = new System.Windows.Forms.Label();
            this.TB_BackLightDimmedACMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.ACLbl = new System.Windows.Forms.Label();
            this.TB_BackLightACMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_DimmedAC = new System.Windows.Forms.Label();
            this.L_MaxDisplay = new System.Windows.Forms.Label();
            this.L_MinDisplay = new System.Windows.Forms.Label();
            this.L_AC = new System.Windows.Forms.Label();
            this.TP_Volume = new DevExpress.XtraTab.XtraTabPage();
            this.GC_LandLine_HandsFree = new DevExpress.XtraEditors.GroupControl();
            this.L_LL_SpeakerValue_HandsFree = new System.Windows.Forms.Label();
            this.L_LL_MicrophoneValue_HandsFree = new System.Windows.Forms.Label();
            this.L_LL_Max_HandsFree = new System.Windows.Forms.Label();
            this.L_LL_Min_HandsFree = new System.Windows.Forms.Label();
            this.TB_LL_Speaker_HandsFree = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_LL_Microphone_HandsFree = new System.Windows.Forms.Label();
            this.L_LL_Speaker_HandsFree = new System.Windows.Forms.Label();
            this.TB_LL_Microphone_HandsFree = new CybeRa.Components.TrackBar.MACTrackBar();
            this.GC_LandLine_Handy = new DevExpress.XtraEditors.GroupControl();
            this.L_LL_SpeakerValue_Handy = new System.Windows.Forms.Label();
            this.L_LL_MicrophoneValue_Handy = new System.Windows.Forms.Label();
            this.L_LL_Max_Handy = new System.Windows.Forms.Label();
            this.L_LL_Min_Handy = new System.Windows.Forms.Label();
            this.TB_LL_Speaker_Handy = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_LL_Microphone_Handy = new System.Windows.Forms.Label();
            this.L_LL_Speaker_Handy = new System.Windows.Forms.Label();
            this.TB_LL_Microphone_Handy = new CybeRa.Components.TrackBar.MACTrackBar();
            this.GB_HANDSFREE = new DevExpress.XtraEditors.GroupControl();
            this.HandsfreeToneLbl = new System.Windows.Forms.Label();
            this.HandsfreeSpeakerLbl = new System.Windows.Forms.Label();
            this.L_HANDSFREE_TONES = new System.Windows.Forms.Label();
            this.L_HANDSFREE_MAX = new System.Windows.Forms.Label();
            this.L_HANDSFREE_MIN = new System.Windows.Forms.Label();
            this.L_HANDSFREE_SPEAKER = new System.Windows.Forms.Label();
            this.TB_HANDSFREE_TONESMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_HANDSFREE_SPEAKERMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.GB_HANDY = new DevExpress.XtraEditors.GroupControl();
            this.HandsetToneLbl = new System.Windows.Forms.Label();
            this.HandsetSpeakerLbl = new System.Windows.Forms.Label();
            this.L_HANDSET_TONES = new System.Windows.Forms.Label();
            this.L_HANDSET_MAX = new System.Windows.Forms.Label();
            this.L_HANDSET_MIN = new System.Windows.Forms.Label();
            this.L_HANDSET_SPEAKER = new System.Windows.Forms.Label();
            this.TB_HANDSET_TONESMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_HANDSET_SPEAKERMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.GB_SMS = new DevExpress.XtraEditors.GroupControl();
            this.NUD_SMS_MELODYDX = new DevExpress.XtraEditors.SpinEdit();
            this.SMSVolumeLbl = new System.Windows.Forms.Label();
            this.L_SMS_MAX = new System.Windows.Forms.Label();
            this.TB_SMS_VOLUMEMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_SMS_MIN = new System.Windows.Forms.Label();
            this.L_SMS_VOLUME = new System.Windows.Forms.Label();
            this.L_SMS_MELODY = new System.Windows.Forms.Label();
            this.GB_KeyBoard = new DevExpress.XtraEditors.GroupControl();
            this.CB_KeyboardSoundsDX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.L_KeyboardSounds = new System.Windows.Forms.Label();
            this.GB_General = new DevExpress.XtraEditors.GroupControl();
            this.CB_SilentMode = new System.Windows.Forms.CheckBox();
            this.GB_Ring = new DevExpress.XtraEditors.GroupControl();
            this.NUD_RING_MELODYDX = new DevExpress.XtraEditors.SpinEdit();
            this.RingVolumeLbl = new System.Windows.Forms.Label();
            this.L_RING_MAX = new System.Windows.Forms.Label();
            this.TB_RING_VOLUMEMAC = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_RING_MIN = new System.Windows.Forms.Label();
            this.L_RING_VOLUME = new System.Windows.Forms.Label();
            this.L_RING_MELODY = new System.Windows.Forms.Label();
            this.TP_CallSettings = new DevExpress.XtraTab.XtraTabPage();
            this.GC_CountrySettings = new DevExpress.XtraEditors.GroupControl();
            this.TB_NationalPrefix = new System.Windows.Forms.TextBox();
            this.L_NationalPrefix = new System.Windows.Forms.Label();
            this.CBE_CountrySetting = new DevExpress.XtraEditors.ComboBoxEdit();
            this.L_CountrySetting = new System.Windows.Forms.Label();
            this.GC_RulesForNumbers = new DevExpress.XtraEditors.GroupControl();
            this.uC_RuleList1 = new CybeRa.UIBlocks.Configuration.EYE02.Forms.UC_RuleList();
            this.GC_RulesForContacts = new DevExpress.XtraEditors.GroupControl();
            this.L_HomeNumber = new System.Windows.Forms.Label();
            this.CBE_HomeNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.L_WorkNumber = new System.Windows.Forms.Label();
            this.CBE_WorkNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.L_MobileNumber = new System.Windows.Forms.Label();
            this.CBE_MobileNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.GC_Lines = new DevExpress.XtraEditors.GroupControl();
            this.TB_OutsideCallPrefix = new System.Windows.Forms.TextBox();
            this.L_OutsideCallPrefix = new System.Windows.Forms.Label();
            this.TP_PhoneSettings = new DevExpress.XtraTab.XtraTabPage();
            this.GC_MobilePhones = new DevExpress.XtraEditors.GroupControl();
            this.L_MobilePhone3 = new System.Windows.Forms.Label();
            this.L_MobilePhone2 = new System.Windows.Forms.Label();
            this.L_MobilePhone1 = new System.Windows.Forms.Label();
            this.CB_PowerSave3 = new System.Windows.Forms.CheckBox();
            this.CB_PowerSave2 = new System.Windows.Forms.CheckBox();
            this.CB_PowerSave1 = new System.Windows.Forms.CheckBox();
            this.GB_Advanced = new DevExpress.XtraEditors.GroupControl();
            this.CB_InternalContacts = new DevExpress.XtraEditors.CheckEdit();
            this.CB_HeadSetSwitch = new DevExpress.XtraEditors.CheckEdit();
            this.CB_KeyboardAutorepeate = new DevExpress.XtraEditors.CheckEdit();
            this.CB_LongSMSConfirmation = new DevExpress.XtraEditors.CheckEdit();
            this.CB_AutopowerON = new DevExpress.XtraEditors.CheckEdit();
            this.GB_Bluetooth = new DevExpress.XtraEditors.GroupControl();
            this.L_DeviceName = new System.Windows.Forms.Label();
            this.TB_DeviceName = new System.Windows.Forms.TextBox();
            this.GB_Call = new DevExpress.XtraEditors.GroupControl();
            this.CB_HideOwnNum = new DevExpress.XtraEditors.CheckEdit();
            this.GB_DateTime = new DevExpress.XtraEditors.GroupControl();
            this.BT_CurrentTimeDE = new DevExpress.XtraEditors.SimpleButton();
            this.L_DateTime = new System.Windows.Forms.Label();
            this.DT_RealTimeClock = new System.Windows.Forms.DateTimePicker();
            this.GB_Language = new DevExpress.XtraEditors.GroupControl();
            this.CB_LanguagesDX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.L_SelectLanguage = new System.Windows.Forms.Label();
            this.TC_Configuration = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            this.TP_PhoneInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_LanguagesInfo)).BeginInit();
            this.GB_LanguagesInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_CommunicationInfo)).BeginInit();
            this.GB_CommunicationInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_BasicInfo)).BeginInit();
            this.GB_BasicInfo.SuspendLayout();
            this.TP_Display.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_ContrastSettings)).BeginInit();
            this.GB_ContrastSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_BackLight)).BeginInit();
            this.GB_BackLight.SuspendLayout();
            this.TP_Volume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_LandLine_HandsFree)).BeginInit();
            this.GC_LandLine_HandsFree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_LandLine_Handy)).BeginInit();
            this.GC_LandLine_Handy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_HANDSFREE)).BeginInit();
            this.GB_HANDSFREE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_HANDY)).BeginInit();
            this.GB_HANDY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_SMS)).BeginInit();
            this.GB_SMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_SMS_MELODYDX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_KeyBoard)).BeginInit();
            this.GB_KeyBoard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_KeyboardSoundsDX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_General)).BeginInit();
            this.GB_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Ring)).BeginInit();
            this.GB_Ring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RING_MELODYDX.Properties)).BeginInit();
            this.TP_CallSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_CountrySettings)).BeginInit();
            this.GC_CountrySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_CountrySetting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_RulesForNumbers)).BeginInit();
            this.GC_RulesForNumbers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_RulesForContacts)).BeginInit();
            this.GC_RulesForContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_HomeNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_WorkNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_MobileNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Lines)).BeginInit();
            this.GC_Lines.SuspendLayout();
            this.TP_PhoneSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_MobilePhones)).BeginInit();
            this.GC_MobilePhones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Advanced)).BeginInit();
            this.GB_Advanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_InternalContacts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_HeadSetSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_KeyboardAutorepeate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_LongSMSConfirmation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_AutopowerON.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Bluetooth)).BeginInit();
            this.GB_Bluetooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Call)).BeginInit();
            this.GB_Call.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_HideOwnNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_DateTime)).BeginInit();
            this.GB_DateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Language)).BeginInit();
            this.GB_Language.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_LanguagesDX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TC_Configuration)).BeginInit();
            this.TC_Configuration.SuspendLayout();
            this.SuspendLayout();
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
            this.BT_Apply,
            this.BEI_ProgressBar,
            this.barEditItem1,
            this.BT_Refresh});
            this.ribbonToolbar.Location = new System.Drawing.Point(0, 0);
            this.ribbonToolbar.MaxItemId = 21;
            this.ribbonToolbar.Name = "ribbonToolbar";
            this.ribbonToolbar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.RP_EYE02Config});
            this.ribbonToolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar1});
            this.ribbonToolbar.SelectedPage = this.RP_EYE02Config;
            this.ribbonToolbar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonToolbar.ShowToolbarCustomizeItem = false;
            this.ribbonToolbar.Size = new System.Drawing.Size(780, 96);
            this.ribbonToolbar.StatusBar = this.ribbonStatusBar1;
            this.ribbonToolbar.Toolbar.ShowCustomizeItem = false;
            this.ribbonToolbar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // BT_Apply
            // 
            this.BT_Apply.Caption = "BT_Apply";
            this.BT_Apply.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.BT_Apply.Glyph = global::CybeRa.UIBlocks.Configuration.BTP06.Properties.Resources.Apply_48;
            this.BT_Apply.Id = 2;
            this.BT_Apply.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F7));
            this.BT_Apply.Name = "BT_Apply";
            this.BT_Apply.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BT_Apply.SmallWithoutTextWidth = 50;
            this.BT_Apply.SmallWithTextWidth = 10;
            this.BT_Apply.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_Apply_ItemClick);
            // 
            // BEI_ProgressBar
            // 
            this.BEI_ProgressBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.BEI_ProgressBar.Edit = this.repositoryItemMarqueeProgressBar1;
            this.BEI_ProgressBar.Id = 19;
            this.BEI_ProgressBar.Name = "BEI_ProgressBar";
            this.BEI_ProgressBar.Width = 150;
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem1.Edit = null;
            this.barEditItem1.Id = 18;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.Width = 150;
            // 
            // BT_Refresh
            // 
            this.BT_Refresh.Caption = "BT_Refresh";
            this.BT_Refresh.Glyph = global::CybeRa.UIBlocks.Configuration.BTP06.Properties.Resources.Refresh_48;
            this.BT_Refresh.Id = 20;
            this.BT_Refresh.Name = "BT_Refresh";
            this.BT_Refresh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BT_Refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_Refresh_ItemClick);
            // 
            // RP_EYE02Config
            // 
            this.RP_EYE02Config.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.RPG_Config});
            this.RP_EYE02Config.Name = "RP_EYE02Config";
            this.RP_EYE02Config.Text = "Controls";
            // 
            // RPG_Config
            // 
            this.RPG_Config.ItemLinks.Add(this.BT_Apply);
            this.RPG_Config.ItemLinks.Add(this.BT_Refresh);
            this.RPG_Config.Name = "RPG_Config";
            this.RPG_Config.ShowCaptionButton = false;
            this.RPG_Config.Tag = "JT_CFE_GDP04Config";
            this.RPG_Config.Text = "RPG_Config";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barEditItem1);
            this.ribbonStatusBar1.ItemLinks.Add(this.BEI_ProgressBar);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 663);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonToolbar;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(780, 27);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Controls";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Tag = "JT_CFE_EYE02Config";
            this.ribbonPageGroup1.Text = "RPG_Config";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "BT_Apply";
            this.barButtonItem1.CategoryGuid = new System.Guid("35ab20f0-5fbe-43b5-928d-b80dc67c069d");
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F7));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItem1.SmallWithoutTextWidth = 50;
            this.barButtonItem1.SmallWithTextWidth = 10;
            // 
            // barEditItem2
            // 
            this.barEditItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barEditItem2.Edit = null;
            this.barEditItem2.Id = 18;
            this.barEditItem2.Name = "barEditItem2";
            this.barEditItem2.Width = 150;
            // 
            // BW_Communication
            // 
            this.BW_Communication.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BW_Communication_DoWork);
            this.BW_Communication.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BW_Communication_RunWorkerCompleted);
            // 
            // LC_Error
            // 
            this.LC_Error.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LC_Error.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.LC_Error.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.LC_Error.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.LC_Error.Location = new System.Drawing.Point(2, 639);
            this.LC_Error.Name = "LC_Error";
            this.LC_Error.Size = new System.Drawing.Size(71, 19);
            this.LC_Error.TabIndex = 5;
            this.LC_Error.Text = "LC_Error";
            // 
            // TP_PhoneInfo
            // 
            this.TP_PhoneInfo.Controls.Add(this.GB_LanguagesInfo);
            this.TP_PhoneInfo.Controls.Add(this.GB_CommunicationInfo);
            this.TP_PhoneInfo.Controls.Add(this.GB_BasicInfo);
            this.TP_PhoneInfo.Name = "TP_PhoneInfo";
            this.TP_PhoneInfo.Size = new System.Drawing.Size(762, 516);
            this.TP_PhoneInfo.Text = "TP_PhoneInfo";
            // 
            // GB_LanguagesInfo
            // 
            this.GB_LanguagesInfo.Controls.Add(this.L_LanguagesV);
            this.GB_LanguagesInfo.Controls.Add(this.L_Languages);
            this.GB_LanguagesInfo.Location = new System.Drawing.Point(9, 234);
            this.GB_LanguagesInfo.Name = "GB_LanguagesInfo";
            this.GB_LanguagesInfo.Size = new System.Drawing.Size(492, 57);
            this.GB_LanguagesInfo.TabIndex = 2;
            this.GB_LanguagesInfo.Text = "GB_LanguagesInfo";
            // 
            // L_LanguagesV
            // 
            this.L_LanguagesV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_LanguagesV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_LanguagesV.Location = new System.Drawing.Point(172, 20);
            this.L_LanguagesV.Name = "L_LanguagesV";
            this.L_LanguagesV.Size = new System.Drawing.Size(315, 24);
            this.L_LanguagesV.TabIndex = 15;
            this.L_LanguagesV.Text = "L_LanguagesV";
            this.L_LanguagesV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Languages
            // 
            this.L_Languages.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Languages.Location = new System.Drawing.Point(3, 21);
            this.L_Languages.Name = "L_Languages";
            this.L_Languages.Size = new System.Drawing.Size(163, 23);
            this.L_Languages.TabIndex = 14;
            this.L_Languages.Text = "L_Languages";
            this.L_Languages.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GB_CommunicationInfo
            // 
            this.GB_CommunicationInfo.Controls.Add(this.L_ComProtocolV);
            this.GB_CommunicationInfo.Controls.Add(this.L_ComProtocol);
            this.GB_CommunicationInfo.Location = new System.Drawing.Point(9, 163);
            this.GB_CommunicationInfo.Name = "GB_CommunicationInfo";
            this.GB_CommunicationInfo.Size = new System.Drawing.Size(492, 65);
            this.GB_CommunicationInfo.TabIndex = 1;
            this.GB_CommunicationInfo.Text = "GB_CommunicationInfo";
            // 
            // L_ComProtocolV
            // 
            this.L_ComProtocolV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_ComProtocolV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_ComProtocolV.Location = new System.Drawing.Point(174, 31);
            this.L_ComProtocolV.Name = "L_ComProtocolV";
            this.L_ComProtocolV.Size = new System.Drawing.Size(313, 32);
            this.L_ComProtocolV.TabIndex = 15;
            this.L_ComProtocolV.Text = "L_ComProtocolV";
            this.L_ComProtocolV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_ComProtocol
            // 
            this.L_ComProtocol.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_ComProtocol.Location = new System.Drawing.Point(6, 31);
            this.L_ComProtocol.Name = "L_ComProtocol";
            this.L_ComProtocol.Size = new System.Drawing.Size(162, 32);
            this.L_ComProtocol.TabIndex = 14;
            this.L_ComProtocol.Text = "L_ComProtocol";
            this.L_ComProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GB_BasicInfo
            // 
            this.GB_BasicInfo.Controls.Add(this.L_IMEIV);
            this.GB_BasicInfo.Controls.Add(this.L_IMEI);
            this.GB_BasicInfo.Controls.Add(this.L_HardwareV);
            this.GB_BasicInfo.Controls.Add(this.L_Hardware);
            this.GB_BasicInfo.Controls.Add(this.L_KeyboardV);
            this.GB_BasicInfo.Controls.Add(this.L_Keyboard);
            this.GB_BasicInfo.Controls.Add(this.L_BootloaderV);
            this.GB_BasicInfo.Controls.Add(this.L_Bootloader);
            this.GB_BasicInfo.Controls.Add(this.L_SoftwareV);
            this.GB_BasicInfo.Controls.Add(this.L_Software);
            this.GB_BasicInfo.Location = new System.Drawing.Point(9, 3);
            this.GB_BasicInfo.Name = "GB_BasicInfo";
            this.GB_BasicInfo.Size = new System.Drawing.Size(492, 154);
            this.GB_BasicInfo.TabIndex = 0;
            this.GB_BasicInfo.Text = "GB_BasicInfo";
            // 
            // L_IMEIV
            // 
            this.L_IMEIV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_IMEIV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_IMEIV.Location = new System.Drawing.Point(174, 117);
            this.L_IMEIV.Name = "L_IMEIV";
            this.L_IMEIV.Size = new System.Drawing.Size(297, 23);
            this.L_IMEIV.TabIndex = 29;
            this.L_IMEIV.Text = "L_IMEIV";
            this.L_IMEIV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_IMEI
            // 
            this.L_IMEI.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_IMEI.Location = new System.Drawing.Point(5, 117);
            this.L_IMEI.Name = "L_IMEI";
            this.L_IMEI.Size = new System.Drawing.Size(163, 23);
            this.L_IMEI.TabIndex = 28;
            this.L_IMEI.Text = "L_IMEI";
            this.L_IMEI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_HardwareV
            // 
            this.L_HardwareV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_HardwareV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_HardwareV.Location = new System.Drawing.Point(174, 94);
            this.L_HardwareV.Name = "L_HardwareV";
            this.L_HardwareV.Size = new System.Drawing.Size(297, 23);
            this.L_HardwareV.TabIndex = 23;
            this.L_HardwareV.Text = "L_HardwareV";
            this.L_HardwareV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Hardware
            // 
            this.L_Hardware.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Hardware.Location = new System.Drawing.Point(5, 94);
            this.L_Hardware.Name = "L_Hardware";
            this.L_Hardware.Size = new System.Drawing.Size(163, 23);
            this.L_Hardware.TabIndex = 22;
            this.L_Hardware.Text = "L_Hardware";
            this.L_Hardware.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_KeyboardV
            // 
            this.L_KeyboardV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_KeyboardV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_KeyboardV.Location = new System.Drawing.Point(174, 71);
            this.L_KeyboardV.Name = "L_KeyboardV";
            this.L_KeyboardV.Size = new System.Drawing.Size(297, 23);
            this.L_KeyboardV.TabIndex = 21;
            this.L_KeyboardV.Text = "L_KeyboardV";
            this.L_KeyboardV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Keyboard
            // 
            this.L_Keyboard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Keyboard.Location = new System.Drawing.Point(2, 71);
            this.L_Keyboard.Name = "L_Keyboard";
            this.L_Keyboard.Size = new System.Drawing.Size(166, 23);
            this.L_Keyboard.TabIndex = 20;
            this.L_Keyboard.Text = "L_Keyboard";
            this.L_Keyboard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_BootloaderV
            // 
            this.L_BootloaderV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_BootloaderV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_BootloaderV.Location = new System.Drawing.Point(174, 48);
            this.L_BootloaderV.Name = "L_BootloaderV";
            this.L_BootloaderV.Size = new System.Drawing.Size(297, 23);
            this.L_BootloaderV.TabIndex = 19;
            this.L_BootloaderV.Text = "L_BootloaderV";
            this.L_BootloaderV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Bootloader
            // 
            this.L_Bootloader.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Bootloader.Location = new System.Drawing.Point(5, 48);
            this.L_Bootloader.Name = "L_Bootloader";
            this.L_Bootloader.Size = new System.Drawing.Size(163, 23);
            this.L_Bootloader.TabIndex = 18;
            this.L_Bootloader.Text = "L_Bootloader";
            this.L_Bootloader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_SoftwareV
            // 
            this.L_SoftwareV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_SoftwareV.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_SoftwareV.Location = new System.Drawing.Point(174, 25);
            this.L_SoftwareV.Name = "L_SoftwareV";
            this.L_SoftwareV.Size = new System.Drawing.Size(297, 23);
            this.L_SoftwareV.TabIndex = 17;
            this.L_SoftwareV.Text = "L_SoftwareV";
            this.L_SoftwareV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Software
            // 
            this.L_Software.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.L_Software.Location = new System.Drawing.Point(2, 25);
            this.L_Software.Name = "L_Software";
            this.L_Software.Size = new System.Drawing.Size(166, 23);
            this.L_Software.TabIndex = 16;
            this.L_Software.Text = "L_Software";
            this.L_Software.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TP_Display
            // 
            this.TP_Display.Controls.Add(this.GB_ContrastSettings);
            this.TP_Display.Controls.Add(this.GB_BackLight);
            this.TP_Display.Name = "TP_Display";
            this.TP_Display.Size = new System.Drawing.Size(762, 516);
            this.TP_Display.Text = "TP_Display";
            // 
            // GB_ContrastSettings
            // 
            this.GB_ContrastSettings.Controls.Add(this.ContrastLbl);
            this.GB_ContrastSettings.Controls.Add(this.L_MaxContrast);
            this.GB_ContrastSettings.Controls.Add(this.TB_ContrastMAC);
            this.GB_ContrastSettings.Controls.Add(this.L_MinContrast);
            this.GB_ContrastSettings.Controls.Add(this.L_Contrast);
            this.GB_ContrastSettings.Location = new System.Drawing.Point(10, 137);
            this.GB_ContrastSettings.Name = "GB_ContrastSettings";
            this.GB_ContrastSettings.Size = new System.Drawing.Size(461, 95);
            this.GB_ContrastSettings.TabIndex = 20;
            this.GB_ContrastSettings.Text = "GB_ContrastSettings";
            // 
            // ContrastLbl
            // 
            this.ContrastLbl.AutoSize = true;
            this.ContrastLbl.Location = new System.Drawing.Point(401, 48);
            this.ContrastLbl.Name = "ContrastLbl";
            this.ContrastLbl.Size = new System.Drawing.Size(13, 13);
            this.ContrastLbl.TabIndex = 24;
            this.ContrastLbl.Text = "0";
            this.ContrastLbl.Visible = false;
            // 
            // L_MaxContrast
            // 
            this.L_MaxContrast.AutoSize = true;
            this.L_MaxContrast.Location = new System.Drawing.Point(354, 25);
            this.L_MaxContrast.Name = "L_MaxContrast";
            this.L_MaxContrast.Size = new System.Drawing.Size(27, 13);
            this.L_MaxContrast.TabIndex = 8;
            this.L_MaxContrast.Text = "Max";
            // 
            // TB_ContrastMAC
            // 
            this.TB_ContrastMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_ContrastMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_ContrastMAC.CenterValue = 10;
            this.TB_ContrastMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_ContrastMAC.DefinedColors")));
            this.TB_ContrastMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_ContrastMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_ContrastMAC.IndentHeight = 6;
            this.TB_ContrastMAC.LargeChange = 1;
            this.TB_ContrastMAC.Location = new System.Drawing.Point(117, 40);
            this.TB_ContrastMAC.Maximum = 20;
            this.TB_ContrastMAC.MaximumLimit = 20;
            this.TB_ContrastMAC.Minimum = 0;
            this.TB_ContrastMAC.MinimumLimit = 0;
            this.TB_ContrastMAC.Name = "TB_ContrastMAC";
            this.TB_ContrastMAC.PositionMarkedByArrow = -1;
            this.TB_ContrastMAC.Size = new System.Drawing.Size(264, 33);
            this.TB_ContrastMAC.TabIndex = 6;
            this.TB_ContrastMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_ContrastMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_ContrastMAC.TickHeight = 4;
            this.TB_ContrastMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_ContrastMAC.TickTexts")));
            this.TB_ContrastMAC.TickTextSpace = 0;
            this.TB_ContrastMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_ContrastMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_ContrastMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_ContrastMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_ContrastMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_ContrastMAC.TrackLineHeight = 8;
            this.TB_ContrastMAC.Value = 16;
            this.TB_ContrastMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_ContrastMAC_ValueChanged);
            // 
            // L_MinContrast
            // 
            this.L_MinContrast.AutoSize = true;
            this.L_MinContrast.Location = new System.Drawing.Point(123, 25);
            this.L_MinContrast.Name = "L_MinContrast";
            this.L_MinContrast.Size = new System.Drawing.Size(23, 13);
            this.L_MinContrast.TabIndex = 10;
            this.L_MinContrast.Text = "Min";
            // 
            // L_Contrast
            // 
            this.L_Contrast.Location = new System.Drawing.Point(6, 40);
            this.L_Contrast.Name = "L_Contrast";
            this.L_Contrast.Size = new System.Drawing.Size(105, 33);
            this.L_Contrast.TabIndex = 7;
            this.L_Contrast.Text = "Contrast";
            this.L_Contrast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_Contrast.UseCompatibleTextRendering = true;
            // 
            // GB_BackLight
            // 
            this.GB_BackLight.Controls.Add(this.DimmACLbl);
            this.GB_BackLight.Controls.Add(this.TB_BackLightDimmedACMAC);
            this.GB_BackLight.Controls.Add(this.ACLbl);
            this.GB_BackLight.Controls.Add(this.TB_BackLightACMAC);
            this.GB_BackLight.Controls.Add(this.L_DimmedAC);
            this.GB_BackLight.Controls.Add(this.L_MaxDisplay);
            this.GB_BackLight.Controls.Add(this.L_MinDisplay);
            this.GB_BackLight.Controls.Add(this.L_AC);
            this.GB_BackLight.Location = new System.Drawing.Point(10, 3);
            this.GB_BackLight.Name = "GB_BackLight";
            this.GB_BackLight.Size = new System.Drawing.Size(461, 128);
            this.GB_BackLight.TabIndex = 10;
            this.GB_BackLight.Text = "GB_BackLight";
            // 
            // DimmACLbl
            // 
            this.DimmACLbl.AutoSize = true;
            this.DimmACLbl.Location = new System.Drawing.Point(401, 90);
            this.DimmACLbl.Name = "DimmACLbl";
            this.DimmACLbl.Size = new System.Drawing.Size(13, 13);
            this.DimmACLbl.TabIndex = 26;
            this.DimmACLbl.Text = "0";
            this.DimmACLbl.Visible = false;
            // 
            // TB_BackLightDimmedACMAC
            // 
            this.TB_BackLightDimmedACMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_BackLightDimmedACMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_BackLightDimmedACMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightDimmedACMAC.DefinedColors")));
            this.TB_BackLightDimmedACMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_BackLightDimmedACMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_BackLightDimmedACMAC.IndentHeight = 6;
            this.TB_BackLightDimmedACMAC.Location = new System.Drawing.Point(117, 80);
            this.TB_BackLightDimmedACMAC.Maximum = 20;
            this.TB_BackLightDimmedACMAC.MaximumLimit = 20;
            this.TB_BackLightDimmedACMAC.Minimum = 0;
            this.TB_BackLightDimmedACMAC.MinimumLimit = 0;
            this.TB_BackLightDimmedACMAC.Name = "TB_BackLightDimmedACMAC";
            this.TB_BackLightDimmedACMAC.PositionMarkedByArrow = -1;
            this.TB_BackLightDimmedACMAC.Size = new System.Drawing.Size(264, 33);
            this.TB_BackLightDimmedACMAC.TabIndex = 4;
            this.TB_BackLightDimmedACMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_BackLightDimmedACMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_BackLightDimmedACMAC.TickHeight = 4;
            this.TB_BackLightDimmedACMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightDimmedACMAC.TickTexts")));
            this.TB_BackLightDimmedACMAC.TickTextSpace = 0;
            this.TB_BackLightDimmedACMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_BackLightDimmedACMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_BackLightDimmedACMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_BackLightDimmedACMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_BackLightDimmedACMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_BackLightDimmedACMAC.TrackLineHeight = 8;
            this.TB_BackLightDimmedACMAC.Value = 0;
            this.TB_BackLightDimmedACMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_BackLightDimmedACMAC_ValueChanged);
            // 
            // ACLbl
            // 
            this.ACLbl.AutoSize = true;
            this.ACLbl.Location = new System.Drawing.Point(401, 51);
            this.ACLbl.Name = "ACLbl";
            this.ACLbl.Size = new System.Drawing.Size(13, 13);
            this.ACLbl.TabIndex = 22;
            this.ACLbl.Text = "0";
            this.ACLbl.Visible = false;
            // 
            // TB_BackLightACMAC
            // 
            this.TB_BackLightACMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_BackLightACMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_BackLightACMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightACMAC.DefinedColors")));
            this.TB_BackLightACMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_BackLightACMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_BackLightACMAC.IndentHeight = 6;
            this.TB_BackLightACMAC.Location = new System.Drawing.Point(117, 41);
            this.TB_BackLightACMAC.Maximum = 20;
            this.TB_BackLightACMAC.MaximumLimit = 20;
            this.TB_BackLightACMAC.Minimum = 0;
            this.TB_BackLightACMAC.MinimumLimit = 0;
            this.TB_BackLightACMAC.Name = "TB_BackLightACMAC";
            this.TB_BackLightACMAC.PositionMarkedByArrow = -1;
            this.TB_BackLightACMAC.Size = new System.Drawing.Size(264, 33);
            this.TB_BackLightACMAC.TabIndex = 2;
            this.TB_BackLightACMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_BackLightACMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_BackLightACMAC.TickHeight = 4;
            this.TB_BackLightACMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_BackLightACMAC.TickTexts")));
            this.TB_BackLightACMAC.TickTextSpace = 0;
            this.TB_BackLightACMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_BackLightACMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_BackLightACMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_BackLightACMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_BackLightACMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_BackLightACMAC.TrackLineHeight = 8;
            this.TB_BackLightACMAC.Value = 0;
            this.TB_BackLightACMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_BackLightACMAC_ValueChanged);
            // 
            // L_DimmedAC
            // 
            this.L_DimmedAC.Location = new System.Drawing.Point(6, 80);
            this.L_DimmedAC.Name = "L_DimmedAC";
            this.L_DimmedAC.Size = new System.Drawing.Size(105, 33);
            this.L_DimmedAC.TabIndex = 19;
            this.L_DimmedAC.Text = "Dimmed AC";
            this.L_DimmedAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_DimmedAC.UseCompatibleTextRendering = true;
            // 
            // L_MaxDisplay
            // 
            this.L_MaxDisplay.AutoSize = true;
            this.L_MaxDisplay.Location = new System.Drawing.Point(354, 25);
            this.L_MaxDisplay.Name = "L_MaxDisplay";
            this.L_MaxDisplay.Size = new System.Drawing.Size(27, 13);
            this.L_MaxDisplay.TabIndex = 16;
            this.L_MaxDisplay.Text = "Max";
            // 
            // L_MinDisplay
            // 
            this.L_MinDisplay.AutoSize = true;
            this.L_MinDisplay.Location = new System.Drawing.Point(123, 25);
            this.L_MinDisplay.Name = "L_MinDisplay";
            this.L_MinDisplay.Size = new System.Drawing.Size(23, 13);
            this.L_MinDisplay.TabIndex = 18;
            this.L_MinDisplay.Text = "Min";
            // 
            // L_AC
            // 
            this.L_AC.Location = new System.Drawing.Point(6, 41);
            this.L_AC.Name = "L_AC";
            this.L_AC.Size = new System.Drawing.Size(105, 33);
            this.L_AC.TabIndex = 17;
            this.L_AC.Text = "AC";
            this.L_AC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_AC.UseCompatibleTextRendering = true;
            // 
            // TP_Volume
            // 
            this.TP_Volume.Controls.Add(this.GC_LandLine_HandsFree);
            this.TP_Volume.Controls.Add(this.GC_LandLine_Handy);
            this.TP_Volume.Controls.Add(this.GB_HANDSFREE);
            this.TP_Volume.Controls.Add(this.GB_HANDY);
            this.TP_Volume.Controls.Add(this.GB_SMS);
            this.TP_Volume.Controls.Add(this.GB_KeyBoard);
            this.TP_Volume.Controls.Add(this.GB_General);
            this.TP_Volume.Controls.Add(this.GB_Ring);
            this.TP_Volume.Name = "TP_Volume";
            this.TP_Volume.Size = new System.Drawing.Size(762, 516);
            this.TP_Volume.Text = "TP_Volume";
            // 
            // GC_LandLine_HandsFree
            // 
            this.GC_LandLine_HandsFree.Controls.Add(this.L_LL_SpeakerValue_HandsFree);
            this.GC_LandLine_HandsFree.Controls.Add(this.L_LL_MicrophoneValue_HandsFree);
            this.GC_LandLine_HandsFree.Controls.Add(this.L_LL_Max_HandsFree);
            this.GC_LandLine_HandsFree.Controls.Add(this.L_LL_Min_HandsFree);
            this.GC_LandLine_HandsFree.Controls.Add(this.TB_LL_Speaker_HandsFree);
            this.GC_LandLine_HandsFree.Controls.Add(this.L_LL_Microphone_HandsFree);
            this.GC_LandLine_HandsFree.Controls.Add(this.L_LL_Speaker_HandsFree);
            this.GC_LandLine_HandsFree.Controls.Add(this.TB_LL_Microphone_HandsFree);
            this.GC_LandLine_HandsFree.Location = new System.Drawing.Point(381, 308);
            this.GC_LandLine_HandsFree.Name = "GC_LandLine_HandsFree";
            this.GC_LandLine_HandsFree.Size = new System.Drawing.Size(365, 130);
            this.GC_LandLine_HandsFree.TabIndex = 72;
            this.GC_LandLine_HandsFree.Text = "GC_LandLine_HandsFree";
            this.GC_LandLine_HandsFree.Visible = false;
            // 
            // L_LL_SpeakerValue_HandsFree
            // 
            this.L_LL_SpeakerValue_HandsFree.AutoSize = true;
            this.L_LL_SpeakerValue_HandsFree.Location = new System.Drawing.Point(330, 86);
            this.L_LL_SpeakerValue_HandsFree.Name = "L_LL_SpeakerValue_HandsFree";
            this.L_LL_SpeakerValue_HandsFree.Size = new System.Drawing.Size(13, 13);
            this.L_LL_SpeakerValue_HandsFree.TabIndex = 28;
            this.L_LL_SpeakerValue_HandsFree.Text = "0";
            // 
            // L_LL_MicrophoneValue_HandsFree
            // 
            this.L_LL_MicrophoneValue_HandsFree.AutoSize = true;
            this.L_LL_MicrophoneValue_HandsFree.Location = new System.Drawing.Point(330, 49);
            this.L_LL_MicrophoneValue_HandsFree.Name = "L_LL_MicrophoneValue_HandsFree";
            this.L_LL_MicrophoneValue_HandsFree.Size = new System.Drawing.Size(13, 13);
            this.L_LL_MicrophoneValue_HandsFree.TabIndex = 27;
            this.L_LL_MicrophoneValue_HandsFree.Text = "0";
            // 
            // L_LL_Max_HandsFree
            // 
            this.L_LL_Max_HandsFree.AutoEllipsis = true;
            this.L_LL_Max_HandsFree.AutoSize = true;
            this.L_LL_Max_HandsFree.Location = new System.Drawing.Point(297, 25);
            this.L_LL_Max_HandsFree.Name = "L_LL_Max_HandsFree";
            this.L_LL_Max_HandsFree.Size = new System.Drawing.Size(27, 13);
            this.L_LL_Max_HandsFree.TabIndex = 13;
            this.L_LL_Max_HandsFree.Text = "Max";
            this.L_LL_Max_HandsFree.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_LL_Min_HandsFree
            // 
            this.L_LL_Min_HandsFree.AutoEllipsis = true;
            this.L_LL_Min_HandsFree.AutoSize = true;
            this.L_LL_Min_HandsFree.Location = new System.Drawing.Point(105, 25);
            this.L_LL_Min_HandsFree.Name = "L_LL_Min_HandsFree";
            this.L_LL_Min_HandsFree.Size = new System.Drawing.Size(23, 13);
            this.L_LL_Min_HandsFree.TabIndex = 14;
            this.L_LL_Min_HandsFree.Text = "Min";
            // 
            // TB_LL_Speaker_HandsFree
            // 
            this.TB_LL_Speaker_HandsFree.BackColor = System.Drawing.Color.Transparent;
            this.TB_LL_Speaker_HandsFree.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_LL_Speaker_HandsFree.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_LL_Speaker_HandsFree.DefinedColors")));
            this.TB_LL_Speaker_HandsFree.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_LL_Speaker_HandsFree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_LL_Speaker_HandsFree.IndentHeight = 6;
            this.TB_LL_Speaker_HandsFree.Location = new System.Drawing.Point(104, 76);
            this.TB_LL_Speaker_HandsFree.Maximum = 10;
            this.TB_LL_Speaker_HandsFree.MaximumLimit = 10;
            this.TB_LL_Speaker_HandsFree.Minimum = 0;
            this.TB_LL_Speaker_HandsFree.MinimumLimit = 0;
            this.TB_LL_Speaker_HandsFree.Name = "TB_LL_Speaker_HandsFree";
            this.TB_LL_Speaker_HandsFree.PositionMarkedByArrow = -1;
            this.TB_LL_Speaker_HandsFree.Size = new System.Drawing.Size(223, 33);
            this.TB_LL_Speaker_HandsFree.TabIndex = 25;
            this.TB_LL_Speaker_HandsFree.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_LL_Speaker_HandsFree.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_LL_Speaker_HandsFree.TickHeight = 4;
            this.TB_LL_Speaker_HandsFree.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_LL_Speaker_HandsFree.TickTexts")));
            this.TB_LL_Speaker_HandsFree.TickTextSpace = 0;
            this.TB_LL_Speaker_HandsFree.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_LL_Speaker_HandsFree.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_LL_Speaker_HandsFree.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_LL_Speaker_HandsFree.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_LL_Speaker_HandsFree.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_LL_Speaker_HandsFree.TrackLineHeight = 8;
            this.TB_LL_Speaker_HandsFree.Value = 0;
            this.TB_LL_Speaker_HandsFree.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_LL_Speaker_HandsFree_ValueChanged);
            // 
            // L_LL_Microphone_HandsFree
            // 
            this.L_LL_Microphone_HandsFree.Location = new System.Drawing.Point(5, 42);
            this.L_LL_Microphone_HandsFree.Name = "L_LL_Microphone_HandsFree";
            this.L_LL_Microphone_HandsFree.Size = new System.Drawing.Size(90, 33);
            this.L_LL_Microphone_HandsFree.TabIndex = 12;
            this.L_LL_Microphone_HandsFree.Text = "Microphone";
            this.L_LL_Microphone_HandsFree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_LL_Microphone_HandsFree.UseCompatibleTextRendering = true;
            // 
            // L_LL_Speaker_HandsFree
            // 
            this.L_LL_Speaker_HandsFree.Location = new System.Drawing.Point(5, 76);
            this.L_LL_Speaker_HandsFree.Name = "L_LL_Speaker_HandsFree";
            this.L_LL_Speaker_HandsFree.Size = new System.Drawing.Size(90, 33);
            this.L_LL_Speaker_HandsFree.TabIndex = 11;
            this.L_LL_Speaker_HandsFree.Text = "Speaker";
            this.L_LL_Speaker_HandsFree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_LL_Speaker_HandsFree.UseCompatibleTextRendering = true;
            // 
            // TB_LL_Microphone_HandsFree
            // 
            this.TB_LL_Microphone_HandsFree.BackColor = System.Drawing.Color.Transparent;
            this.TB_LL_Microphone_HandsFree.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_LL_Microphone_HandsFree.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_LL_Microphone_HandsFree.DefinedColors")));
            this.TB_LL_Microphone_HandsFree.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_LL_Microphone_HandsFree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_LL_Microphone_HandsFree.IndentHeight = 6;
            this.TB_LL_Microphone_HandsFree.Location = new System.Drawing.Point(104, 39);
            this.TB_LL_Microphone_HandsFree.Maximum = 10;
            this.TB_LL_Microphone_HandsFree.MaximumLimit = 10;
            this.TB_LL_Microphone_HandsFree.Minimum = 0;
            this.TB_LL_Microphone_HandsFree.MinimumLimit = 0;
            this.TB_LL_Microphone_HandsFree.Name = "TB_LL_Microphone_HandsFree";
            this.TB_LL_Microphone_HandsFree.PositionMarkedByArrow = -1;
            this.TB_LL_Microphone_HandsFree.Size = new System.Drawing.Size(223, 33);
            this.TB_LL_Microphone_HandsFree.TabIndex = 24;
            this.TB_LL_Microphone_HandsFree.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_LL_Microphone_HandsFree.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_LL_Microphone_HandsFree.TickHeight = 4;
            this.TB_LL_Microphone_HandsFree.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_LL_Microphone_HandsFree.TickTexts")));
            this.TB_LL_Microphone_HandsFree.TickTextSpace = 0;
            this.TB_LL_Microphone_HandsFree.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_LL_Microphone_HandsFree.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_LL_Microphone_HandsFree.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_LL_Microphone_HandsFree.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_LL_Microphone_HandsFree.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_LL_Microphone_HandsFree.TrackLineHeight = 8;
            this.TB_LL_Microphone_HandsFree.Value = 0;
            this.TB_LL_Microphone_HandsFree.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_LL_Microphone_HandsFree_ValueChanged);
            // 
            // GC_LandLine_Handy
            // 
            this.GC_LandLine_Handy.Controls.Add(this.L_LL_SpeakerValue_Handy);
            this.GC_LandLine_Handy.Controls.Add(this.L_LL_MicrophoneValue_Handy);
            this.GC_LandLine_Handy.Controls.Add(this.L_LL_Max_Handy);
            this.GC_LandLine_Handy.Controls.Add(this.L_LL_Min_Handy);
            this.GC_LandLine_Handy.Controls.Add(this.TB_LL_Speaker_Handy);
            this.GC_LandLine_Handy.Controls.Add(this.L_LL_Microphone_Handy);
            this.GC_LandLine_Handy.Controls.Add(this.L_LL_Speaker_Handy);
            this.GC_LandLine_Handy.Controls.Add(this.TB_LL_Microphone_Handy);
            this.GC_LandLine_Handy.Location = new System.Drawing.Point(9, 308);
            this.GC_LandLine_Handy.Name = "GC_LandLine_Handy";
            this.GC_LandLine_Handy.Size = new System.Drawing.Size(365, 130);
            this.GC_LandLine_Handy.TabIndex = 71;
            this.GC_LandLine_Handy.Text = "GC_LandLine_Handy";
            this.GC_LandLine_Handy.Visible = false;
            // 
            // L_LL_SpeakerValue_Handy
            // 
            this.L_LL_SpeakerValue_Handy.AutoSize = true;
            this.L_LL_SpeakerValue_Handy.Location = new System.Drawing.Point(330, 86);
            this.L_LL_SpeakerValue_Handy.Name = "L_LL_SpeakerValue_Handy";
            this.L_LL_SpeakerValue_Handy.Size = new System.Drawing.Size(13, 13);
            this.L_LL_SpeakerValue_Handy.TabIndex = 28;
            this.L_LL_SpeakerValue_Handy.Text = "0";
            // 
            // L_LL_MicrophoneValue_Handy
            // 
            this.L_LL_MicrophoneValue_Handy.AutoSize = true;
            this.L_LL_MicrophoneValue_Handy.Location = new System.Drawing.Point(330, 49);
            this.L_LL_MicrophoneValue_Handy.Name = "L_LL_MicrophoneValue_Handy";
            this.L_LL_MicrophoneValue_Handy.Size = new System.Drawing.Size(13, 13);
            this.L_LL_MicrophoneValue_Handy.TabIndex = 27;
            this.L_LL_MicrophoneValue_Handy.Text = "0";
            // 
            // L_LL_Max_Handy
            // 
            this.L_LL_Max_Handy.AutoEllipsis = true;
            this.L_LL_Max_Handy.AutoSize = true;
            this.L_LL_Max_Handy.Location = new System.Drawing.Point(297, 25);
            this.L_LL_Max_Handy.Name = "L_LL_Max_Handy";
            this.L_LL_Max_Handy.Size = new System.Drawing.Size(27, 13);
            this.L_LL_Max_Handy.TabIndex = 13;
            this.L_LL_Max_Handy.Text = "Max";
            this.L_LL_Max_Handy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_LL_Min_Handy
            // 
            this.L_LL_Min_Handy.AutoEllipsis = true;
            this.L_LL_Min_Handy.AutoSize = true;
            this.L_LL_Min_Handy.Location = new System.Drawing.Point(105, 25);
            this.L_LL_Min_Handy.Name = "L_LL_Min_Handy";
            this.L_LL_Min_Handy.Size = new System.Drawing.Size(23, 13);
            this.L_LL_Min_Handy.TabIndex = 14;
            this.L_LL_Min_Handy.Text = "Min";
            // 
            // TB_LL_Speaker_Handy
            // 
            this.TB_LL_Speaker_Handy.BackColor = System.Drawing.Color.Transparent;
            this.TB_LL_Speaker_Handy.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_LL_Speaker_Handy.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_LL_Speaker_Handy.DefinedColors")));
            this.TB_LL_Speaker_Handy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_LL_Speaker_Handy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_LL_Speaker_Handy.IndentHeight = 6;
            this.TB_LL_Speaker_Handy.Location = new System.Drawing.Point(104, 76);
            this.TB_LL_Speaker_Handy.Maximum = 10;
            this.TB_LL_Speaker_Handy.MaximumLimit = 10;
            this.TB_LL_Speaker_Handy.Minimum = 0;
            this.TB_LL_Speaker_Handy.MinimumLimit = 0;
            this.TB_LL_Speaker_Handy.Name = "TB_LL_Speaker_Handy";
            this.TB_LL_Speaker_Handy.PositionMarkedByArrow = -1;
            this.TB_LL_Speaker_Handy.Size = new System.Drawing.Size(223, 33);
            this.TB_LL_Speaker_Handy.TabIndex = 25;
            this.TB_LL_Speaker_Handy.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_LL_Speaker_Handy.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_LL_Speaker_Handy.TickHeight = 4;
            this.TB_LL_Speaker_Handy.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_LL_Speaker_Handy.TickTexts")));
            this.TB_LL_Speaker_Handy.TickTextSpace = 0;
            this.TB_LL_Speaker_Handy.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_LL_Speaker_Handy.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_LL_Speaker_Handy.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_LL_Speaker_Handy.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_LL_Speaker_Handy.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_LL_Speaker_Handy.TrackLineHeight = 8;
            this.TB_LL_Speaker_Handy.Value = 0;
            this.TB_LL_Speaker_Handy.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_LL_Speaker_ValueChanged);
            // 
            // L_LL_Microphone_Handy
            // 
            this.L_LL_Microphone_Handy.Location = new System.Drawing.Point(5, 42);
            this.L_LL_Microphone_Handy.Name = "L_LL_Microphone_Handy";
            this.L_LL_Microphone_Handy.Size = new System.Drawing.Size(90, 33);
            this.L_LL_Microphone_Handy.TabIndex = 12;
            this.L_LL_Microphone_Handy.Text = "Microphone";
            this.L_LL_Microphone_Handy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_LL_Microphone_Handy.UseCompatibleTextRendering = true;
            // 
            // L_LL_Speaker_Handy
            // 
            this.L_LL_Speaker_Handy.Location = new System.Drawing.Point(5, 76);
            this.L_LL_Speaker_Handy.Name = "L_LL_Speaker_Handy";
            this.L_LL_Speaker_Handy.Size = new System.Drawing.Size(90, 33);
            this.L_LL_Speaker_Handy.TabIndex = 11;
            this.L_LL_Speaker_Handy.Text = "Speaker";
            this.L_LL_Speaker_Handy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_LL_Speaker_Handy.UseCompatibleTextRendering = true;
            // 
            // TB_LL_Microphone_Handy
            // 
            this.TB_LL_Microphone_Handy.BackColor = System.Drawing.Color.Transparent;
            this.TB_LL_Microphone_Handy.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_LL_Microphone_Handy.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_LL_Microphone_Handy.DefinedColors")));
            this.TB_LL_Microphone_Handy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_LL_Microphone_Handy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_LL_Microphone_Handy.IndentHeight = 6;
            this.TB_LL_Microphone_Handy.Location = new System.Drawing.Point(104, 39);
            this.TB_LL_Microphone_Handy.Maximum = 10;
            this.TB_LL_Microphone_Handy.MaximumLimit = 10;
            this.TB_LL_Microphone_Handy.Minimum = 0;
            this.TB_LL_Microphone_Handy.MinimumLimit = 0;
            this.TB_LL_Microphone_Handy.Name = "TB_LL_Microphone_Handy";
            this.TB_LL_Microphone_Handy.PositionMarkedByArrow = -1;
            this.TB_LL_Microphone_Handy.Size = new System.Drawing.Size(223, 33);
            this.TB_LL_Microphone_Handy.TabIndex = 24;
            this.TB_LL_Microphone_Handy.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_LL_Microphone_Handy.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_LL_Microphone_Handy.TickHeight = 4;
            this.TB_LL_Microphone_Handy.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_LL_Microphone_Handy.TickTexts")));
            this.TB_LL_Microphone_Handy.TickTextSpace = 0;
            this.TB_LL_Microphone_Handy.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_LL_Microphone_Handy.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_LL_Microphone_Handy.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_LL_Microphone_Handy.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_LL_Microphone_Handy.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_LL_Microphone_Handy.TrackLineHeight = 8;
            this.TB_LL_Microphone_Handy.Value = 0;
            this.TB_LL_Microphone_Handy.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_LL_Microphone_ValueChanged);
            // 
            // GB_HANDSFREE
            // 
            this.GB_HANDSFREE.Controls.Add(this.HandsfreeToneLbl);
            this.GB_HANDSFREE.Controls.Add(this.HandsfreeSpeakerLbl);
            this.GB_HANDSFREE.Controls.Add(this.L_HANDSFREE_TONES);
            this.GB_HANDSFREE.Controls.Add(this.L_HANDSFREE_MAX);
            this.GB_HANDSFREE.Controls.Add(this.L_HANDSFREE_MIN);
            this.GB_HANDSFREE.Controls.Add(this.L_HANDSFREE_SPEAKER);
            this.GB_HANDSFREE.Controls.Add(this.TB_HANDSFREE_TONESMAC);
            this.GB_HANDSFREE.Controls.Add(this.TB_HANDSFREE_SPEAKERMAC);
            this.GB_HANDSFREE.Location = new System.Drawing.Point(381, 178);
            this.GB_HANDSFREE.Name = "GB_HANDSFREE";
            this.GB_HANDSFREE.Size = new System.Drawing.Size(365, 124);
            this.GB_HANDSFREE.TabIndex = 60;
            this.GB_HANDSFREE.Text = "GB_HANDSFREE";
            // 
            // HandsfreeToneLbl
            // 
            this.HandsfreeToneLbl.AutoSize = true;
            this.HandsfreeToneLbl.Location = new System.Drawing.Point(330, 86);
            this.HandsfreeToneLbl.Name = "HandsfreeToneLbl";
            this.HandsfreeToneLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsfreeToneLbl.TabIndex = 26;
            this.HandsfreeToneLbl.Text = "0";
            // 
            // HandsfreeSpeakerLbl
            // 
            this.HandsfreeSpeakerLbl.AutoSize = true;
            this.HandsfreeSpeakerLbl.Location = new System.Drawing.Point(330, 49);
            this.HandsfreeSpeakerLbl.Name = "HandsfreeSpeakerLbl";
            this.HandsfreeSpeakerLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsfreeSpeakerLbl.TabIndex = 25;
            this.HandsfreeSpeakerLbl.Text = "0";
            // 
            // L_HANDSFREE_TONES
            // 
            this.L_HANDSFREE_TONES.Location = new System.Drawing.Point(5, 76);
            this.L_HANDSFREE_TONES.Name = "L_HANDSFREE_TONES";
            this.L_HANDSFREE_TONES.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSFREE_TONES.TabIndex = 15;
            this.L_HANDSFREE_TONES.Text = "Tones";
            this.L_HANDSFREE_TONES.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSFREE_TONES.UseCompatibleTextRendering = true;
            // 
            // L_HANDSFREE_MAX
            // 
            this.L_HANDSFREE_MAX.AutoEllipsis = true;
            this.L_HANDSFREE_MAX.AutoSize = true;
            this.L_HANDSFREE_MAX.Location = new System.Drawing.Point(297, 25);
            this.L_HANDSFREE_MAX.Name = "L_HANDSFREE_MAX";
            this.L_HANDSFREE_MAX.Size = new System.Drawing.Size(27, 13);
            this.L_HANDSFREE_MAX.TabIndex = 11;
            this.L_HANDSFREE_MAX.Text = "Max";
            this.L_HANDSFREE_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_HANDSFREE_MIN
            // 
            this.L_HANDSFREE_MIN.AutoEllipsis = true;
            this.L_HANDSFREE_MIN.AutoSize = true;
            this.L_HANDSFREE_MIN.Location = new System.Drawing.Point(105, 25);
            this.L_HANDSFREE_MIN.Name = "L_HANDSFREE_MIN";
            this.L_HANDSFREE_MIN.Size = new System.Drawing.Size(23, 13);
            this.L_HANDSFREE_MIN.TabIndex = 14;
            this.L_HANDSFREE_MIN.Text = "Min";
            // 
            // L_HANDSFREE_SPEAKER
            // 
            this.L_HANDSFREE_SPEAKER.Location = new System.Drawing.Point(5, 39);
            this.L_HANDSFREE_SPEAKER.Name = "L_HANDSFREE_SPEAKER";
            this.L_HANDSFREE_SPEAKER.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSFREE_SPEAKER.TabIndex = 8;
            this.L_HANDSFREE_SPEAKER.Text = "Speaker";
            this.L_HANDSFREE_SPEAKER.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSFREE_SPEAKER.UseCompatibleTextRendering = true;
            // 
            // TB_HANDSFREE_TONESMAC
            // 
            this.TB_HANDSFREE_TONESMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSFREE_TONESMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSFREE_TONESMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_TONESMAC.DefinedColors")));
            this.TB_HANDSFREE_TONESMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSFREE_TONESMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSFREE_TONESMAC.IndentHeight = 6;
            this.TB_HANDSFREE_TONESMAC.Location = new System.Drawing.Point(101, 76);
            this.TB_HANDSFREE_TONESMAC.Maximum = 10;
            this.TB_HANDSFREE_TONESMAC.MaximumLimit = 10;
            this.TB_HANDSFREE_TONESMAC.Minimum = 0;
            this.TB_HANDSFREE_TONESMAC.MinimumLimit = 0;
            this.TB_HANDSFREE_TONESMAC.Name = "TB_HANDSFREE_TONESMAC";
            this.TB_HANDSFREE_TONESMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSFREE_TONESMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSFREE_TONESMAC.TabIndex = 23;
            this.TB_HANDSFREE_TONESMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSFREE_TONESMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSFREE_TONESMAC.TickHeight = 4;
            this.TB_HANDSFREE_TONESMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_TONESMAC.TickTexts")));
            this.TB_HANDSFREE_TONESMAC.TickTextSpace = 0;
            this.TB_HANDSFREE_TONESMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_TONESMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSFREE_TONESMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_TONESMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSFREE_TONESMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSFREE_TONESMAC.TrackLineHeight = 8;
            this.TB_HANDSFREE_TONESMAC.Value = 0;
            this.TB_HANDSFREE_TONESMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSFREE_TONESMAC_ValueChanged);
            // 
            // TB_HANDSFREE_SPEAKERMAC
            // 
            this.TB_HANDSFREE_SPEAKERMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSFREE_SPEAKERMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSFREE_SPEAKERMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_SPEAKERMAC.DefinedColors")));
            this.TB_HANDSFREE_SPEAKERMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSFREE_SPEAKERMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSFREE_SPEAKERMAC.IndentHeight = 6;
            this.TB_HANDSFREE_SPEAKERMAC.Location = new System.Drawing.Point(101, 39);
            this.TB_HANDSFREE_SPEAKERMAC.Maximum = 10;
            this.TB_HANDSFREE_SPEAKERMAC.MaximumLimit = 10;
            this.TB_HANDSFREE_SPEAKERMAC.Minimum = 0;
            this.TB_HANDSFREE_SPEAKERMAC.MinimumLimit = 0;
            this.TB_HANDSFREE_SPEAKERMAC.Name = "TB_HANDSFREE_SPEAKERMAC";
            this.TB_HANDSFREE_SPEAKERMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSFREE_SPEAKERMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSFREE_SPEAKERMAC.TabIndex = 22;
            this.TB_HANDSFREE_SPEAKERMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSFREE_SPEAKERMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSFREE_SPEAKERMAC.TickHeight = 4;
            this.TB_HANDSFREE_SPEAKERMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSFREE_SPEAKERMAC.TickTexts")));
            this.TB_HANDSFREE_SPEAKERMAC.TickTextSpace = 0;
            this.TB_HANDSFREE_SPEAKERMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_SPEAKERMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSFREE_SPEAKERMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSFREE_SPEAKERMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSFREE_SPEAKERMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSFREE_SPEAKERMAC.TrackLineHeight = 8;
            this.TB_HANDSFREE_SPEAKERMAC.Value = 0;
            this.TB_HANDSFREE_SPEAKERMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSFREE_SPEAKERMAC_ValueChanged);
            // 
            // GB_HANDY
            // 
            this.GB_HANDY.Controls.Add(this.HandsetToneLbl);
            this.GB_HANDY.Controls.Add(this.HandsetSpeakerLbl);
            this.GB_HANDY.Controls.Add(this.L_HANDSET_TONES);
            this.GB_HANDY.Controls.Add(this.L_HANDSET_MAX);
            this.GB_HANDY.Controls.Add(this.L_HANDSET_MIN);
            this.GB_HANDY.Controls.Add(this.L_HANDSET_SPEAKER);
            this.GB_HANDY.Controls.Add(this.TB_HANDSET_TONESMAC);
            this.GB_HANDY.Controls.Add(this.TB_HANDSET_SPEAKERMAC);
            this.GB_HANDY.Location = new System.Drawing.Point(9, 178);
            this.GB_HANDY.Name = "GB_HANDY";
            this.GB_HANDY.Size = new System.Drawing.Size(365, 124);
            this.GB_HANDY.TabIndex = 50;
            this.GB_HANDY.Text = "GB_HANDY";
            // 
            // HandsetToneLbl
            // 
            this.HandsetToneLbl.AutoSize = true;
            this.HandsetToneLbl.Location = new System.Drawing.Point(333, 86);
            this.HandsetToneLbl.Name = "HandsetToneLbl";
            this.HandsetToneLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsetToneLbl.TabIndex = 23;
            this.HandsetToneLbl.Text = "0";
            // 
            // HandsetSpeakerLbl
            // 
            this.HandsetSpeakerLbl.AutoSize = true;
            this.HandsetSpeakerLbl.Location = new System.Drawing.Point(333, 49);
            this.HandsetSpeakerLbl.Name = "HandsetSpeakerLbl";
            this.HandsetSpeakerLbl.Size = new System.Drawing.Size(13, 13);
            this.HandsetSpeakerLbl.TabIndex = 22;
            this.HandsetSpeakerLbl.Text = "0";
            // 
            // L_HANDSET_TONES
            // 
            this.L_HANDSET_TONES.Location = new System.Drawing.Point(5, 76);
            this.L_HANDSET_TONES.Name = "L_HANDSET_TONES";
            this.L_HANDSET_TONES.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSET_TONES.TabIndex = 14;
            this.L_HANDSET_TONES.Text = "Tones";
            this.L_HANDSET_TONES.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSET_TONES.UseCompatibleTextRendering = true;
            // 
            // L_HANDSET_MAX
            // 
            this.L_HANDSET_MAX.AutoEllipsis = true;
            this.L_HANDSET_MAX.AutoSize = true;
            this.L_HANDSET_MAX.Location = new System.Drawing.Point(297, 25);
            this.L_HANDSET_MAX.Name = "L_HANDSET_MAX";
            this.L_HANDSET_MAX.Size = new System.Drawing.Size(27, 13);
            this.L_HANDSET_MAX.TabIndex = 11;
            this.L_HANDSET_MAX.Text = "Max";
            this.L_HANDSET_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_HANDSET_MIN
            // 
            this.L_HANDSET_MIN.AutoEllipsis = true;
            this.L_HANDSET_MIN.AutoSize = true;
            this.L_HANDSET_MIN.Location = new System.Drawing.Point(105, 25);
            this.L_HANDSET_MIN.Name = "L_HANDSET_MIN";
            this.L_HANDSET_MIN.Size = new System.Drawing.Size(23, 13);
            this.L_HANDSET_MIN.TabIndex = 13;
            this.L_HANDSET_MIN.Text = "Min";
            // 
            // L_HANDSET_SPEAKER
            // 
            this.L_HANDSET_SPEAKER.Location = new System.Drawing.Point(5, 39);
            this.L_HANDSET_SPEAKER.Name = "L_HANDSET_SPEAKER";
            this.L_HANDSET_SPEAKER.Size = new System.Drawing.Size(90, 33);
            this.L_HANDSET_SPEAKER.TabIndex = 10;
            this.L_HANDSET_SPEAKER.Text = "Speaker";
            this.L_HANDSET_SPEAKER.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HANDSET_SPEAKER.UseCompatibleTextRendering = true;
            // 
            // TB_HANDSET_TONESMAC
            // 
            this.TB_HANDSET_TONESMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSET_TONESMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSET_TONESMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_TONESMAC.DefinedColors")));
            this.TB_HANDSET_TONESMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSET_TONESMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSET_TONESMAC.IndentHeight = 6;
            this.TB_HANDSET_TONESMAC.Location = new System.Drawing.Point(104, 76);
            this.TB_HANDSET_TONESMAC.Maximum = 10;
            this.TB_HANDSET_TONESMAC.MaximumLimit = 10;
            this.TB_HANDSET_TONESMAC.Minimum = 0;
            this.TB_HANDSET_TONESMAC.MinimumLimit = 0;
            this.TB_HANDSET_TONESMAC.Name = "TB_HANDSET_TONESMAC";
            this.TB_HANDSET_TONESMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSET_TONESMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSET_TONESMAC.TabIndex = 20;
            this.TB_HANDSET_TONESMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSET_TONESMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSET_TONESMAC.TickHeight = 4;
            this.TB_HANDSET_TONESMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_TONESMAC.TickTexts")));
            this.TB_HANDSET_TONESMAC.TickTextSpace = 0;
            this.TB_HANDSET_TONESMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_TONESMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSET_TONESMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_TONESMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSET_TONESMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSET_TONESMAC.TrackLineHeight = 8;
            this.TB_HANDSET_TONESMAC.Value = 0;
            this.TB_HANDSET_TONESMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSET_TONESMAC_ValueChanged);
            // 
            // TB_HANDSET_SPEAKERMAC
            // 
            this.TB_HANDSET_SPEAKERMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_HANDSET_SPEAKERMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_HANDSET_SPEAKERMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_SPEAKERMAC.DefinedColors")));
            this.TB_HANDSET_SPEAKERMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_HANDSET_SPEAKERMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_HANDSET_SPEAKERMAC.IndentHeight = 6;
            this.TB_HANDSET_SPEAKERMAC.Location = new System.Drawing.Point(104, 39);
            this.TB_HANDSET_SPEAKERMAC.Maximum = 10;
            this.TB_HANDSET_SPEAKERMAC.MaximumLimit = 10;
            this.TB_HANDSET_SPEAKERMAC.Minimum = 0;
            this.TB_HANDSET_SPEAKERMAC.MinimumLimit = 0;
            this.TB_HANDSET_SPEAKERMAC.Name = "TB_HANDSET_SPEAKERMAC";
            this.TB_HANDSET_SPEAKERMAC.PositionMarkedByArrow = -1;
            this.TB_HANDSET_SPEAKERMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_HANDSET_SPEAKERMAC.TabIndex = 19;
            this.TB_HANDSET_SPEAKERMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_HANDSET_SPEAKERMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_HANDSET_SPEAKERMAC.TickHeight = 4;
            this.TB_HANDSET_SPEAKERMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_HANDSET_SPEAKERMAC.TickTexts")));
            this.TB_HANDSET_SPEAKERMAC.TickTextSpace = 0;
            this.TB_HANDSET_SPEAKERMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_SPEAKERMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_HANDSET_SPEAKERMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_HANDSET_SPEAKERMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_HANDSET_SPEAKERMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_HANDSET_SPEAKERMAC.TrackLineHeight = 8;
            this.TB_HANDSET_SPEAKERMAC.Value = 0;
            this.TB_HANDSET_SPEAKERMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_HANDSET_SPEAKERMAC_ValueChanged);
            // 
            // GB_SMS
            // 
            this.GB_SMS.Controls.Add(this.NUD_SMS_MELODYDX);
            this.GB_SMS.Controls.Add(this.SMSVolumeLbl);
            this.GB_SMS.Controls.Add(this.L_SMS_MAX);
            this.GB_SMS.Controls.Add(this.TB_SMS_VOLUMEMAC);
            this.GB_SMS.Controls.Add(this.L_SMS_MIN);
            this.GB_SMS.Controls.Add(this.L_SMS_VOLUME);
            this.GB_SMS.Controls.Add(this.L_SMS_MELODY);
            this.GB_SMS.Location = new System.Drawing.Point(381, 61);
            this.GB_SMS.Name = "GB_SMS";
            this.GB_SMS.Size = new System.Drawing.Size(365, 111);
            this.GB_SMS.TabIndex = 40;
            this.GB_SMS.Text = "GB_SMS";
            // 
            // NUD_SMS_MELODYDX
            // 
            this.NUD_SMS_MELODYDX.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_SMS_MELODYDX.Location = new System.Drawing.Point(104, 82);
            this.NUD_SMS_MELODYDX.MenuManager = this.ribbonToolbar;
            this.NUD_SMS_MELODYDX.Name = "NUD_SMS_MELODYDX";
            this.NUD_SMS_MELODYDX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.NUD_SMS_MELODYDX.Properties.Mask.EditMask = "f0";
            this.NUD_SMS_MELODYDX.Properties.MaxValue = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.NUD_SMS_MELODYDX.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_SMS_MELODYDX.Size = new System.Drawing.Size(49, 20);
            this.NUD_SMS_MELODYDX.TabIndex = 21;
            this.NUD_SMS_MELODYDX.ValueChanged += new System.EventHandler(this.NUD_SMS_MELODYDX_ValueChanged);
            // 
            // SMSVolumeLbl
            // 
            this.SMSVolumeLbl.AutoSize = true;
            this.SMSVolumeLbl.Location = new System.Drawing.Point(333, 49);
            this.SMSVolumeLbl.Name = "SMSVolumeLbl";
            this.SMSVolumeLbl.Size = new System.Drawing.Size(13, 13);
            this.SMSVolumeLbl.TabIndex = 20;
            this.SMSVolumeLbl.Text = "0";
            // 
            // L_SMS_MAX
            // 
            this.L_SMS_MAX.AutoEllipsis = true;
            this.L_SMS_MAX.AutoSize = true;
            this.L_SMS_MAX.Location = new System.Drawing.Point(297, 25);
            this.L_SMS_MAX.Name = "L_SMS_MAX";
            this.L_SMS_MAX.Size = new System.Drawing.Size(27, 13);
            this.L_SMS_MAX.TabIndex = 17;
            this.L_SMS_MAX.Text = "Max";
            this.L_SMS_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_SMS_VOLUMEMAC
            // 
            this.TB_SMS_VOLUMEMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_SMS_VOLUMEMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_SMS_VOLUMEMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_SMS_VOLUMEMAC.DefinedColors")));
            this.TB_SMS_VOLUMEMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_SMS_VOLUMEMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_SMS_VOLUMEMAC.IndentHeight = 6;
            this.TB_SMS_VOLUMEMAC.Location = new System.Drawing.Point(104, 39);
            this.TB_SMS_VOLUMEMAC.Maximum = 10;
            this.TB_SMS_VOLUMEMAC.MaximumLimit = 10;
            this.TB_SMS_VOLUMEMAC.Minimum = 0;
            this.TB_SMS_VOLUMEMAC.MinimumLimit = 0;
            this.TB_SMS_VOLUMEMAC.Name = "TB_SMS_VOLUMEMAC";
            this.TB_SMS_VOLUMEMAC.PositionMarkedByArrow = -1;
            this.TB_SMS_VOLUMEMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_SMS_VOLUMEMAC.TabIndex = 3;
            this.TB_SMS_VOLUMEMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_SMS_VOLUMEMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_SMS_VOLUMEMAC.TickHeight = 4;
            this.TB_SMS_VOLUMEMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_SMS_VOLUMEMAC.TickTexts")));
            this.TB_SMS_VOLUMEMAC.TickTextSpace = 0;
            this.TB_SMS_VOLUMEMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_SMS_VOLUMEMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_SMS_VOLUMEMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_SMS_VOLUMEMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_SMS_VOLUMEMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_SMS_VOLUMEMAC.TrackLineHeight = 8;
            this.TB_SMS_VOLUMEMAC.Value = 0;
            this.TB_SMS_VOLUMEMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_SMS_VOLUMEMAC_ValueChanged);
            // 
            // L_SMS_MIN
            // 
            this.L_SMS_MIN.AutoEllipsis = true;
            this.L_SMS_MIN.AutoSize = true;
            this.L_SMS_MIN.Location = new System.Drawing.Point(105, 25);
            this.L_SMS_MIN.Name = "L_SMS_MIN";
            this.L_SMS_MIN.Size = new System.Drawing.Size(23, 13);
            this.L_SMS_MIN.TabIndex = 18;
            this.L_SMS_MIN.Text = "Min";
            // 
            // L_SMS_VOLUME
            // 
            this.L_SMS_VOLUME.Location = new System.Drawing.Point(5, 39);
            this.L_SMS_VOLUME.Name = "L_SMS_VOLUME";
            this.L_SMS_VOLUME.Size = new System.Drawing.Size(95, 33);
            this.L_SMS_VOLUME.TabIndex = 16;
            this.L_SMS_VOLUME.Text = "Volume";
            this.L_SMS_VOLUME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_SMS_VOLUME.UseCompatibleTextRendering = true;
            // 
            // L_SMS_MELODY
            // 
            this.L_SMS_MELODY.Location = new System.Drawing.Point(5, 76);
            this.L_SMS_MELODY.Name = "L_SMS_MELODY";
            this.L_SMS_MELODY.Size = new System.Drawing.Size(95, 33);
            this.L_SMS_MELODY.TabIndex = 15;
            this.L_SMS_MELODY.Text = "Melody";
            this.L_SMS_MELODY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_SMS_MELODY.UseCompatibleTextRendering = true;
            // 
            // GB_KeyBoard
            // 
            this.GB_KeyBoard.Controls.Add(this.CB_KeyboardSoundsDX);
            this.GB_KeyBoard.Controls.Add(this.L_KeyboardSounds);
            this.GB_KeyBoard.Location = new System.Drawing.Point(381, 3);
            this.GB_KeyBoard.Name = "GB_KeyBoard";
            this.GB_KeyBoard.Size = new System.Drawing.Size(365, 52);
            this.GB_KeyBoard.TabIndex = 20;
            this.GB_KeyBoard.Text = "GB_KeyBoard";
            // 
            // CB_KeyboardSoundsDX
            // 
            this.CB_KeyboardSoundsDX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_KeyboardSoundsDX.Location = new System.Drawing.Point(158, 27);
            this.CB_KeyboardSoundsDX.MenuManager = this.ribbonToolbar;
            this.CB_KeyboardSoundsDX.Name = "CB_KeyboardSoundsDX";
            this.CB_KeyboardSoundsDX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_KeyboardSoundsDX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_KeyboardSoundsDX.Size = new System.Drawing.Size(161, 20);
            this.CB_KeyboardSoundsDX.TabIndex = 5;
            this.CB_KeyboardSoundsDX.SelectedIndexChanged += new System.EventHandler(this.CB_KeyboardSoundsDX_SelectedIndexChanged);
            // 
            // L_KeyboardSounds
            // 
            this.L_KeyboardSounds.AutoSize = true;
            this.L_KeyboardSounds.Location = new System.Drawing.Point(5, 31);
            this.L_KeyboardSounds.Name = "L_KeyboardSounds";
            this.L_KeyboardSounds.Size = new System.Drawing.Size(90, 13);
            this.L_KeyboardSounds.TabIndex = 3;
            this.L_KeyboardSounds.Text = "Keyboard sounds";
            // 
            // GB_General
            // 
            this.GB_General.Controls.Add(this.CB_SilentMode);
            this.GB_General.Location = new System.Drawing.Point(9, 3);
            this.GB_General.Name = "GB_General";
            this.GB_General.Size = new System.Drawing.Size(365, 52);
            this.GB_General.TabIndex = 10;
            this.GB_General.Text = "GB_General";
            // 
            // CB_SilentMode
            // 
            this.CB_SilentMode.AutoSize = true;
            this.CB_SilentMode.Location = new System.Drawing.Point(5, 29);
            this.CB_SilentMode.Name = "CB_SilentMode";
            this.CB_SilentMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CB_SilentMode.Size = new System.Drawing.Size(81, 17);
            this.CB_SilentMode.TabIndex = 16;
            this.CB_SilentMode.Text = "Silent mode";
            this.CB_SilentMode.UseVisualStyleBackColor = true;
            this.CB_SilentMode.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GB_Ring
            // 
            this.GB_Ring.Controls.Add(this.NUD_RING_MELODYDX);
            this.GB_Ring.Controls.Add(this.RingVolumeLbl);
            this.GB_Ring.Controls.Add(this.L_RING_MAX);
            this.GB_Ring.Controls.Add(this.TB_RING_VOLUMEMAC);
            this.GB_Ring.Controls.Add(this.L_RING_MIN);
            this.GB_Ring.Controls.Add(this.L_RING_VOLUME);
            this.GB_Ring.Controls.Add(this.L_RING_MELODY);
            this.GB_Ring.Location = new System.Drawing.Point(9, 61);
            this.GB_Ring.Name = "GB_Ring";
            this.GB_Ring.Size = new System.Drawing.Size(365, 111);
            this.GB_Ring.TabIndex = 30;
            this.GB_Ring.Text = "GB_Ring";
            // 
            // NUD_RING_MELODYDX
            // 
            this.NUD_RING_MELODYDX.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_RING_MELODYDX.Location = new System.Drawing.Point(104, 82);
            this.NUD_RING_MELODYDX.MenuManager = this.ribbonToolbar;
            this.NUD_RING_MELODYDX.Name = "NUD_RING_MELODYDX";
            this.NUD_RING_MELODYDX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.NUD_RING_MELODYDX.Properties.Mask.EditMask = "f0";
            this.NUD_RING_MELODYDX.Properties.MaxValue = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.NUD_RING_MELODYDX.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_RING_MELODYDX.Size = new System.Drawing.Size(49, 20);
            this.NUD_RING_MELODYDX.TabIndex = 20;
            this.NUD_RING_MELODYDX.ValueChanged += new System.EventHandler(this.NUD_RING_MELODYDX_ValueChanged);
            // 
            // RingVolumeLbl
            // 
            this.RingVolumeLbl.AutoSize = true;
            this.RingVolumeLbl.Location = new System.Drawing.Point(333, 49);
            this.RingVolumeLbl.Name = "RingVolumeLbl";
            this.RingVolumeLbl.Size = new System.Drawing.Size(13, 13);
            this.RingVolumeLbl.TabIndex = 19;
            this.RingVolumeLbl.Text = "0";
            // 
            // L_RING_MAX
            // 
            this.L_RING_MAX.AutoEllipsis = true;
            this.L_RING_MAX.AutoSize = true;
            this.L_RING_MAX.Location = new System.Drawing.Point(297, 25);
            this.L_RING_MAX.Name = "L_RING_MAX";
            this.L_RING_MAX.Size = new System.Drawing.Size(27, 13);
            this.L_RING_MAX.TabIndex = 16;
            this.L_RING_MAX.Text = "Max";
            this.L_RING_MAX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TB_RING_VOLUMEMAC
            // 
            this.TB_RING_VOLUMEMAC.BackColor = System.Drawing.Color.Transparent;
            this.TB_RING_VOLUMEMAC.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_RING_VOLUMEMAC.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_RING_VOLUMEMAC.DefinedColors")));
            this.TB_RING_VOLUMEMAC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_RING_VOLUMEMAC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_RING_VOLUMEMAC.IndentHeight = 6;
            this.TB_RING_VOLUMEMAC.Location = new System.Drawing.Point(104, 39);
            this.TB_RING_VOLUMEMAC.Maximum = 10;
            this.TB_RING_VOLUMEMAC.MaximumLimit = 10;
            this.TB_RING_VOLUMEMAC.Minimum = 0;
            this.TB_RING_VOLUMEMAC.MinimumLimit = 0;
            this.TB_RING_VOLUMEMAC.Name = "TB_RING_VOLUMEMAC";
            this.TB_RING_VOLUMEMAC.PositionMarkedByArrow = -1;
            this.TB_RING_VOLUMEMAC.Size = new System.Drawing.Size(223, 33);
            this.TB_RING_VOLUMEMAC.TabIndex = 2;
            this.TB_RING_VOLUMEMAC.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_RING_VOLUMEMAC.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_RING_VOLUMEMAC.TickHeight = 4;
            this.TB_RING_VOLUMEMAC.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_RING_VOLUMEMAC.TickTexts")));
            this.TB_RING_VOLUMEMAC.TickTextSpace = 0;
            this.TB_RING_VOLUMEMAC.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_RING_VOLUMEMAC.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_RING_VOLUMEMAC.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_RING_VOLUMEMAC.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_RING_VOLUMEMAC.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_RING_VOLUMEMAC.TrackLineHeight = 8;
            this.TB_RING_VOLUMEMAC.Value = 0;
            this.TB_RING_VOLUMEMAC.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_RING_VOLUMEMAC_ValueChanged);
            // 
            // L_RING_MIN
            // 
            this.L_RING_MIN.AutoEllipsis = true;
            this.L_RING_MIN.AutoSize = true;
            this.L_RING_MIN.Location = new System.Drawing.Point(105, 25);
            this.L_RING_MIN.Name = "L_RING_MIN";
            this.L_RING_MIN.Size = new System.Drawing.Size(23, 13);
            this.L_RING_MIN.TabIndex = 17;
            this.L_RING_MIN.Text = "Min";
            this.L_RING_MIN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_RING_VOLUME
            // 
            this.L_RING_VOLUME.Location = new System.Drawing.Point(5, 39);
            this.L_RING_VOLUME.Name = "L_RING_VOLUME";
            this.L_RING_VOLUME.Size = new System.Drawing.Size(95, 33);
            this.L_RING_VOLUME.TabIndex = 15;
            this.L_RING_VOLUME.Text = "Volume";
            this.L_RING_VOLUME.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_RING_VOLUME.UseCompatibleTextRendering = true;
            // 
            // L_RING_MELODY
            // 
            this.L_RING_MELODY.Location = new System.Drawing.Point(5, 76);
            this.L_RING_MELODY.Name = "L_RING_MELODY";
            this.L_RING_MELODY.Size = new System.Drawing.Size(95, 33);
            this.L_RING_MELODY.TabIndex = 14;
            this.L_RING_MELODY.Text = "Melody";
            this.L_RING_MELODY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_RING_MELODY.UseCompatibleTextRendering = true;
            // 
            // TP_CallSettings
            // 
            this.TP_CallSettings.Controls.Add(this.GC_CountrySettings);
            this.TP_CallSettings.Controls.Add(this.GC_RulesForNumbers);
            this.TP_CallSettings.Controls.Add(this.GC_RulesForContacts);
            this.TP_CallSettings.Controls.Add(this.GC_Lines);
            this.TP_CallSettings.Name = "TP_CallSettings";
            this.TP_CallSettings.Size = new System.Drawing.Size(762, 516);
            this.TP_CallSettings.Text = "TP_CallSettings";
            // 
            // GC_CountrySettings
            // 
            this.GC_CountrySettings.Controls.Add(this.TB_NationalPrefix);
            this.GC_CountrySettings.Controls.Add(this.L_NationalPrefix);
            this.GC_CountrySettings.Controls.Add(this.CBE_CountrySetting);
            this.GC_CountrySettings.Controls.Add(this.L_CountrySetting);
            this.GC_CountrySettings.Location = new System.Drawing.Point(384, 14);
            this.GC_CountrySettings.Name = "GC_CountrySettings";
            this.GC_CountrySettings.Size = new System.Drawing.Size(365, 94);
            this.GC_CountrySettings.TabIndex = 65;
            this.GC_CountrySettings.Text = "GC_CountrySettings";
            // 
            // TB_NationalPrefix
            // 
            this.TB_NationalPrefix.Location = new System.Drawing.Point(167, 58);
            this.TB_NationalPrefix.MaxLength = 8;
            this.TB_NationalPrefix.Name = "TB_NationalPrefix";
            this.TB_NationalPrefix.Size = new System.Drawing.Size(125, 21);
            this.TB_NationalPrefix.TabIndex = 38;
            this.TB_NationalPrefix.TextChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // L_NationalPrefix
            // 
            this.L_NationalPrefix.AutoEllipsis = true;
            this.L_NationalPrefix.Location = new System.Drawing.Point(13, 60);
            this.L_NationalPrefix.Name = "L_NationalPrefix";
            this.L_NationalPrefix.Size = new System.Drawing.Size(148, 19);
            this.L_NationalPrefix.TabIndex = 37;
            this.L_NationalPrefix.Text = "L_NationalPrefix";
            this.L_NationalPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_NationalPrefix.UseCompatibleTextRendering = true;
            // 
            // CBE_CountrySetting
            // 
            this.CBE_CountrySetting.Location = new System.Drawing.Point(167, 32);
            this.CBE_CountrySetting.MenuManager = this.ribbonToolbar;
            this.CBE_CountrySetting.Name = "CBE_CountrySetting";
            this.CBE_CountrySetting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CBE_CountrySetting.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CBE_CountrySetting.Size = new System.Drawing.Size(185, 20);
            this.CBE_CountrySetting.TabIndex = 32;
            this.CBE_CountrySetting.SelectedValueChanged += new System.EventHandler(this.CBE_CountrySetting_SelectedValueChanged);
            // 
            // L_CountrySetting
            // 
            this.L_CountrySetting.AutoEllipsis = true;
            this.L_CountrySetting.Location = new System.Drawing.Point(13, 33);
            this.L_CountrySetting.Name = "L_CountrySetting";
            this.L_CountrySetting.Size = new System.Drawing.Size(148, 19);
            this.L_CountrySetting.TabIndex = 31;
            this.L_CountrySetting.Text = "L_CountrySetting";
            this.L_CountrySetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_CountrySetting.UseCompatibleTextRendering = true;
            // 
            // GC_RulesForNumbers
            // 
            this.GC_RulesForNumbers.Controls.Add(this.uC_RuleList1);
            this.GC_RulesForNumbers.Location = new System.Drawing.Point(13, 230);
            this.GC_RulesForNumbers.Name = "GC_RulesForNumbers";
            this.GC_RulesForNumbers.Size = new System.Drawing.Size(433, 244);
            this.GC_RulesForNumbers.TabIndex = 64;
            this.GC_RulesForNumbers.Text = "GC_RulesForNumbers";
            // 
            // uC_RuleList1
            // 
            this.uC_RuleList1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uC_RuleList1.Appearance.Options.UseBackColor = true;
            this.uC_RuleList1.Config = null;
            this.uC_RuleList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_RuleList1.Location = new System.Drawing.Point(2, 22);
            this.uC_RuleList1.LookAndFeel.SkinName = "Blue";
            this.uC_RuleList1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uC_RuleList1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uC_RuleList1.Name = "uC_RuleList1";
            this.uC_RuleList1.Size = new System.Drawing.Size(429, 220);
            this.uC_RuleList1.TabIndex = 0;
            // 
            // GC_RulesForContacts
            // 
            this.GC_RulesForContacts.Controls.Add(this.L_HomeNumber);
            this.GC_RulesForContacts.Controls.Add(this.CBE_HomeNumber);
            this.GC_RulesForContacts.Controls.Add(this.L_WorkNumber);
            this.GC_RulesForContacts.Controls.Add(this.CBE_WorkNumber);
            this.GC_RulesForContacts.Controls.Add(this.L_MobileNumber);
            this.GC_RulesForContacts.Controls.Add(this.CBE_MobileNumber);
            this.GC_RulesForContacts.Location = new System.Drawing.Point(13, 114);
            this.GC_RulesForContacts.Name = "GC_RulesForContacts";
            this.GC_RulesForContacts.Size = new System.Drawing.Size(365, 110);
            this.GC_RulesForContacts.TabIndex = 62;
            this.GC_RulesForContacts.Text = "GC_RulesForContacts";
            // 
            // L_HomeNumber
            // 
            this.L_HomeNumber.AutoEllipsis = true;
            this.L_HomeNumber.Location = new System.Drawing.Point(13, 79);
            this.L_HomeNumber.Name = "L_HomeNumber";
            this.L_HomeNumber.Size = new System.Drawing.Size(188, 19);
            this.L_HomeNumber.TabIndex = 35;
            this.L_HomeNumber.Text = "L_HomeNumber";
            this.L_HomeNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_HomeNumber.UseCompatibleTextRendering = true;
            // 
            // CBE_HomeNumber
            // 
            this.CBE_HomeNumber.Location = new System.Drawing.Point(207, 79);
            this.CBE_HomeNumber.MenuManager = this.ribbonToolbar;
            this.CBE_HomeNumber.Name = "CBE_HomeNumber";
            this.CBE_HomeNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CBE_HomeNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CBE_HomeNumber.Size = new System.Drawing.Size(132, 20);
            this.CBE_HomeNumber.TabIndex = 36;
            this.CBE_HomeNumber.SelectedIndexChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // L_WorkNumber
            // 
            this.L_WorkNumber.AutoEllipsis = true;
            this.L_WorkNumber.Location = new System.Drawing.Point(13, 56);
            this.L_WorkNumber.Name = "L_WorkNumber";
            this.L_WorkNumber.Size = new System.Drawing.Size(188, 19);
            this.L_WorkNumber.TabIndex = 33;
            this.L_WorkNumber.Text = "L_WorkNumber";
            this.L_WorkNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_WorkNumber.UseCompatibleTextRendering = true;
            // 
            // CBE_WorkNumber
            // 
            this.CBE_WorkNumber.Location = new System.Drawing.Point(207, 56);
            this.CBE_WorkNumber.MenuManager = this.ribbonToolbar;
            this.CBE_WorkNumber.Name = "CBE_WorkNumber";
            this.CBE_WorkNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CBE_WorkNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CBE_WorkNumber.Size = new System.Drawing.Size(132, 20);
            this.CBE_WorkNumber.TabIndex = 34;
            this.CBE_WorkNumber.SelectedIndexChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // L_MobileNumber
            // 
            this.L_MobileNumber.AutoEllipsis = true;
            this.L_MobileNumber.Location = new System.Drawing.Point(13, 33);
            this.L_MobileNumber.Name = "L_MobileNumber";
            this.L_MobileNumber.Size = new System.Drawing.Size(188, 19);
            this.L_MobileNumber.TabIndex = 31;
            this.L_MobileNumber.Text = "L_MobileNumber";
            this.L_MobileNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_MobileNumber.UseCompatibleTextRendering = true;
            // 
            // CBE_MobileNumber
            // 
            this.CBE_MobileNumber.Location = new System.Drawing.Point(207, 33);
            this.CBE_MobileNumber.MenuManager = this.ribbonToolbar;
            this.CBE_MobileNumber.Name = "CBE_MobileNumber";
            this.CBE_MobileNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CBE_MobileNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CBE_MobileNumber.Size = new System.Drawing.Size(132, 20);
            this.CBE_MobileNumber.TabIndex = 32;
            this.CBE_MobileNumber.SelectedIndexChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GC_Lines
            // 
            this.GC_Lines.Controls.Add(this.TB_OutsideCallPrefix);
            this.GC_Lines.Controls.Add(this.L_OutsideCallPrefix);
            this.GC_Lines.Location = new System.Drawing.Point(13, 14);
            this.GC_Lines.Name = "GC_Lines";
            this.GC_Lines.Size = new System.Drawing.Size(365, 94);
            this.GC_Lines.TabIndex = 61;
            this.GC_Lines.Text = "GC_Lines";
            // 
            // TB_OutsideCallPrefix
            // 
            this.TB_OutsideCallPrefix.Location = new System.Drawing.Point(167, 30);
            this.TB_OutsideCallPrefix.MaxLength = 8;
            this.TB_OutsideCallPrefix.Name = "TB_OutsideCallPrefix";
            this.TB_OutsideCallPrefix.Size = new System.Drawing.Size(125, 21);
            this.TB_OutsideCallPrefix.TabIndex = 35;
            this.TB_OutsideCallPrefix.TextChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // L_OutsideCallPrefix
            // 
            this.L_OutsideCallPrefix.AutoEllipsis = true;
            this.L_OutsideCallPrefix.Location = new System.Drawing.Point(13, 32);
            this.L_OutsideCallPrefix.Name = "L_OutsideCallPrefix";
            this.L_OutsideCallPrefix.Size = new System.Drawing.Size(148, 19);
            this.L_OutsideCallPrefix.TabIndex = 33;
            this.L_OutsideCallPrefix.Text = "L_OutsideCallPrefix";
            this.L_OutsideCallPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_OutsideCallPrefix.UseCompatibleTextRendering = true;
            // 
            // TP_PhoneSettings
            // 
            this.TP_PhoneSettings.Controls.Add(this.GC_MobilePhones);
            this.TP_PhoneSettings.Controls.Add(this.GB_Advanced);
            this.TP_PhoneSettings.Controls.Add(this.GB_Bluetooth);
            this.TP_PhoneSettings.Controls.Add(this.GB_Call);
            this.TP_PhoneSettings.Controls.Add(this.GB_DateTime);
            this.TP_PhoneSettings.Controls.Add(this.GB_Language);
            this.TP_PhoneSettings.Name = "TP_PhoneSettings";
            this.TP_PhoneSettings.Size = new System.Drawing.Size(762, 516);
            this.TP_PhoneSettings.Text = "TP_PhoneSettings";
            // 
            // GC_MobilePhones
            // 
            this.GC_MobilePhones.Controls.Add(this.L_MobilePhone3);
            this.GC_MobilePhones.Controls.Add(this.L_MobilePhone2);
            this.GC_MobilePhones.Controls.Add(this.L_MobilePhone1);
            this.GC_MobilePhones.Controls.Add(this.CB_PowerSave3);
            this.GC_MobilePhones.Controls.Add(this.CB_PowerSave2);
            this.GC_MobilePhones.Controls.Add(this.CB_PowerSave1);
            this.GC_MobilePhones.Location = new System.Drawing.Point(381, 3);
            this.GC_MobilePhones.Name = "GC_MobilePhones";
            this.GC_MobilePhones.Size = new System.Drawing.Size(365, 184);
            this.GC_MobilePhones.TabIndex = 52;
            this.GC_MobilePhones.Text = "GC_MobilePhones";
            // 
            // L_MobilePhone3
            // 
            this.L_MobilePhone3.AutoEllipsis = true;
            this.L_MobilePhone3.AutoSize = true;
            this.L_MobilePhone3.Location = new System.Drawing.Point(5, 126);
            this.L_MobilePhone3.Name = "L_MobilePhone3";
            this.L_MobilePhone3.Size = new System.Drawing.Size(85, 18);
            this.L_MobilePhone3.TabIndex = 23;
            this.L_MobilePhone3.Text = "L_MobilePhone3";
            this.L_MobilePhone3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_MobilePhone3.UseCompatibleTextRendering = true;
            // 
            // L_MobilePhone2
            // 
            this.L_MobilePhone2.AutoEllipsis = true;
            this.L_MobilePhone2.AutoSize = true;
            this.L_MobilePhone2.Location = new System.Drawing.Point(5, 75);
            this.L_MobilePhone2.Name = "L_MobilePhone2";
            this.L_MobilePhone2.Size = new System.Drawing.Size(85, 18);
            this.L_MobilePhone2.TabIndex = 22;
            this.L_MobilePhone2.Text = "L_MobilePhone2";
            this.L_MobilePhone2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_MobilePhone2.UseCompatibleTextRendering = true;
            // 
            // L_MobilePhone1
            // 
            this.L_MobilePhone1.AutoEllipsis = true;
            this.L_MobilePhone1.AutoSize = true;
            this.L_MobilePhone1.Location = new System.Drawing.Point(5, 22);
            this.L_MobilePhone1.Name = "L_MobilePhone1";
            this.L_MobilePhone1.Size = new System.Drawing.Size(85, 18);
            this.L_MobilePhone1.TabIndex = 21;
            this.L_MobilePhone1.Text = "L_MobilePhone1";
            this.L_MobilePhone1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_MobilePhone1.UseCompatibleTextRendering = true;
            // 
            // CB_PowerSave3
            // 
            this.CB_PowerSave3.AutoSize = true;
            this.CB_PowerSave3.Location = new System.Drawing.Point(47, 147);
            this.CB_PowerSave3.Name = "CB_PowerSave3";
            this.CB_PowerSave3.Size = new System.Drawing.Size(90, 17);
            this.CB_PowerSave3.TabIndex = 11;
            this.CB_PowerSave3.Text = "Power saving";
            this.CB_PowerSave3.UseVisualStyleBackColor = true;
            this.CB_PowerSave3.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_PowerSave2
            // 
            this.CB_PowerSave2.AutoSize = true;
            this.CB_PowerSave2.Location = new System.Drawing.Point(47, 96);
            this.CB_PowerSave2.Name = "CB_PowerSave2";
            this.CB_PowerSave2.Size = new System.Drawing.Size(90, 17);
            this.CB_PowerSave2.TabIndex = 10;
            this.CB_PowerSave2.Text = "Power saving";
            this.CB_PowerSave2.UseVisualStyleBackColor = true;
            this.CB_PowerSave2.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_PowerSave1
            // 
            this.CB_PowerSave1.AutoSize = true;
            this.CB_PowerSave1.Location = new System.Drawing.Point(47, 43);
            this.CB_PowerSave1.Name = "CB_PowerSave1";
            this.CB_PowerSave1.Size = new System.Drawing.Size(90, 17);
            this.CB_PowerSave1.TabIndex = 9;
            this.CB_PowerSave1.Text = "Power saving";
            this.CB_PowerSave1.UseVisualStyleBackColor = true;
            this.CB_PowerSave1.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GB_Advanced
            // 
            this.GB_Advanced.Controls.Add(this.CB_InternalContacts);
            this.GB_Advanced.Controls.Add(this.CB_HeadSetSwitch);
            this.GB_Advanced.Controls.Add(this.CB_KeyboardAutorepeate);
            this.GB_Advanced.Controls.Add(this.CB_LongSMSConfirmation);
            this.GB_Advanced.Controls.Add(this.CB_AutopowerON);
            this.GB_Advanced.Location = new System.Drawing.Point(10, 193);
            this.GB_Advanced.Name = "GB_Advanced";
            this.GB_Advanced.Size = new System.Drawing.Size(365, 148);
            this.GB_Advanced.TabIndex = 30;
            this.GB_Advanced.Text = "GB_Advanced";
            // 
            // CB_InternalContacts
            // 
            this.CB_InternalContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_InternalContacts.Location = new System.Drawing.Point(2, 101);
            this.CB_InternalContacts.MenuManager = this.ribbonToolbar;
            this.CB_InternalContacts.Name = "CB_InternalContacts";
            this.CB_InternalContacts.Properties.Caption = "CB_InternalContacts";
            this.CB_InternalContacts.Size = new System.Drawing.Size(358, 19);
            this.CB_InternalContacts.TabIndex = 50;
            this.CB_InternalContacts.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_HeadSetSwitch
            // 
            this.CB_HeadSetSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_HeadSetSwitch.Location = new System.Drawing.Point(3, 124);
            this.CB_HeadSetSwitch.MenuManager = this.ribbonToolbar;
            this.CB_HeadSetSwitch.Name = "CB_HeadSetSwitch";
            this.CB_HeadSetSwitch.Properties.Caption = "CB_HeadSetSwitch";
            this.CB_HeadSetSwitch.Size = new System.Drawing.Size(358, 19);
            this.CB_HeadSetSwitch.TabIndex = 40;
            this.CB_HeadSetSwitch.Visible = false;
            this.CB_HeadSetSwitch.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_KeyboardAutorepeate
            // 
            this.CB_KeyboardAutorepeate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_KeyboardAutorepeate.Location = new System.Drawing.Point(2, 76);
            this.CB_KeyboardAutorepeate.MenuManager = this.ribbonToolbar;
            this.CB_KeyboardAutorepeate.Name = "CB_KeyboardAutorepeate";
            this.CB_KeyboardAutorepeate.Properties.Caption = "CB_KeyboardAutorepeate";
            this.CB_KeyboardAutorepeate.Size = new System.Drawing.Size(358, 19);
            this.CB_KeyboardAutorepeate.TabIndex = 30;
            this.CB_KeyboardAutorepeate.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_LongSMSConfirmation
            // 
            this.CB_LongSMSConfirmation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_LongSMSConfirmation.Location = new System.Drawing.Point(2, 29);
            this.CB_LongSMSConfirmation.MenuManager = this.ribbonToolbar;
            this.CB_LongSMSConfirmation.Name = "CB_LongSMSConfirmation";
            this.CB_LongSMSConfirmation.Properties.Caption = "CB_LongSMSConfirmation";
            this.CB_LongSMSConfirmation.Size = new System.Drawing.Size(358, 19);
            this.CB_LongSMSConfirmation.TabIndex = 10;
            this.CB_LongSMSConfirmation.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // CB_AutopowerON
            // 
            this.CB_AutopowerON.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_AutopowerON.Location = new System.Drawing.Point(2, 52);
            this.CB_AutopowerON.MenuManager = this.ribbonToolbar;
            this.CB_AutopowerON.Name = "CB_AutopowerON";
            this.CB_AutopowerON.Properties.Caption = "CB_AutopowerON";
            this.CB_AutopowerON.Size = new System.Drawing.Size(358, 19);
            this.CB_AutopowerON.TabIndex = 20;
            this.CB_AutopowerON.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GB_Bluetooth
            // 
            this.GB_Bluetooth.Controls.Add(this.L_DeviceName);
            this.GB_Bluetooth.Controls.Add(this.TB_DeviceName);
            this.GB_Bluetooth.Location = new System.Drawing.Point(10, 347);
            this.GB_Bluetooth.Name = "GB_Bluetooth";
            this.GB_Bluetooth.Size = new System.Drawing.Size(365, 63);
            this.GB_Bluetooth.TabIndex = 40;
            this.GB_Bluetooth.Text = "GB_Bluetooth";
            this.GB_Bluetooth.Visible = false;
            // 
            // L_DeviceName
            // 
            this.L_DeviceName.AutoEllipsis = true;
            this.L_DeviceName.AutoSize = true;
            this.L_DeviceName.Location = new System.Drawing.Point(2, 33);
            this.L_DeviceName.Name = "L_DeviceName";
            this.L_DeviceName.Size = new System.Drawing.Size(68, 13);
            this.L_DeviceName.TabIndex = 1;
            this.L_DeviceName.Text = "Device name";
            // 
            // TB_DeviceName
            // 
            this.TB_DeviceName.Location = new System.Drawing.Point(159, 30);
            this.TB_DeviceName.Name = "TB_DeviceName";
            this.TB_DeviceName.Size = new System.Drawing.Size(185, 21);
            this.TB_DeviceName.TabIndex = 10;
            this.TB_DeviceName.TextChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GB_Call
            // 
            this.GB_Call.Controls.Add(this.CB_HideOwnNum);
            this.GB_Call.Location = new System.Drawing.Point(10, 416);
            this.GB_Call.Name = "GB_Call";
            this.GB_Call.Size = new System.Drawing.Size(365, 52);
            this.GB_Call.TabIndex = 50;
            this.GB_Call.Text = "GB_Call";
            this.GB_Call.Visible = false;
            // 
            // CB_HideOwnNum
            // 
            this.CB_HideOwnNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_HideOwnNum.Location = new System.Drawing.Point(4, 26);
            this.CB_HideOwnNum.MenuManager = this.ribbonToolbar;
            this.CB_HideOwnNum.Name = "CB_HideOwnNum";
            this.CB_HideOwnNum.Properties.Caption = "CB_HideOwnNum";
            this.CB_HideOwnNum.Size = new System.Drawing.Size(358, 19);
            this.CB_HideOwnNum.TabIndex = 10;
            this.CB_HideOwnNum.CheckedChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GB_DateTime
            // 
            this.GB_DateTime.Controls.Add(this.BT_CurrentTimeDE);
            this.GB_DateTime.Controls.Add(this.L_DateTime);
            this.GB_DateTime.Controls.Add(this.DT_RealTimeClock);
            this.GB_DateTime.Location = new System.Drawing.Point(10, 72);
            this.GB_DateTime.Name = "GB_DateTime";
            this.GB_DateTime.Size = new System.Drawing.Size(365, 115);
            this.GB_DateTime.TabIndex = 20;
            this.GB_DateTime.Text = "GB_DateTime";
            // 
            // BT_CurrentTimeDE
            // 
            this.BT_CurrentTimeDE.Appearance.Options.UseTextOptions = true;
            this.BT_CurrentTimeDE.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.BT_CurrentTimeDE.Location = new System.Drawing.Point(159, 58);
            this.BT_CurrentTimeDE.Name = "BT_CurrentTimeDE";
            this.BT_CurrentTimeDE.Size = new System.Drawing.Size(185, 42);
            this.BT_CurrentTimeDE.TabIndex = 20;
            this.BT_CurrentTimeDE.Text = "simpleButton1";
            this.BT_CurrentTimeDE.Click += new System.EventHandler(this.BT_CurrentTimeDE_Click);
            // 
            // L_DateTime
            // 
            this.L_DateTime.AutoEllipsis = true;
            this.L_DateTime.AutoSize = true;
            this.L_DateTime.Location = new System.Drawing.Point(5, 32);
            this.L_DateTime.Name = "L_DateTime";
            this.L_DateTime.Size = new System.Drawing.Size(75, 18);
            this.L_DateTime.TabIndex = 9;
            this.L_DateTime.Text = "Date and time";
            this.L_DateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_DateTime.UseCompatibleTextRendering = true;
            // 
            // DT_RealTimeClock
            // 
            this.DT_RealTimeClock.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.DT_RealTimeClock.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DT_RealTimeClock.Location = new System.Drawing.Point(159, 31);
            this.DT_RealTimeClock.Name = "DT_RealTimeClock";
            this.DT_RealTimeClock.Size = new System.Drawing.Size(185, 21);
            this.DT_RealTimeClock.TabIndex = 10;
            this.DT_RealTimeClock.ValueChanged += new System.EventHandler(this.SomeValueChanged);
            // 
            // GB_Language
            // 
            this.GB_Language.Controls.Add(this.CB_LanguagesDX);
            this.GB_Language.Controls.Add(this.L_SelectLanguage);
            this.GB_Language.Location = new System.Drawing.Point(10, 3);
            this.GB_Language.Name = "GB_Language";
            this.GB_Language.Size = new System.Drawing.Size(365, 63);
            this.GB_Language.TabIndex = 10;
            this.GB_Language.Text = "GB_Language";
            // 
            // CB_LanguagesDX
            // 
            this.CB_LanguagesDX.Location = new System.Drawing.Point(159, 30);
            this.CB_LanguagesDX.MenuManager = this.ribbonToolbar;
            this.CB_LanguagesDX.Name = "CB_LanguagesDX";
            this.CB_LanguagesDX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_LanguagesDX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_LanguagesDX.Size = new System.Drawing.Size(185, 20);
            this.CB_LanguagesDX.TabIndex = 10;
            this.CB_LanguagesDX.SelectedIndexChanged += new System.EventHandler(this.CB_LanguagesDX_SelectedIndexChanged);
            // 
            // L_SelectLanguage
            // 
            this.L_SelectLanguage.AutoEllipsis = true;
            this.L_SelectLanguage.Location = new System.Drawing.Point(5, 31);
            this.L_SelectLanguage.Name = "L_SelectLanguage";
            this.L_SelectLanguage.Size = new System.Drawing.Size(148, 19);
            this.L_SelectLanguage.TabIndex = 7;
            this.L_SelectLanguage.Text = "Selected language:";
            this.L_SelectLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_SelectLanguage.UseCompatibleTextRendering = true;
            // 
            // TC_Configuration
            // 
            this.TC_Configuration.Location = new System.Drawing.Point(0, 95);
            this.TC_Configuration.Name = "TC_Configuration";
            this.TC_Configuration.SelectedTabPage = this.TP_PhoneSettings;
            this.TC_Configuration.Size = new System.Drawing.Size(768, 543);
            this.TC_Configuration.TabIndex = 2;
            this.TC_Configuration.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TP_PhoneSettings,
            this.TP_CallSettings,
            this.TP_Volume,
            this.TP_Display,
            this.TP_PhoneInfo});
            // 
            // FDeviceConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LC_Error);
            this.Controls.Add(this.TC_Configuration);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonToolbar);
            this.Name = "FDeviceConfiguration";
            this.Size = new System.Drawing.Size(780, 690);
            this.Load += new System.EventHandler(this.FPhoneConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            this.TP_PhoneInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_LanguagesInfo)).EndInit();
            this.GB_LanguagesInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_CommunicationInfo)).EndInit();
            this.GB_CommunicationInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_BasicInfo)).EndInit();
            this.GB_BasicInfo.ResumeLayout(false);
            this.TP_Display.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GB_ContrastSettings)).EndInit();
            this.GB_ContrastSettings.ResumeLayout(false);
            this.GB_ContrastSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_BackLight)).EndInit();
            this.GB_BackLight.ResumeLayout(false);
            this.GB_BackLight.PerformLayout();
            this.TP_Volume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_LandLine_HandsFree)).EndInit();
            this.GC_LandLine_HandsFree.ResumeLayout(false);
            this.GC_LandLine_HandsFree.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_LandLine_Handy)).EndInit();
            this.GC_LandLine_Handy.ResumeLayout(false);
            this.GC_LandLine_Handy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_HANDSFREE)).EndInit();
            this.GB_HANDSFREE.ResumeLayout(false);
            this.GB_HANDSFREE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_HANDY)).EndInit();
            this.GB_HANDY.ResumeLayout(false);
            this.GB_HANDY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_SMS)).EndInit();
            this.GB_SMS.ResumeLayout(false);
            this.GB_SMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_SMS_MELODYDX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_KeyBoard)).EndInit();
            this.GB_KeyBoard.ResumeLayout(false);
            this.GB_KeyBoard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_KeyboardSoundsDX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_General)).EndInit();
            this.GB_General.ResumeLayout(false);
            this.GB_General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Ring)).EndInit();
            this.GB_Ring.ResumeLayout(false);
            this.GB_Ring.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_RING_MELODYDX.Properties)).EndInit();
            this.TP_CallSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_CountrySettings)).EndInit();
            this.GC_CountrySettings.ResumeLayout(false);
            this.GC_CountrySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_CountrySetting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_RulesForNumbers)).EndInit();
            this.GC_RulesForNumbers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_RulesForContacts)).EndInit();
            this.GC_RulesForContacts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CBE_HomeNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_WorkNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_MobileNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Lines)).EndInit();
            this.GC_Lines.ResumeLayout(false);
            this.GC_Lines.PerformLayout();
            this.TP_PhoneSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GC_MobilePhones)).EndInit();
            this.GC_MobilePhones.ResumeLayout(false);
            this.GC_MobilePhones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Advanced)).EndInit();
            this.GB_Advanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CB_InternalContacts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_HeadSetSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_KeyboardAutorepeate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_LongSMSConfirmation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_AutopowerON.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Bluetooth)).EndInit();
            this.GB_Bluetooth.ResumeLayout(false);
            this.GB_Bluetooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Call)).EndInit();
            this.GB_Call.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CB_HideOwnNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GB_DateTime)).EndInit();
            this.GB_DateTime.ResumeLayout(false);
            this.GB_DateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GB_Language)).EndInit();
            this.GB_Language.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CB_LanguagesDX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TC_Configuration)).EndInit();
            this.TC_Configuration.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
