/*
 * Declares the controls and shared state of a partial user control derived from
 * cCybeRaUserControl. No methods appear here, only fields. The control fields are a mix of
 * DevExpress editors and plain WinForms controls: tab pages, group controls, a banded grid, a
 * ribbon toolbar, track bars and check boxes. The other fields hold references to device, video,
 * configuration, log, update, event-store, text and application-frame interfaces, the delegate
 * fields, the bool flags and the configuration objects that the class's other parts share. Every
 * field starts at its type's default (null, false or zero), except cfgData, which gets a new
 * cConfig_v2 when an instance is created.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraGrid.Views.BandedGrid;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Utils;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.Video;
using CybeRa.UIBlocks.Interfaces.UpdateTool;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using UpdateTool.PackageObjectLibrary;
using DevExpress.XtraGrid.Columns;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings : cCybeRaUserControl
    {
        /// <summary>
        /// Private compile-time constant holding 8. The compiler substitutes the literal at each
        /// use in this class, so it cannot change at run time and a new value takes effect only
        /// after recompiling.
        /// </summary>
        private const int USERS_COUNT = 8;

        /// <summary>
        /// Components added to an IContainer are disposed together when the container's Dispose is
        /// called. Like every field here declared without an access modifier, this one is private
        /// by default, so only this class's partial parts can reach it.
        /// </summary>
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab control that hosts the XtraTabPage fields declared through the file. The pages are
        /// TP_GSMNetwork, TP_Camera, TP_ExternalDevices, TP_InternalDetectors, TP_ControlPanel,
        /// TP_ReportDetail, TP_CMS, TP_Advanced, TP_DataCounters and TP_Applications.
        /// </summary>
        DevExpress.XtraTab.XtraTabControl TC_EYE02;
        DevExpress.XtraTab.XtraTabPage TP_GSMNetwork;
        /// <summary>
        /// SMTP group: server, password and user edits with their labels. TE_SMTPPort and
        /// TE_SMTP_FROM, declared further down, sit under the same name prefix.
        /// </summary>
        DevExpress.XtraEditors.GroupControl GC_SMTP;
        DevExpress.XtraEditors.TextEdit TE_SMTP_SERVER;
        DevExpress.XtraEditors.TextEdit TE_SMTP_PASSW;
        DevExpress.XtraEditors.TextEdit TE_SMTP_USER;
        DevExpress.XtraEditors.LabelControl LC_SMTP_SERVER;
        DevExpress.XtraEditors.LabelControl LC_SMTP_PASSW;
        DevExpress.XtraEditors.LabelControl LC_SMTP_USER;
        /// <summary>
        /// Internet APN group edits. The MMS counterpart, with its own APN, user, password and DNS
        /// edits, begins at GC_MMS_APN.
        /// </summary>
        DevExpress.XtraEditors.GroupControl GC_InternetAPN;
        DevExpress.XtraEditors.TextEdit TE_Password;
        DevExpress.XtraEditors.TextEdit TE_User;
        DevExpress.XtraEditors.TextEdit TE_APN;
        DevExpress.XtraEditors.LabelControl LC_Password;
        DevExpress.XtraEditors.LabelControl LC_User;
        DevExpress.XtraEditors.LabelControl LC_APN;
        DevExpress.XtraTab.XtraTabPage TP_Camera;
        DevExpress.XtraTab.XtraTabPage TP_ExternalDevices;
        DevExpress.XtraTab.XtraTabPage TP_InternalDetectors;
        DevExpress.XtraEditors.GroupControl GC_Snap;
        DevExpress.XtraEditors.LabelControl L_ImageSize;
        DevExpress.XtraEditors.LabelControl L_SnapDelay;
        /// <summary>
        /// An XtraScrollableControl can show scroll bars when its child controls extend past its
        /// client area, so the list inside it may grow beyond the visible height.
        /// </summary>
        DevExpress.XtraEditors.XtraScrollableControl SC_ExternalDevicesList;
        DevExpress.XtraEditors.PanelControl panelControl1;
        DevExpress.XtraEditors.LabelControl LC_CONTROLERS_TYPE;
        DevExpress.XtraEditors.LabelControl LC_CONTROLERS_NAME;
        DevExpress.XtraTab.XtraTabPage TP_ControlPanel;
        DevExpress.XtraEditors.GroupControl GC_Alarm;
        DevExpress.XtraEditors.LabelControl L_MaximumAlarms;
        DevExpress.XtraEditors.LabelControl L_ExitDelay;
        DevExpress.XtraTab.XtraTabPage TP_ReportDetail;
        DevExpress.XtraGrid.GridControl GC_Events;
        /// <summary>
        /// Repository items describe in-place editors for grid cells rather than being controls
        /// themselves. One item can be assigned to several columns, so changing its properties
        /// affects every column that uses it.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RICE_Enabled;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RICB_Enabled;
        DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        /// <summary>
        /// Bar items appear only through links placed in ribbon page groups or the status bar. A
        /// BarEditItem shows an editor described by a repository item instead of owning an editor
        /// control.
        /// </summary>
        DevExpress.XtraBars.BarStaticItem lblInfo;
        DevExpress.XtraBars.BarEditItem barItemProgress;
        DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgFolder;
        /// <summary>
        /// Ribbon button items. Their clicks arrive through the bar manager's ItemClick events
        /// rather than through a WinForms Click on a control.
        /// </summary>
        DevExpress.XtraBars.BarButtonItem btnMkDir;
        DevExpress.XtraBars.BarButtonItem btnRnDir;
        DevExpress.XtraBars.BarButtonItem btnEmDir;
        DevExpress.XtraBars.BarButtonItem btnRmDir;
        DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMessage;
        DevExpress.XtraBars.BarButtonItem btnNewMsg;
        DevExpress.XtraBars.BarButtonItem btnDwlMsg;
        DevExpress.XtraBars.BarButtonItem btnRplMsg;
        DevExpress.XtraBars.BarButtonItem btnFwdMsg;
        DevExpress.XtraBars.BarButtonItem btnEdtMsg;
        DevExpress.XtraBars.BarButtonItem btnSndMsg;
        DevExpress.XtraBars.BarButtonItem btnRstMsg;
        DevExpress.XtraBars.BarButtonItem btnDelMsg;
        DevExpress.XtraBars.BarButtonItem btnDial;
        DevExpress.XtraBars.BarButtonItem btnAddContact;
        DevExpress.XtraBars.BarEditItem barEditItem1;
        DevExpress.XtraEditors.GroupControl groupControl2;
        DevExpress.XtraEditors.TextEdit TE_DNS;
        DevExpress.XtraEditors.LabelControl LC_DNS;
        DevExpress.XtraEditors.LabelControl LC_SMTPPort;
        DevExpress.XtraEditors.LabelControl L_ImageQuality;
        DevExpress.XtraEditors.GroupControl GC_Image;
        DevExpress.XtraEditors.GroupControl GC_PIR;
        DevExpress.XtraEditors.LabelControl L_PIR_Analysis;
        DevExpress.XtraEditors.LabelControl L_PIR_Sensitivity;
        DevExpress.XtraEditors.GroupControl GC_DateTime;
        DevExpress.XtraEditors.SimpleButton BT_SetCurrentTime;
        DevExpress.XtraEditors.LabelControl LC_DateTime;
        /// <summary>
        /// DevExpress and WinForms check editors are mixed in these fields, and their change events
        /// differ. CheckEdit raises EditValueChanged and CheckedChanged, while a WinForms CheckBox
        /// raises CheckedChanged and CheckStateChanged.
        /// </summary>
        DevExpress.XtraEditors.CheckEdit CB_NightVision;
        /// <summary>
        /// Plain WinForms Label, not a DevExpress LabelControl. Several value labels below use this
        /// type too, so DevExpress skin settings do not style them the way they style the
        /// LabelControl fields.
        /// </summary>
        System.Windows.Forms.Label L_ExitDelayValue;
        System.Windows.Forms.Label L_MaximumAlarmsValue;
        System.Windows.Forms.Label L_AlertActivityDurationValue;
        DevExpress.XtraEditors.LabelControl L_AlertActivityDuration;
        DevExpress.XtraEditors.LabelControl L_BlockOutgoingReports;
        DevExpress.XtraEditors.GroupControl GC_Indicators;
        System.Windows.Forms.CheckBox CB_GreenLEDBlinks;
        DevExpress.XtraEditors.CheckEdit CE_InsertTimeStamp;
        System.Windows.Forms.CheckBox CB_OnlySnapshots;
        System.Windows.Forms.Label L_CaptureVideoAfterAlarmValue;
        /// <summary>
        /// MACTrackBar is written with its full namespace because no using directive imports
        /// CybeRa.Components.TrackBar. The same holds for every MACTrackBar field and for
        /// cImageMask below.
        /// </summary>
        CybeRa.Components.TrackBar.MACTrackBar TB_SNAPDELAY;
        /// <summary>
        /// In a banded grid view, columns belong to GridBand objects. The advanced variant also
        /// lets the columns inside one band sit on more than one row.
        /// </summary>
        DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView GV_ReportDetails;
        /// <summary>
        /// Bands that group the grid's columns under captions. A column shows only inside the band
        /// it belongs to.
        /// </summary>
        DevExpress.XtraGrid.Views.BandedGrid.GridBand GB_ReportLevel;
        DevExpress.XtraGrid.Views.BandedGrid.GridBand GB_CMS1;
        DevExpress.XtraGrid.Views.BandedGrid.GridBand GB_CMS2;
        System.Windows.Forms.Panel panel1;
        DevExpress.XtraEditors.GroupControl GC_PeriodicalReports;
        DevExpress.XtraEditors.LabelControl L_PeriodicalReportsTimeHHMM;
        DevExpress.XtraEditors.LabelControl L_PeriodicalReportsTime;
        DevExpress.XtraEditors.ComboBoxEdit CB_PeriodicalReportsPeriod;
        DevExpress.XtraEditors.LabelControl L_PeriodicalReportsPeriod;
        /// <summary>
        /// A BindingSource sits between a data source and the controls bound to it. Replacing its
        /// DataSource rebinds those controls without touching each one.
        /// </summary>
        System.Windows.Forms.BindingSource BS_ReportLevels;
        /// <summary>
        /// GridBand and BandedGridColumn resolve through the DevExpress.XtraGrid.Views.BandedGrid
        /// using directive, so these fields are not fully qualified. The sixteen columns are event
        /// id and text, call, SMS, MMS and email for each of the High, Middle and Low prefixes, and
        /// two CMS columns.
        /// </summary>
        private GridBand GB_Event;
        private BandedGridColumn colEventId;
        private BandedGridColumn colEventText;
        private BandedGridColumn colHighCall;
        private BandedGridColumn colHighSMS;
        private BandedGridColumn colHighMMS;
        private BandedGridColumn colHighEmail;
        private BandedGridColumn colMiddleCall;
        private BandedGridColumn colMiddleSMS;
        private BandedGridColumn colMiddleMMS;
        private BandedGridColumn colMiddleEmail;
        private BandedGridColumn colLowCall;
        private BandedGridColumn colLowSMS;
        private BandedGridColumn colLowMMS;
        private BandedGridColumn colLowEmail;
        private BandedGridColumn colCMS1;
        private BandedGridColumn colCMS2;
        /// <summary>
        /// An ImageCollection is read by integer index. Controls that refer to it by index show a
        /// different image if the collection's order changes.
        /// </summary>
        private DevExpress.Utils.ImageCollection IC_ReportChannels;
        private System.Windows.Forms.CheckBox CB_AutomaticConfiguration;
        DevExpress.XtraEditors.GroupControl GC_MMS_APN;
        DevExpress.XtraEditors.TextEdit TE_MMSDNSServer;
        DevExpress.XtraEditors.LabelControl L_MMSDNSServer;
        DevExpress.XtraEditors.TextEdit TE_MMS_APN_PASSW;
        DevExpress.XtraEditors.TextEdit TE_MMS_APN_USER;
        DevExpress.XtraEditors.TextEdit TE_MMS_APN;
        DevExpress.XtraEditors.LabelControl LC_MMS_PASSW;
        DevExpress.XtraEditors.LabelControl LC_MMS_USER;
        DevExpress.XtraEditors.LabelControl LC_MMS_APN;
        private DevExpress.XtraEditors.GroupControl GC_MMSServer;
        private DevExpress.XtraEditors.LabelControl L_MMSPort;
        private DevExpress.XtraEditors.TextEdit TE_MMS_URL;
        private DevExpress.XtraEditors.TextEdit TE_MMS_SERVER_IP;
        private DevExpress.XtraEditors.LabelControl LC_MMS_URL;
        private DevExpress.XtraEditors.LabelControl LC_MMS_SERVER;
        /// <summary>
        /// Twelve bands named after the same level and channel pairs as the twelve level columns
        /// above, from High through Low and from Call through Email.
        /// </summary>
        private GridBand GB_HighCall;
        private GridBand GB_HighSMS;
        private GridBand GB_HighMMS;
        private GridBand GB_HighEmail;
        private GridBand GB_MiddleCall;
        private GridBand GB_MiddleSMS;
        private GridBand GB_MiddleMMS;
        private GridBand GB_MiddleEmail;
        private GridBand GB_LowCall;
        private GridBand GB_LowSMS;
        private GridBand GB_LowMMS;
        private GridBand GB_LowEmail;
        /// <summary>
        /// Track bars for the alarm-related settings, each paired by name with a Label or
        /// LabelControl field that shows or describes its value.
        /// </summary>
        CybeRa.Components.TrackBar.MACTrackBar TB_MaximumAlarms;
        CybeRa.Components.TrackBar.MACTrackBar TB_ExitDelay;
        CybeRa.Components.TrackBar.MACTrackBar TB_BlockOutgoingReports;
        CybeRa.Components.TrackBar.MACTrackBar TB_AlertActivityDuration;
        GridBand gridBand1;
        GridBand gridBand2;
        GridBand gridBand3;
        CybeRa.Components.TrackBar.MACTrackBar TB_PIR_Analysis;
        CybeRa.Components.TrackBar.MACTrackBar TB_PIR_Sensitivity;
        DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        DevExpress.XtraEditors.GroupControl GC_GlassBreak;
        DevExpress.XtraEditors.GroupControl GC_Shock;
        CybeRa.Components.TrackBar.MACTrackBar TB_GLASS_Sensitivity;
        DevExpress.XtraEditors.LabelControl L_GLASS_Sensitivity;
        CybeRa.Components.TrackBar.MACTrackBar TB_SHOCK_Analysis;
        CybeRa.Components.TrackBar.MACTrackBar TB_SHOCK_Sensitivity;
        DevExpress.XtraEditors.LabelControl L_SHOCK_Sensitivity;
        DevExpress.XtraEditors.LabelControl L_SHOCK_Analysis;
        /// <summary>
        /// RibbonPageGroup resolves through the DevExpress.XtraBars.Ribbon using directive, unlike
        /// the fully qualified group fields elsewhere.
        /// </summary>
        private RibbonPageGroup RPG_Actions;
        DevExpress.XtraEditors.GroupControl GC_MoveDetector;
        /// <summary>
        /// A CheckButton keeps its pressed state between clicks. Buttons that share a non-negative
        /// GroupIndex act as a group in which only one stays pressed.
        /// </summary>
        DevExpress.XtraEditors.CheckButton CB_MOTION_MASK_Clear;
        DevExpress.XtraEditors.CheckButton CB_MOTION_MASK_Mark;
        DevExpress.XtraEditors.SimpleButton SB_InvertSelection;
        DevExpress.XtraEditors.SimpleButton SB_DeselectAll;
        DevExpress.XtraEditors.SimpleButton SB_SelectAll;
        DevExpress.XtraEditors.LabelControl L_MOTION_Help;
        DevExpress.XtraEditors.LabelControl L_MOTION_Area;
        /// <summary>
        /// Written with its full namespace for the same reason as MACTrackBar, since no using
        /// directive imports CybeRa.Components.
        /// </summary>
        CybeRa.Components.cImageMask IM_MoveMask;
        CybeRa.Components.TrackBar.MACTrackBar TB_MOTION_Analysis;
        CybeRa.Components.TrackBar.MACTrackBar TB_MOTION_Sensitivity;
        DevExpress.XtraEditors.LabelControl L_MOTION_Sensitivity;
        DevExpress.XtraEditors.LabelControl L_MOTION_Analysis;
        private System.Windows.Forms.Label L_PowerMode;
        /// <summary>
        /// WinForms radio buttons with AutoCheck set clear each other when they share a parent
        /// container. Checking one raises CheckedChanged on both the newly checked button and the
        /// one that was cleared.
        /// </summary>
        private System.Windows.Forms.RadioButton RB_PowerModeBattery;
        private System.Windows.Forms.RadioButton RB_PowerModeNormal;
        DevExpress.XtraEditors.SimpleButton BT_ChangeConfigPassword;
        DevExpress.XtraEditors.SimpleButton BT_ChangeRemotePassword;
        DevExpress.XtraEditors.GroupControl GC_Profile;
        DevExpress.XtraEditors.SimpleButton SB_ChangeProfile;
        private System.Windows.Forms.CheckBox CB_LogAlertsDuringSleep;
        private System.Windows.Forms.CheckBox CB_LogAlerts;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RICE_REPORT_LEVEL_MASK;
        private DevExpress.XtraTab.XtraTabPage TP_CMS;
        private DevExpress.XtraEditors.GroupControl GC_CMS1;
        /// <summary>
        /// A ComboBoxEdit accepts typed text unless its TextEditStyle forbids it. Its value can
        /// therefore be text that is not one of its items.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit CBE_STATE1;
        private DevExpress.XtraEditors.LabelControl LC_COM_ENABLE;
        private DevExpress.XtraEditors.GroupControl GC_CMS2;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_STATE2;
        private DevExpress.XtraEditors.LabelControl LC_COM_PROTOCOL;
        private DevExpress.XtraEditors.LabelControl LC_REPEATE;
        private DevExpress.XtraEditors.LabelControl LC_SYSTEM_NR;
        private DevExpress.XtraEditors.LabelControl LC_BACKUP_ADDRESS;
        private DevExpress.XtraEditors.LabelControl LC_MAIN_ADDRESS;
        /// <summary>
        /// Fields ending in 2 belong to GC_CMS2 and those ending in 1 to GC_CMS1, so each setting
        /// appears once per group and both copies must be kept in step.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit TE_SYSTEM_NR2;
        private DevExpress.XtraEditors.TextEdit TE_BACKUP_ADDRESS2;
        private DevExpress.XtraEditors.TextEdit TE_MAIN_ADDRESS2;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_PROTOCOL2;
        private DevExpress.XtraEditors.TextEdit TE_SYSTEM_NR1;
        private DevExpress.XtraEditors.TextEdit TE_BACKUP_ADDRESS1;
        private DevExpress.XtraEditors.TextEdit TE_MAIN_ADDRESS1;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_PROTOCOL1;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_REPEATE_DATA1;
        private DevExpress.XtraEditors.LabelControl LC_PERIODIC;
        private DevExpress.XtraEditors.TextEdit TE_PERIODIC2;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_REPEATE_DATA2;
        private DevExpress.XtraEditors.TextEdit TE_PERIODIC1;
        private System.Windows.Forms.CheckBox CB_DOUBLE_ALERT_ALARM;
        private System.Windows.Forms.CheckBox CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT;
        private System.Windows.Forms.CheckBox CB_WRITE_ALERTS_TO_EVENT_LOG;
        DevExpress.XtraEditors.CheckEdit CE_RecordVideoInSleep;
        System.Windows.Forms.Label L_BlockOutgoingReportsValue;
        DevExpress.XtraEditors.CheckEdit CE_EMIFilter;
        DevExpress.XtraEditors.CheckEdit CE_SunFilter;
        System.Windows.Forms.Label L_BlockOutgoingReportsValueDesc;
        System.Windows.Forms.Label L_AlertActivityDurationValueDesc;
        System.Windows.Forms.Label L_ExitDelayValueDesc;
        private System.Windows.Forms.CheckBox CB_Roaming;
        DevExpress.XtraEditors.CheckEdit CE_GLASSBREAKDOOR;
        DevExpress.XtraEditors.SimpleButton SB_UpdateFirmware;
        System.Windows.Forms.CheckBox CB_AcusticSignalizationExitDelay;
        CybeRa.Components.TrackBar.MACTrackBar TB_CaptureVideoAfterAlarm;
        System.Windows.Forms.Label L_SnapDelayValue;
        DevExpress.XtraEditors.LabelControl LC_CAPTUREVIDEOAFTERALARM;
        System.Windows.Forms.CheckBox CB_AcusticSignalizationControl;
        DevExpress.XtraEditors.LabelControl L_MOTION_Active;
        DevExpress.XtraEditors.ComboBoxEdit CB_MOTION_Active;
        DevExpress.XtraEditors.LabelControl L_PIR_Active;
        DevExpress.XtraEditors.ComboBoxEdit CB_PIR_Active;
        DevExpress.XtraEditors.LabelControl L_GLASS_Active;
        DevExpress.XtraEditors.ComboBoxEdit CB_GLASS_Active;
        DevExpress.XtraEditors.LabelControl L_SHOCK_Active;
        DevExpress.XtraEditors.ComboBoxEdit CB_SHOCK_Active;
        private UC_Reaction TB_PIR_Reaction;
        private UC_Reaction uC_Reaction3;
        private UC_Reaction TB_MOTION_Reaction;
        private UC_Reaction TB_GLASS_Reaction;
        private UC_Reaction TB_SHOCK_Reaction;
        /// <summary>
        /// The DateTimePicker holds a DateTime in Value. Assigning a value outside its MinDate to
        /// MaxDate range throws ArgumentOutOfRangeException.
        /// </summary>
        System.Windows.Forms.DateTimePicker DTP_DateTime;
        /// <summary>
        /// File dialogs return a DialogResult from ShowDialog. FileName is meaningful only when
        /// that result is OK.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog OFD_INI;
        private System.Windows.Forms.SaveFileDialog SFD_INI;
        DevExpress.XtraEditors.SimpleButton SB_FactoryReset;
        /// <summary>
        /// Two tooltip mechanisms exist side by side: this WinForms ToolTip and the DevExpress
        /// ToolTipController below. Each one shows tips only for the controls assigned to it.
        /// </summary>
        private System.Windows.Forms.ToolTip TT_Configuration;
        private DevExpress.XtraEditors.TextEdit TE_IMAGESVR_ADDRESS1;
        private DevExpress.XtraEditors.TextEdit TE_IMAGESVR_ADDRESS2;
        DevExpress.XtraEditors.LabelControl LC_IMAGE_SERVER_ADDRESS;
        DevExpress.XtraEditors.LabelControl LC_RECORD2EVENTMEMORY;
        private System.Windows.Forms.CheckBox CB_CMS1_RECORD2EVENTMEMORY;
        private System.Windows.Forms.CheckBox CB_CMS2_RECORD2EVENTMEMORY;
        private DevExpress.XtraEditors.CheckEdit CE_VibrationDetectorEnabled;
        private DevExpress.XtraEditors.GroupControl GC_NOISEDetector;
        private UC_Reaction TB_NOISE_Reaction;
        private DevExpress.XtraEditors.LabelControl L_NOISE_Active;
        private DevExpress.XtraEditors.ComboBoxEdit CB_NOISE_Active;
        private CybeRa.Components.TrackBar.MACTrackBar TB_NOISE_Sensitivity;
        private DevExpress.XtraEditors.LabelControl L_NOISE_Sensitivity;
        private CybeRa.Components.TrackBar.MACTrackBar TB_NOISE_Analysis;
        private DevExpress.XtraEditors.LabelControl L_NOISE_Analysis;
        private CybeRa.Components.TrackBar.MACTrackBar TB_GLASS_Analysis;
        private DevExpress.XtraEditors.LabelControl L_GLASS_Analysis;
        private DevExpress.XtraEditors.PanelControl CP_Add;
        private DevExpress.XtraEditors.SimpleButton SB_Add;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.GroupControl GC_SystemStandardInputs;
        private DevExpress.XtraEditors.ComboBoxEdit CB_PGY;
        private DevExpress.XtraEditors.LabelControl LC_PGY;
        private DevExpress.XtraEditors.ComboBoxEdit CB_PGX;
        private DevExpress.XtraEditors.LabelControl LC_PGX;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl3;
        DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl5;
        DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl4;
        DevExpress.XtraEditors.GroupControl GC_Languages;
        DevExpress.XtraEditors.LabelControl L_Language;
        private DevExpress.Utils.ImageCollection I_LangIcons;
        private DevExpress.Utils.ToolTipController TTC_Sportka;
        private DevExpress.XtraEditors.LabelControl LC_Name;
        private DevExpress.XtraEditors.TextEdit TB_PGY;
        private DevExpress.XtraEditors.TextEdit TB_PGX;
        private DevExpress.XtraEditors.PanelControl P_Language;
        private System.Windows.Forms.PictureBox PB_AudioMenu;
        private DevExpress.XtraEditors.LabelControl LC_LanguageV;
        private System.Windows.Forms.CheckBox CB_LanguageAutomatic;
        private DevExpress.XtraEditors.LabelControl LC_MAX_MMS;
        private DevExpress.XtraEditors.LabelControl LC_KB_MMS;
        /// <summary>
        /// SpinEdit.Value is a decimal. Converting it to int, either by cast or by Convert.ToInt32,
        /// throws OverflowException when the value lies outside the int range.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit SE_MAX_MMS;
        private DevExpress.XtraEditors.LabelControl lC_IPFormatDesc2;
        private DevExpress.XtraEditors.LabelControl lC_IPFormatDesc1;
        private DevExpress.XtraEditors.LabelControl LC_MaximumRecordTimeExceeded;
        private DevExpress.XtraEditors.LabelControl LC_FrameRateMaxPosible;
        private DevExpress.XtraEditors.GroupControl GC_Emails;
        private DevExpress.XtraEditors.LabelControl LC_KB_EMAIL;
        private DevExpress.XtraEditors.SpinEdit SE_MAX_EMAIL;
        private DevExpress.XtraEditors.LabelControl L_MAX_EMAIL;
        private DevExpress.XtraEditors.TextEdit TE_SMTP_FROM;
        private DevExpress.XtraEditors.LabelControl LC_SMTP_FROM;
        private DevExpress.XtraEditors.ComboBoxEdit CB_ImageFormat;
        private DevExpress.XtraEditors.LabelControl LC_ImageFormat;
        DevExpress.XtraEditors.CheckEdit CB_SEND_VIDEO_AS_SEPARETE_JPEG;
        private DevExpress.XtraTab.XtraTabPage TP_Advanced;
        private DevExpress.XtraEditors.GroupControl GC_CybeRaServerConnection;
        private DevExpress.XtraEditors.TextEdit TE_JT_Port;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit TE_JT_IPAddress;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        DevExpress.XtraEditors.SimpleButton SB_AdvancedImageSettings;
        /// <summary>
        /// Each item of an ImageComboBoxEdit carries a value, a description and an image index.
        /// EditValue is the Value of the selected item, not its displayed text.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit CB_Language;
        private DevExpress.XtraEditors.ComboBoxEdit CB_ImageQuality;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_ImageSize;
        private DevExpress.XtraEditors.TextEdit TE_SMTPPort;
        private DevExpress.XtraEditors.TextEdit TE_MMS_PORT;
        private DevExpress.XtraEditors.TextEdit TE_PeriodicTime;
        private System.Windows.Forms.CheckBox CB_UseDiacriticalMarks;
        private DevExpress.XtraEditors.TextEdit TE_TBLOCK2;
        private DevExpress.XtraEditors.TextEdit TE_TBLOCK1;
        private DevExpress.XtraEditors.LabelControl LC_TBLOCK;
        private DevExpress.XtraEditors.PanelControl PC_PGControl;
        DevExpress.XtraEditors.SimpleButton SB_PGYOnOff;
        DevExpress.XtraEditors.SimpleButton SB_PGXOnOff;
        /// <summary>
        /// Plain WinForms panels named after PGX and PGY, each next to an on/off button of the same
        /// name. The bools pgxState and pgyState further down carry matching names.
        /// </summary>
        private System.Windows.Forms.Panel P_PGXState;
        private System.Windows.Forms.Panel P_PGYState;
        DevExpress.XtraEditors.CheckEdit CE_LastWATCHDataProtection;
        private DevExpress.XtraEditors.GroupControl GC_Timers;
        private UC_AutoArmList uC_AutoArmList1;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_Pregriger;
        private DevExpress.XtraEditors.LabelControl LC_Pregriger;
        private DevExpress.XtraEditors.GroupControl GC_DoorDetector;
        private CybeRa.Components.TrackBar.MACTrackBar TB_DOOR_Analysis;
        private DevExpress.XtraEditors.LabelControl L_DOOR_Analysis;
        private UC_Reaction TB_DOOR_Reaction;
        private DevExpress.XtraEditors.LabelControl L_DOOR_Active;
        private DevExpress.XtraEditors.ComboBoxEdit CB_DOOR_Active;
        private CybeRa.Components.TrackBar.MACTrackBar TB_DOOR_Sensitivity;
        private DevExpress.XtraEditors.LabelControl L_DOOR_Sensitivity;
        private DevExpress.XtraEditors.GroupControl GC_TouchDetector;
        private CybeRa.Components.TrackBar.MACTrackBar TB_TOUCH_Analysis;
        private DevExpress.XtraEditors.LabelControl L_TOUCH_Analysis;
        private UC_Reaction TB_TOUCH_Reaction;
        private DevExpress.XtraEditors.LabelControl L_TOUCH_Active;
        private DevExpress.XtraEditors.ComboBoxEdit CB_TOUCH_Active;
        private CybeRa.Components.TrackBar.MACTrackBar TB_TOUCH_Sensitivity;
        private DevExpress.XtraEditors.LabelControl L_TOUCH_Sensitivity;
        private DevExpress.XtraTab.XtraTabPage TP_DataCounters;
        /// <summary>
        /// A TableLayoutPanel places each child in a row and column cell. The counter labels below
        /// are positioned by cell rather than by fixed coordinates.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TLP_Counters;
        private DevExpress.XtraEditors.LabelControl LC_CNTPrevData;
        private DevExpress.XtraEditors.LabelControl LC_CNTPrevCalls;
        private DevExpress.XtraEditors.LabelControl LC_CNTPrevMMS;
        private DevExpress.XtraEditors.LabelControl LC_CNTCurCalls;
        private DevExpress.XtraEditors.LabelControl LC_CNTCurMMS;
        private DevExpress.XtraEditors.LabelControl LC_CNTCurSMS;
        private DevExpress.XtraEditors.LabelControl LC_CurrentCounters;
        private DevExpress.XtraEditors.LabelControl LC_CNTTotalCalls;
        private DevExpress.XtraEditors.LabelControl LC_CNTTotalMMS;
        private DevExpress.XtraEditors.LabelControl LC_CNTTotalSMS;
        private DevExpress.XtraEditors.LabelControl LC_TotalCounters;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl LC_SMSCNTLabel;
        private DevExpress.XtraEditors.LabelControl LC_PrevCounters;
        private DevExpress.XtraEditors.LabelControl LC_CNTPrevSMS;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl LC_CNTTotalData;
        private DevExpress.XtraEditors.LabelControl LC_CNTCurData;
        private DevExpress.XtraEditors.SimpleButton SB_ClearCounters;
        private DevExpress.XtraEditors.LabelControl LC_DataCounters;
        private DevExpress.XtraEditors.LabelControl LC_CounterLimits;
        /// <summary>
        /// Limit editors, one per counter kind: data, calls, MMS and SMS. They share the
        /// decimal-valued behavior noted for SpinEdit above.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit SE_LIMITDATA;
        private DevExpress.XtraEditors.SpinEdit SE_LIMITCALL;
        private DevExpress.XtraEditors.SpinEdit SE_LIMITMMS;
        private DevExpress.XtraEditors.SpinEdit SE_LIMITSMS;
        private DevExpress.XtraEditors.CheckEdit CE_TiltTouchDetectorInDisarmedMode;
        private System.Windows.Forms.Panel P_ARC;
        private DevExpress.XtraTab.XtraTabPage TP_Applications;
        private DevExpress.XtraEditors.XtraScrollableControl SC_Apps;
        private DevExpress.XtraEditors.LabelControl LC_ApplicationsInfo;
        private DevExpress.XtraEditors.LabelControl LC_ApplicationsSubHeader;
        private DevExpress.XtraEditors.LabelControl LC_Applications;
        /// <summary>
        /// UC_Application instances, one field per application entry, hosted in the SC_Apps
        /// scrollable control by name.
        /// </summary>
        private UC_Application APP_WEBCamera;
        private UC_Application APP_PictureLink;
        private UC_Application APP_Messenger;
        private UC_Application APP_LiveStreaming;
        private UC_Application APP_AccessBackup;
        private System.Windows.Forms.Label L_ALARMMONITORARC_ACTIVE;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UC_Application APP_Timers;
        private UC_Application APP_FlexiLimit;
        private UC_Application APP_Watchdog;
        private DevExpress.XtraEditors.SimpleButton SB_CybeRaCOM;
        private DevExpress.XtraEditors.SimpleButton SB_ReadMore;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_JTW;
        /// <summary>
        /// The ribbon control owns the bar items declared in this class. An item is shown only
        /// where a link to it is placed in one of its page groups.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonToolbar;
        private DevExpress.Utils.ImageCollection I_Icons;
        private DevExpress.XtraBars.BarButtonItem BT_Apply;
        private DevExpress.XtraBars.BarEditItem BEI_ProgressBar;
        /// <summary>
        /// A marquee progress bar animates continuously and shows no percentage. It signals that
        /// work is in progress, not how much of it is done.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar RIPB_Communication;
        private DevExpress.XtraBars.BarButtonItem BT_Refresh;
        private DevExpress.XtraBars.BarButtonItem BT_Import;
        private DevExpress.XtraBars.BarButtonItem BT_Export;
        private DevExpress.XtraBars.BarButtonItem BBI_JTW1;
        private DevExpress.XtraBars.Ribbon.RibbonPage RP_EYE02Config;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_Config;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_JTW1;
        /// <summary>
        /// No initializer, so these fields stay null until assigned.
        /// </summary>
        cVLangArray languageList;
        cAudioMenuList audioMenuList;

        /// <summary>
        /// The explicit false repeats the default. This flag and all the other bool fields below
        /// start false whether or not they carry an initializer.
        /// </summary>
        private bool stopping = false;
        /// <summary>
        /// Interface references start null. Any member call through one of them before it is
        /// assigned throws NullReferenceException.
        /// </summary>
        CybeRa.UIBlocks.Interfaces.DeviceManager.iDevice device;
        CybeRa.UIBlocks.Interfaces.Video.iVideoInterface videoInterface;
        private SOLRITOR.Communication.Interfaces.iConfigurationDEV configurationInterface;
        CybeRa.UIBlocks.Interfaces.Log.iLogInterface log;
        CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolInterface updateTool;
        SOLRITOR.Communication.Interfaces.iEventStore eventStore;
        CybeRa.UIBlocks.TextManager.iTextManager textManager;
        private CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface appMainFrame;

        private bool changeAuthorizationLevelAsked = false;

        // data cfg
        int[] eventMask = null;
        SOLRITOR.Communication.Interfaces.iControlPanelState controlPanelState = null;

        /// <summary>
        /// Field initializers run before the constructor body, so cfgData is non-null from
        /// construction onward. clearCountersCfg, of the same type, stays null until something
        /// assigns it.
        /// </summary>
        cConfig_v2 cfgData = new cConfig_v2();
        private bool loadingData;
        private bool activated = false;
        private bool dateTimeChanged;
        private bool checkedChangedRunning = false;
        private bool pgxState;
        private bool pgyState;
        CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP appConfig;
        /// <summary>
        /// The explicit null repeats the default, as it does for the delegate and thread fields
        /// below.
        /// </summary>
        private FResetDevice resetDeviceForm = null;
        /// <summary>
        /// A delegate kept in a field can later be removed from an event with -=. Removal matches
        /// on target and method, and a lambda can be matched only through the very instance that
        /// was added.
        /// </summary>
        private CybeRa.UIBlocks.Interfaces.Video.dShowImage showImageHandler = null;
        private EventHandler textManagerChangedHandler = null;
        private dDeviceLineStateChanged deviceLineStateChangedHandler = null;
        private dConfigurationChanged configurationChangedHandler = null;
        private dAuthorizationSucceeded deviceAuthorizationSucceededHandler = null;
        private EventHandler pgxyChangedHandler = null;
        private bool validatingChanges = false;
        /// <summary>
        /// A Thread object runs once. Calling Start on one that was already started throws
        /// ThreadStateException, so each new run needs a new Thread.
        /// </summary>
        private Thread getPGXYStateDelayedThread = null;
        /// <summary>
        /// Defaults to null, not an empty string. Comparing it with == or string.Equals handles
        /// null, but calling an instance method on it while null throws.
        /// </summary>
        private string lastStoredCfg;
        private cConfig_v2 clearCountersCfg;
    }
}
