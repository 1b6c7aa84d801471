/*
 * Builds the settings ribbon, status bar and tab pages; the tabs start hidden.
 */
namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings : cCybeRaUserControl
    {
        /// <summary>
        /// Creates every control first; the numbered Part methods finish the setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDeviceSettings));
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.lblInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barItemProgress = new DevExpress.XtraBars.BarEditItem();
            this.ribbonToolbar = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.I_Icons = new DevExpress.Utils.ImageCollection(this.components);
            this.BT_Apply = new DevExpress.XtraBars.BarButtonItem();
            this.BEI_ProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.RIPB_Communication = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.BT_Refresh = new DevExpress.XtraBars.BarButtonItem();
            this.BT_Import = new DevExpress.XtraBars.BarButtonItem();
            this.BT_Export = new DevExpress.XtraBars.BarButtonItem();
            this.BBI_JTW1 = new DevExpress.XtraBars.BarButtonItem();
            this.RP_EYE02Config = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.RPG_Config = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.RPG_JTW1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.TC_EYE02 = new DevExpress.XtraTab.XtraTabControl();
            this.TP_ControlPanel = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl5 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.GC_Timers = new DevExpress.XtraEditors.GroupControl();
            this.uC_AutoArmList1 = new UC_AutoArmList();
            this.GC_Languages = new DevExpress.XtraEditors.GroupControl();
            this.CB_UseDiacriticalMarks = new System.Windows.Forms.CheckBox();
            this.CB_Language = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.I_LangIcons = new DevExpress.Utils.ImageCollection(this.components);
            this.P_Language = new DevExpress.XtraEditors.PanelControl();
            this.PB_AudioMenu = new System.Windows.Forms.PictureBox();
            this.LC_LanguageV = new DevExpress.XtraEditors.LabelControl();
            this.CB_LanguageAutomatic = new System.Windows.Forms.CheckBox();
            this.L_Language = new DevExpress.XtraEditors.LabelControl();
            this.SB_FactoryReset = new DevExpress.XtraEditors.SimpleButton();
            this.GC_DateTime = new DevExpress.XtraEditors.GroupControl();
            this.DTP_DateTime = new System.Windows.Forms.DateTimePicker();
            this.BT_SetCurrentTime = new DevExpress.XtraEditors.SimpleButton();
            this.LC_DateTime = new DevExpress.XtraEditors.LabelControl();
            this.BT_ChangeConfigPassword = new DevExpress.XtraEditors.SimpleButton();
            this.SB_UpdateFirmware = new DevExpress.XtraEditors.SimpleButton();
            this.BT_ChangeRemotePassword = new DevExpress.XtraEditors.SimpleButton();
            this.L_PowerMode = new System.Windows.Forms.Label();
            this.GC_Indicators = new DevExpress.XtraEditors.GroupControl();
            this.CB_AcusticSignalizationControl = new System.Windows.Forms.CheckBox();
            this.CB_AcusticSignalizationExitDelay = new System.Windows.Forms.CheckBox();
            this.CB_GreenLEDBlinks = new System.Windows.Forms.CheckBox();
            this.RB_PowerModeBattery = new System.Windows.Forms.RadioButton();
            this.GC_Alarm = new DevExpress.XtraEditors.GroupControl();
            this.L_ExitDelayValueDesc = new System.Windows.Forms.Label();
            this.L_AlertActivityDurationValueDesc = new System.Windows.Forms.Label();
            this.L_BlockOutgoingReportsValueDesc = new System.Windows.Forms.Label();
            this.L_BlockOutgoingReportsValue = new System.Windows.Forms.Label();
            this.CB_DOUBLE_ALERT_ALARM = new System.Windows.Forms.CheckBox();
            this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT = new System.Windows.Forms.CheckBox();
            this.CB_WRITE_ALERTS_TO_EVENT_LOG = new System.Windows.Forms.CheckBox();
            this.TB_BlockOutgoingReports = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_AlertActivityDuration = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_MaximumAlarms = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_ExitDelay = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_BlockOutgoingReports = new DevExpress.XtraEditors.LabelControl();
            this.L_AlertActivityDurationValue = new System.Windows.Forms.Label();
            this.L_AlertActivityDuration = new DevExpress.XtraEditors.LabelControl();
            this.L_MaximumAlarmsValue = new System.Windows.Forms.Label();
            this.L_ExitDelayValue = new System.Windows.Forms.Label();
            this.L_MaximumAlarms = new DevExpress.XtraEditors.LabelControl();
            this.L_ExitDelay = new DevExpress.XtraEditors.LabelControl();
            this.RB_PowerModeNormal = new System.Windows.Forms.RadioButton();
            this.TP_Camera = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl4 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.GC_Emails = new DevExpress.XtraEditors.GroupControl();
            this.CB_SEND_VIDEO_AS_SEPARETE_JPEG = new DevExpress.XtraEditors.CheckEdit();
            this.CB_ImageFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LC_ImageFormat = new DevExpress.XtraEditors.LabelControl();
            this.LC_KB_EMAIL = new DevExpress.XtraEditors.LabelControl();
            this.SE_MAX_EMAIL = new DevExpress.XtraEditors.SpinEdit();
            this.L_MAX_EMAIL = new DevExpress.XtraEditors.LabelControl();
            this.TE_SMTP_FROM = new DevExpress.XtraEditors.TextEdit();
            this.LC_SMTP_FROM = new DevExpress.XtraEditors.LabelControl();
            this.GC_Image = new DevExpress.XtraEditors.GroupControl();
            this.CBE_Pregriger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LC_Pregriger = new DevExpress.XtraEditors.LabelControl();
            this.CE_LastWATCHDataProtection = new DevExpress.XtraEditors.CheckEdit();
            this.CB_ImageQuality = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CBE_ImageSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.SB_AdvancedImageSettings = new DevExpress.XtraEditors.SimpleButton();
            this.CE_RecordVideoInSleep = new DevExpress.XtraEditors.CheckEdit();
            this.CE_InsertTimeStamp = new DevExpress.XtraEditors.CheckEdit();
            this.CB_NightVision = new DevExpress.XtraEditors.CheckEdit();
            this.L_ImageSize = new DevExpress.XtraEditors.LabelControl();
            this.L_ImageQuality = new DevExpress.XtraEditors.LabelControl();
            this.GC_Snap = new DevExpress.XtraEditors.GroupControl();
            this.LC_FrameRateMaxPosible = new DevExpress.XtraEditors.LabelControl();
            this.LC_MaximumRecordTimeExceeded = new DevExpress.XtraEditors.LabelControl();
            this.TB_CaptureVideoAfterAlarm = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_SnapDelayValue = new System.Windows.Forms.Label();
            this.LC_CAPTUREVIDEOAFTERALARM = new DevExpress.XtraEditors.LabelControl();
            this.TB_SNAPDELAY = new CybeRa.Components.TrackBar.MACTrackBar();
            this.CB_OnlySnapshots = new System.Windows.Forms.CheckBox();
            this.L_CaptureVideoAfterAlarmValue = new System.Windows.Forms.Label();
            this.L_SnapDelay = new DevExpress.XtraEditors.LabelControl();
            this.TP_ReportDetail = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.GC_Events = new DevExpress.XtraGrid.GridControl();
            this.BS_ReportLevels = new System.Windows.Forms.BindingSource(this.components);
            this.GV_ReportDetails = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.GB_Event = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colEventId = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colEventText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_ReportLevel = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.GB_HighCall = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHighCall = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.RICE_REPORT_LEVEL_MASK = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.GB_HighSMS = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHighSMS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_HighMMS = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHighMMS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_HighEmail = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHighEmail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.GB_MiddleCall = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMiddleCall = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_MiddleSMS = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMiddleSMS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_MiddleMMS = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMiddleMMS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_MiddleEmail = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMiddleEmail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.GB_LowCall = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLowCall = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_LowSMS = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLowSMS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_LowMMS = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLowMMS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_LowEmail = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLowEmail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_CMS1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCMS1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.GB_CMS2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCMS2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.IC_ReportChannels = new DevExpress.Utils.ImageCollection(this.components);
            this.RICE_Enabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.RICB_Enabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.TTC_Sportka = new DevExpress.Utils.ToolTipController(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.GC_PeriodicalReports = new DevExpress.XtraEditors.GroupControl();
            this.TE_PeriodicTime = new DevExpress.XtraEditors.TextEdit();
            this.L_PeriodicalReportsTimeHHMM = new DevExpress.XtraEditors.LabelControl();
            this.L_PeriodicalReportsTime = new DevExpress.XtraEditors.LabelControl();
            this.CB_PeriodicalReportsPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.L_PeriodicalReportsPeriod = new DevExpress.XtraEditors.LabelControl();
            this.TP_GSMNetwork = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.CB_AutomaticConfiguration = new System.Windows.Forms.CheckBox();
            this.CB_Roaming = new System.Windows.Forms.CheckBox();
            this.GC_InternetAPN = new DevExpress.XtraEditors.GroupControl();
            this.TE_DNS = new DevExpress.XtraEditors.TextEdit();
            this.LC_DNS = new DevExpress.XtraEditors.LabelControl();
            this.TE_Password = new DevExpress.XtraEditors.TextEdit();
            this.TE_User = new DevExpress.XtraEditors.TextEdit();
            this.TE_APN = new DevExpress.XtraEditors.TextEdit();
            this.LC_Password = new DevExpress.XtraEditors.LabelControl();
            this.LC_User = new DevExpress.XtraEditors.LabelControl();
            this.LC_APN = new DevExpress.XtraEditors.LabelControl();
            this.GC_MMS_APN = new DevExpress.XtraEditors.GroupControl();
            this.TE_MMSDNSServer = new DevExpress.XtraEditors.TextEdit();
            this.L_MMSDNSServer = new DevExpress.XtraEditors.LabelControl();
            this.TE_MMS_APN_PASSW = new DevExpress.XtraEditors.TextEdit();
            this.TE_MMS_APN_USER = new DevExpress.XtraEditors.TextEdit();
            this.TE_MMS_APN = new DevExpress.XtraEditors.TextEdit();
            this.LC_MMS_PASSW = new DevExpress.XtraEditors.LabelControl();
            this.LC_MMS_USER = new DevExpress.XtraEditors.LabelControl();
            this.LC_MMS_APN = new DevExpress.XtraEditors.LabelControl();
            this.GC_SMTP = new DevExpress.XtraEditors.GroupControl();
            this.TE_SMTPPort = new DevExpress.XtraEditors.TextEdit();
            this.LC_SMTPPort = new DevExpress.XtraEditors.LabelControl();
            this.TE_SMTP_SERVER = new DevExpress.XtraEditors.TextEdit();
            this.TE_SMTP_PASSW = new DevExpress.XtraEditors.TextEdit();
            this.TE_SMTP_USER = new DevExpress.XtraEditors.TextEdit();
            this.LC_SMTP_SERVER = new DevExpress.XtraEditors.LabelControl();
            this.LC_SMTP_PASSW = new DevExpress.XtraEditors.LabelControl();
            this.LC_SMTP_USER = new DevExpress.XtraEditors.LabelControl();
            this.GC_MMSServer = new DevExpress.XtraEditors.GroupControl();
            this.TE_MMS_PORT = new DevExpress.XtraEditors.TextEdit();
            this.LC_KB_MMS = new DevExpress.XtraEditors.LabelControl();
            this.SE_MAX_MMS = new DevExpress.XtraEditors.SpinEdit();
            this.LC_MAX_MMS = new DevExpress.XtraEditors.LabelControl();
            this.L_MMSPort = new DevExpress.XtraEditors.LabelControl();
            this.TE_MMS_URL = new DevExpress.XtraEditors.TextEdit();
            this.TE_MMS_SERVER_IP = new DevExpress.XtraEditors.TextEdit();
            this.LC_MMS_URL = new DevExpress.XtraEditors.LabelControl();
            this.LC_MMS_SERVER = new DevExpress.XtraEditors.LabelControl();
            this.TP_InternalDetectors = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.GC_TouchDetector = new DevExpress.XtraEditors.GroupControl();
            this.TB_TOUCH_Analysis = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_TOUCH_Analysis = new DevExpress.XtraEditors.LabelControl();
            this.TB_TOUCH_Reaction = new UC_Reaction();
            this.L_TOUCH_Active = new DevExpress.XtraEditors.LabelControl();
            this.CB_TOUCH_Active = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TB_TOUCH_Sensitivity = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_TOUCH_Sensitivity = new DevExpress.XtraEditors.LabelControl();
            this.GC_DoorDetector = new DevExpress.XtraEditors.GroupControl();
            this.TB_DOOR_Analysis = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_DOOR_Analysis = new DevExpress.XtraEditors.LabelControl();
            this.TB_DOOR_Reaction = new UC_Reaction();
            this.L_DOOR_Active = new DevExpress.XtraEditors.LabelControl();
            this.CB_DOOR_Active = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TB_DOOR_Sensitivity = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_DOOR_Sensitivity = new DevExpress.XtraEditors.LabelControl();
            this.GC_NOISEDetector = new DevExpress.XtraEditors.GroupControl();
            this.TB_NOISE_Analysis = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_NOISE_Analysis = new DevExpress.XtraEditors.LabelControl();
            this.TB_NOISE_Reaction = new UC_Reaction();
            this.L_NOISE_Active = new DevExpress.XtraEditors.LabelControl();
            this.CB_NOISE_Active = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TB_NOISE_Sensitivity = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_NOISE_Sensitivity = new DevExpress.XtraEditors.LabelControl();
            this.GC_GlassBreak = new DevExpress.XtraEditors.GroupControl();
            this.TB_GLASS_Analysis = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_GLASS_Analysis = new DevExpress.XtraEditors.LabelControl();
            this.TB_GLASS_Reaction = new UC_Reaction();
            this.L_GLASS_Active = new DevExpress.XtraEditors.LabelControl();
            this.CB_GLASS_Active = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CE_GLASSBREAKDOOR = new DevExpress.XtraEditors.CheckEdit();
            this.TB_GLASS_Sensitivity = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_GLASS_Sensitivity = new DevExpress.XtraEditors.LabelControl();
            this.GC_Shock = new DevExpress.XtraEditors.GroupControl();
            this.CE_VibrationDetectorEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.TB_SHOCK_Reaction = new UC_Reaction();
            this.uC_Reaction3 = new UC_Reaction();
            this.L_SHOCK_Active = new DevExpress.XtraEditors.LabelControl();
            this.CB_SHOCK_Active = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TB_SHOCK_Analysis = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_SHOCK_Sensitivity = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_SHOCK_Sensitivity = new DevExpress.XtraEditors.LabelControl();
            this.L_SHOCK_Analysis = new DevExpress.XtraEditors.LabelControl();
            this.GC_MoveDetector = new DevExpress.XtraEditors.GroupControl();
            this.TB_MOTION_Reaction = new UC_Reaction();
            this.L_MOTION_Active = new DevExpress.XtraEditors.LabelControl();
            this.CB_MOTION_Active = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CB_MOTION_MASK_Clear = new DevExpress.XtraEditors.CheckButton();
            this.CB_MOTION_MASK_Mark = new DevExpress.XtraEditors.CheckButton();
            this.SB_InvertSelection = new DevExpress.XtraEditors.SimpleButton();
            this.SB_DeselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.SB_SelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.L_MOTION_Help = new DevExpress.XtraEditors.LabelControl();
            this.L_MOTION_Area = new DevExpress.XtraEditors.LabelControl();
            this.IM_MoveMask = new CybeRa.Components.cImageMask();
            this.TB_MOTION_Analysis = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_MOTION_Sensitivity = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_MOTION_Sensitivity = new DevExpress.XtraEditors.LabelControl();
            this.L_MOTION_Analysis = new DevExpress.XtraEditors.LabelControl();
            this.GC_PIR = new DevExpress.XtraEditors.GroupControl();
            this.TB_PIR_Reaction = new UC_Reaction();
            this.L_PIR_Active = new DevExpress.XtraEditors.LabelControl();
            this.CB_PIR_Active = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CE_EMIFilter = new DevExpress.XtraEditors.CheckEdit();
            this.CE_SunFilter = new DevExpress.XtraEditors.CheckEdit();
            this.TB_PIR_Analysis = new CybeRa.Components.TrackBar.MACTrackBar();
            this.TB_PIR_Sensitivity = new CybeRa.Components.TrackBar.MACTrackBar();
            this.L_PIR_Sensitivity = new DevExpress.XtraEditors.LabelControl();
            this.L_PIR_Analysis = new DevExpress.XtraEditors.LabelControl();
            this.GC_Profile = new DevExpress.XtraEditors.GroupControl();
            this.CE_TiltTouchDetectorInDisarmedMode = new DevExpress.XtraEditors.CheckEdit();
            this.CB_LogAlertsDuringSleep = new System.Windows.Forms.CheckBox();
            this.CB_LogAlerts = new System.Windows.Forms.CheckBox();
            this.SB_ChangeProfile = new DevExpress.XtraEditors.SimpleButton();
            this.TP_ExternalDevices = new DevExpress.XtraTab.XtraTabPage();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.GC_SystemStandardInputs = new DevExpress.XtraEditors.GroupControl();
            this.PC_PGControl = new DevExpress.XtraEditors.PanelControl();
            this.P_PGYState = new System.Windows.Forms.Panel();
            this.P_PGXState = new System.Windows.Forms.Panel();
            this.SB_PGYOnOff = new DevExpress.XtraEditors.SimpleButton();
            this.SB_PGXOnOff = new DevExpress.XtraEditors.SimpleButton();
            this.TB_PGY = new DevExpress.XtraEditors.TextEdit();
            this.TB_PGX = new DevExpress.XtraEditors.TextEdit();
            this.LC_Name = new DevExpress.XtraEditors.LabelControl();
            this.CB_PGY = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LC_PGY = new DevExpress.XtraEditors.LabelControl();
            this.CB_PGX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LC_PGX = new DevExpress.XtraEditors.LabelControl();
            this.SC_ExternalDevicesList = new DevExpress.XtraEditors.XtraScrollableControl();
            this.CP_Add = new DevExpress.XtraEditors.PanelControl();
            this.SB_Add = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.LC_CONTROLERS_TYPE = new DevExpress.XtraEditors.LabelControl();
            this.LC_CONTROLERS_NAME = new DevExpress.XtraEditors.LabelControl();
            this.TP_CMS = new DevExpress.XtraTab.XtraTabPage();
            this.L_ALARMMONITORARC_ACTIVE = new System.Windows.Forms.Label();
            this.P_ARC = new System.Windows.Forms.Panel();
            this.LC_COM_ENABLE = new DevExpress.XtraEditors.LabelControl();
            this.LC_TBLOCK = new DevExpress.XtraEditors.LabelControl();
            this.GC_CMS1 = new DevExpress.XtraEditors.GroupControl();
            this.TE_TBLOCK1 = new DevExpress.XtraEditors.TextEdit();
            this.CB_CMS1_RECORD2EVENTMEMORY = new System.Windows.Forms.CheckBox();
            this.TE_IMAGESVR_ADDRESS1 = new DevExpress.XtraEditors.TextEdit();
            this.TE_PERIODIC1 = new DevExpress.XtraEditors.TextEdit();
            this.CBE_REPEATE_DATA1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TE_SYSTEM_NR1 = new DevExpress.XtraEditors.TextEdit();
            this.TE_BACKUP_ADDRESS1 = new DevExpress.XtraEditors.TextEdit();
            this.TE_MAIN_ADDRESS1 = new DevExpress.XtraEditors.TextEdit();
            this.CBE_PROTOCOL1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CBE_STATE1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lC_IPFormatDesc2 = new DevExpress.XtraEditors.LabelControl();
            this.GC_CMS2 = new DevExpress.XtraEditors.GroupControl();
            this.TE_TBLOCK2 = new DevExpress.XtraEditors.TextEdit();
            this.CB_CMS2_RECORD2EVENTMEMORY = new System.Windows.Forms.CheckBox();
            this.TE_IMAGESVR_ADDRESS2 = new DevExpress.XtraEditors.TextEdit();
            this.TE_PERIODIC2 = new DevExpress.XtraEditors.TextEdit();
            this.CBE_REPEATE_DATA2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TE_SYSTEM_NR2 = new DevExpress.XtraEditors.TextEdit();
            this.TE_BACKUP_ADDRESS2 = new DevExpress.XtraEditors.TextEdit();
            this.TE_MAIN_ADDRESS2 = new DevExpress.XtraEditors.TextEdit();
            this.CBE_PROTOCOL2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CBE_STATE2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lC_IPFormatDesc1 = new DevExpress.XtraEditors.LabelControl();
            this.LC_COM_PROTOCOL = new DevExpress.XtraEditors.LabelControl();
            this.LC_RECORD2EVENTMEMORY = new DevExpress.XtraEditors.LabelControl();
            this.LC_MAIN_ADDRESS = new DevExpress.XtraEditors.LabelControl();
            this.LC_IMAGE_SERVER_ADDRESS = new DevExpress.XtraEditors.LabelControl();
            this.LC_BACKUP_ADDRESS = new DevExpress.XtraEditors.LabelControl();
            this.LC_PERIODIC = new DevExpress.XtraEditors.LabelControl();
            this.LC_SYSTEM_NR = new DevExpress.XtraEditors.LabelControl();
            this.LC_REPEATE = new DevExpress.XtraEditors.LabelControl();
            this.TP_DataCounters = new DevExpress.XtraTab.XtraTabPage();
            this.SE_LIMITDATA = new DevExpress.XtraEditors.SpinEdit();
            this.LC_DataCounters = new DevExpress.XtraEditors.LabelControl();
            this.SB_ClearCounters = new DevExpress.XtraEditors.SimpleButton();
            this.SE_LIMITMMS = new DevExpress.XtraEditors.SpinEdit();
            this.LC_CounterLimits = new DevExpress.XtraEditors.LabelControl();
            this.SE_LIMITCALL = new DevExpress.XtraEditors.SpinEdit();
            this.SE_LIMITSMS = new DevExpress.XtraEditors.SpinEdit();
            this.TLP_Counters = new System.Windows.Forms.TableLayoutPanel();
            this.LC_CNTPrevSMS = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTPrevData = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTTotalData = new DevExpress.XtraEditors.LabelControl();
            this.LC_PrevCounters = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTCurData = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTCurMMS = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTCurSMS = new DevExpress.XtraEditors.LabelControl();
            this.LC_CurrentCounters = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTTotalMMS = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTTotalSMS = new DevExpress.XtraEditors.LabelControl();
            this.LC_TotalCounters = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.LC_SMSCNTLabel = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTPrevMMS = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTPrevCalls = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTTotalCalls = new DevExpress.XtraEditors.LabelControl();
            this.LC_CNTCurCalls = new DevExpress.XtraEditors.LabelControl();
            this.TP_Applications = new DevExpress.XtraTab.XtraTabPage();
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
            this.TP_Advanced = new DevExpress.XtraTab.XtraTabPage();
            this.GC_CybeRaServerConnection = new DevExpress.XtraEditors.GroupControl();
            this.TE_JT_Port = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.TE_JT_IPAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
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
            this.OFD_INI = new System.Windows.Forms.OpenFileDialog();
            this.SFD_INI = new System.Windows.Forms.SaveFileDialog();
            this.TT_Configuration = new System.Windows.Forms.ToolTip(this.components);
            this.RPG_JTW = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.I_Icons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RIPB_Communication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TC_EYE02)).BeginInit();
            this.TC_EYE02.SuspendLayout();
            this.TP_ControlPanel.SuspendLayout();
            this.xtraScrollableControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Timers)).BeginInit();
            this.GC_Timers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Languages)).BeginInit();
            this.GC_Languages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_Language.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.I_LangIcons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.P_Language)).BeginInit();
            this.P_Language.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_AudioMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_DateTime)).BeginInit();
            this.GC_DateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Indicators)).BeginInit();
            this.GC_Indicators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Alarm)).BeginInit();
            this.GC_Alarm.SuspendLayout();
            this.TP_Camera.SuspendLayout();
            this.xtraScrollableControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Emails)).BeginInit();
            this.GC_Emails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_SEND_VIDEO_AS_SEPARETE_JPEG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ImageFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MAX_EMAIL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTP_FROM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Image)).BeginInit();
            this.GC_Image.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_Pregriger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_LastWATCHDataProtection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_ImageQuality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_ImageSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_RecordVideoInSleep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_InsertTimeStamp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_NightVision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Snap)).BeginInit();
            this.GC_Snap.SuspendLayout();
            this.TP_ReportDetail.SuspendLayout();
            this.xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Events)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BS_ReportLevels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GV_ReportDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICE_REPORT_LEVEL_MASK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IC_ReportChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICE_Enabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RICB_Enabled)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_PeriodicalReports)).BeginInit();
            this.GC_PeriodicalReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_PeriodicTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_PeriodicalReportsPeriod.Properties)).BeginInit();
            this.TP_GSMNetwork.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_InternetAPN)).BeginInit();
            this.GC_InternetAPN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_DNS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_User.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_APN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_MMS_APN)).BeginInit();
            this.GC_MMS_APN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMSDNSServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_APN_PASSW.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_APN_USER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_APN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_SMTP)).BeginInit();
            this.GC_SMTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTPPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTP_SERVER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTP_PASSW.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SMTP_USER.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_MMSServer)).BeginInit();
            this.GC_MMSServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_PORT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_MAX_MMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_URL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MMS_SERVER_IP.Properties)).BeginInit();
            this.TP_InternalDetectors.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_TouchDetector)).BeginInit();
            this.GC_TouchDetector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_TOUCH_Active.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_DoorDetector)).BeginInit();
            this.GC_DoorDetector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_DOOR_Active.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_NOISEDetector)).BeginInit();
            this.GC_NOISEDetector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_NOISE_Active.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_GlassBreak)).BeginInit();
            this.GC_GlassBreak.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_GLASS_Active.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_GLASSBREAKDOOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Shock)).BeginInit();
            this.GC_Shock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_VibrationDetectorEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_SHOCK_Active.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_MoveDetector)).BeginInit();
            this.GC_MoveDetector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_MOTION_Active.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_PIR)).BeginInit();
            this.GC_PIR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CB_PIR_Active.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_EMIFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CE_SunFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_Profile)).BeginInit();
            this.GC_Profile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CE_TiltTouchDetectorInDisarmedMode.Properties)).BeginInit();
            this.TP_ExternalDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_SystemStandardInputs)).BeginInit();
            this.GC_SystemStandardInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PC_PGControl)).BeginInit();
            this.PC_PGControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TB_PGY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_PGX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_PGY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CB_PGX.Properties)).BeginInit();
            this.SC_ExternalDevicesList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CP_Add)).BeginInit();
            this.CP_Add.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.TP_CMS.SuspendLayout();
            this.P_ARC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_CMS1)).BeginInit();
            this.GC_CMS1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_TBLOCK1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_IMAGESVR_ADDRESS1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_PERIODIC1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_REPEATE_DATA1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SYSTEM_NR1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_BACKUP_ADDRESS1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MAIN_ADDRESS1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_PROTOCOL1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_STATE1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GC_CMS2)).BeginInit();
            this.GC_CMS2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_TBLOCK2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_IMAGESVR_ADDRESS2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_PERIODIC2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_REPEATE_DATA2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_SYSTEM_NR2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_BACKUP_ADDRESS2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_MAIN_ADDRESS2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_PROTOCOL2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CBE_STATE2.Properties)).BeginInit();
            this.TP_DataCounters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SE_LIMITDATA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_LIMITMMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_LIMITCALL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SE_LIMITSMS.Properties)).BeginInit();
            this.TLP_Counters.SuspendLayout();
            this.TP_Applications.SuspendLayout();
            this.SC_Apps.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TP_Advanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GC_CybeRaServerConnection)).BeginInit();
            this.GC_CybeRaServerConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TE_JT_Port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TE_JT_IPAddress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.lblInfo, true);
            this.ribbonStatusBar1.ItemLinks.Add(this.barItemProgress);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 739);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonToolbar;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1061, 27);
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
            this.BBI_JTW1});
            this.ribbonToolbar.Location = new System.Drawing.Point(0, 0);
            this.ribbonToolbar.MaxItemId = 25;
            this.ribbonToolbar.Name = "ribbonToolbar";
            this.ribbonToolbar.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.RP_EYE02Config});
            this.ribbonToolbar.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RIPB_Communication});
            this.ribbonToolbar.SelectedPage = this.RP_EYE02Config;
            this.ribbonToolbar.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonToolbar.ShowToolbarCustomizeItem = false;
            this.ribbonToolbar.Size = new System.Drawing.Size(1061, 96);
            this.ribbonToolbar.StatusBar = this.ribbonStatusBar1;
            this.ribbonToolbar.Toolbar.ShowCustomizeItem = false;
            this.ribbonToolbar.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // I_Icons
            // 
            this.I_Icons.ImageSize = new System.Drawing.Size(32, 32);
            this.I_Icons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("I_Icons.ImageStream")));
            this.I_Icons.Images.SetKeyName(2, "download-32x32.png");
            this.I_Icons.Images.SetKeyName(3, "upload-32x32.png");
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
            this.BT_Export.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BT_Export_ItemClick);
            // 
            // BBI_JTW1
            // 
            this.BBI_JTW1.AllowAllUp = true;
            this.BBI_JTW1.Appearance.BackColor = System.Drawing.Color.YellowGreen;
            this.BBI_JTW1.Appearance.Options.UseBackColor = true;
            this.BBI_JTW1.Caption = "BBI_JTW1";
            this.BBI_JTW1.CloseSubMenuOnClick = false;
            this.BBI_JTW1.Glyph = CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.SMARTPHONE_b_40__ID_13813_;
            this.BBI_JTW1.Id = 22;
            this.BBI_JTW1.LargeGlyph = CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.SMARTPHONE_b_100__ID_13814_;
            this.BBI_JTW1.Name = "BBI_JTW1";
            this.BBI_JTW1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.BBI_JTW1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BBI_JTW1_ItemClick);
            // 
            // RP_EYE02Config
            // 
            this.RP_EYE02Config.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.RPG_Config,
            this.RPG_JTW1});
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
            // RPG_JTW1
            // 
            this.RPG_JTW1.ItemLinks.Add(this.BBI_JTW1);
            this.RPG_JTW1.Name = "RPG_JTW1";
            this.RPG_JTW1.ShowCaptionButton = false;
            this.RPG_JTW1.Text = "RPG_JTW1";
            // 
            // TC_EYE02
            // 
            this.TC_EYE02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC_EYE02.Location = new System.Drawing.Point(0, 96);
            this.TC_EYE02.Name = "TC_EYE02";
            this.TC_EYE02.SelectedTabPage = this.TP_ControlPanel;
            this.TC_EYE02.Size = new System.Drawing.Size(1061, 643);
            this.TC_EYE02.TabIndex = 6;
            this.TC_EYE02.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TP_ControlPanel,
            this.TP_Camera,
            this.TP_ReportDetail,
            this.TP_GSMNetwork,
            this.TP_InternalDetectors,
            this.TP_ExternalDevices,
            this.TP_CMS,
            this.TP_DataCounters,
            this.TP_Applications,
            this.TP_Advanced});
            this.TC_EYE02.Visible = false;
            this.TC_EYE02.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.TC_EYE02_SelectedPageChanging);
            this.TC_EYE02.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.TC_EYE02_SelectedPageChanged);
            // 
            // TP_ControlPanel
            // 
            this.TP_ControlPanel.Controls.Add(this.xtraScrollableControl5);
            this.TP_ControlPanel.Name = "TP_ControlPanel";
            this.TP_ControlPanel.Size = new System.Drawing.Size(1055, 616);
            this.TP_ControlPanel.Text = "TP_ControlPanel";
            // 
            // xtraScrollableControl5
            // 
            this.xtraScrollableControl5.Controls.Add(this.GC_Timers);
            this.xtraScrollableControl5.Controls.Add(this.GC_Languages);
            this.xtraScrollableControl5.Controls.Add(this.SB_FactoryReset);
            this.xtraScrollableControl5.Controls.Add(this.GC_DateTime);
            this.xtraScrollableControl5.Controls.Add(this.BT_ChangeConfigPassword);
            this.xtraScrollableControl5.Controls.Add(this.SB_UpdateFirmware);
            this.xtraScrollableControl5.Controls.Add(this.BT_ChangeRemotePassword);
            this.xtraScrollableControl5.Controls.Add(this.L_PowerMode);
            this.xtraScrollableControl5.Controls.Add(this.GC_Indicators);
            this.xtraScrollableControl5.Controls.Add(this.RB_PowerModeBattery);
            this.xtraScrollableControl5.Controls.Add(this.GC_Alarm);
            this.xtraScrollableControl5.Controls.Add(this.RB_PowerModeNormal);
            this.xtraScrollableControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl5.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl5.Name = "xtraScrollableControl5";
            this.xtraScrollableControl5.Size = new System.Drawing.Size(1055, 616);
            this.xtraScrollableControl5.TabIndex = 36;
            this.xtraScrollableControl5.Click += new System.EventHandler(this.Tab_Click);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}
