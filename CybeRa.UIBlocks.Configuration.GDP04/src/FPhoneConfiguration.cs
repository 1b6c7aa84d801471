/*
 * Declares the state of a phone-configuration user control derived from cCybeRaUserControl, and
 * releases its component container on disposal. The fields fall into a few groups: two sets of
 * private string constants, the WinForms and DevExpress controls (ribbon, tab pages, group boxes,
 * labels, track bars, editors and a background worker), interface-typed service references, four
 * memory-map objects, and a few plain flags. None of these fields is given a value here except two
 * flags set to false, so every reference starts as null until other code assigns it. Dispose is
 * the only method, and it touches only the components container before deferring to the base
 * class.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using CybeRa.UIBlocks;
using SOLRITOR.Devices.Configuration;
using SOLRITOR.Devices.GDP04;
using SOLRITOR.Devices.GDP04.Configuration;
using DevExpress.XtraEditors.Repository;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public partial class FPhoneConfiguration : cCybeRaUserControl
    {
        #region CONST_DEFINITIONS
            /// <summary>
            /// First group of constants, each a compile-time string, so uses are substituted at
            /// compile time and renaming a value changes every place that reads it without any
            /// other edit.
            /// </summary>
            private const string MEM_STRU_GAINS = "Gains";
            private const string MEM_STRU_SWITCHPERM = "SwitchPerm";
            private const string MEM_STRU_SWITCHLANG = "SwitchLang";
            private const string MEM_STRU_SWITCHES = "Switches";
            private const string MEM_STRU_NOTRESETABLE = "NotResetable";
            private const string MEM_STRU_OPERATIVE = "Operative";

            /// <summary>
            /// Second group of constants, kept apart from the first by the RFMEM_ prefix; like the
            /// first group they are private, so only code of this class can read them.
            /// </summary>
            private const string RFMEM_STRU_CODES = "Codes";
            private const string RFMEM_STRU_TEXTS = "Texts";
            private const string RFMEM_STRU_NUMBERS = "Numbers";
            private const string RFMEM_STRU_FLAGS = "Flags";
            private const string RFMEM_STRU_DEVICES = "Devices";
        #endregion

        #region VARIABLES
            /// <summary>
            /// The only field that Dispose releases directly; if it is never created it stays null,
            /// and the null check in Dispose lets disposal still succeed.
            /// </summary>
            private System.ComponentModel.IContainer components;
            /// <summary>
            /// Ribbon-related fields from DevExpress.XtraBars; none has an initializer, so each is
            /// null until it is created and added to the control.
            /// </summary>
            private DevExpress.XtraBars.Ribbon.RibbonControl ribbonToolbar;
            private DevExpress.XtraBars.BarButtonItem BT_Apply;
            private DevExpress.XtraBars.Ribbon.RibbonPage RP_EYE02Config;
            private DevExpress.XtraBars.Ribbon.RibbonPageGroup RPG_Config;
            private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
            private DevExpress.XtraBars.BarEditItem barEditItem1;
            private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
            private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
            private DevExpress.XtraBars.BarButtonItem barButtonItem1;
            private DevExpress.XtraBars.BarEditItem barEditItem2;
            /// <summary>
            /// A bar edit item paired with the marquee progress bar repository item declared next;
            /// in DevExpress a BarEditItem shows its value through the repository item assigned to
            /// its Edit property.
            /// </summary>
            private DevExpress.XtraBars.BarEditItem BEI_ProgressBar;
            private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
            /// <summary>
            /// Tab control and the six XtraTabPage fields declared in this class; each page is a
            /// separate field so code can switch the selected page or change a page by reference.
            /// </summary>
            private DevExpress.XtraTab.XtraTabControl TC_Configuration;
            private DevExpress.XtraTab.XtraTabPage TP_PhoneInfo;
            private DevExpress.XtraTab.XtraTabPage TP_PhoneSettings;
            private DevExpress.XtraTab.XtraTabPage TP_Volume;
            private DevExpress.XtraTab.XtraTabPage TP_Display;
            private DevExpress.XtraTab.XtraTabPage TP_Advanced;
            private DevExpress.XtraEditors.GroupControl GB_LanguagesInfo;
            private DevExpress.XtraEditors.GroupControl GB_CommunicationInfo;
            private DevExpress.XtraEditors.GroupControl GB_BasicInfo;
            /// <summary>
            /// Label fields come in pairs whose names differ only by a trailing V, for example
            /// L_IMEI and L_IMEIV; keep both names of a pair in step when renaming.
            /// </summary>
            private System.Windows.Forms.Label L_IMEIV;
            private System.Windows.Forms.Label L_IMEI;
            private System.Windows.Forms.Label L_GSMVersionV;
            private System.Windows.Forms.Label L_GSMVersion;
            private System.Windows.Forms.Label L_BuildV;
            private System.Windows.Forms.Label L_Build;
            private System.Windows.Forms.Label L_HardwareV;
            private System.Windows.Forms.Label L_Hardware;
            private System.Windows.Forms.Label L_KeyboardV;
            private System.Windows.Forms.Label L_Keyboard;
            private System.Windows.Forms.Label L_BootloaderV;
            private System.Windows.Forms.Label L_Bootloader;
            private System.Windows.Forms.Label L_SoftwareV;
            private System.Windows.Forms.Label L_Software;
            private System.Windows.Forms.Label L_ComProtocolV;
            private System.Windows.Forms.Label L_ComProtocol;
            private System.Windows.Forms.Label L_LanguagesV;
            private System.Windows.Forms.Label L_Languages;
            private DevExpress.XtraEditors.GroupControl GB_DateTime;
            private DevExpress.XtraEditors.GroupControl GB_Language;
            private DevExpress.XtraEditors.GroupControl GB_MessageSettings;
            private System.Windows.Forms.Label L_SMSCentre;
            private System.Windows.Forms.TextBox TB_SMSCentreNr;
            private System.Windows.Forms.Label L_Validity;
            private System.Windows.Forms.CheckBox CB_StatusReports;
            private System.Windows.Forms.Label L_SelectLanguage;
            private System.Windows.Forms.Label L_DateTime;
            private System.Windows.Forms.DateTimePicker DT_RealTimeClock;
            private DevExpress.XtraEditors.GroupControl GB_HANDSFREE;
            private DevExpress.XtraEditors.GroupControl GB_HANDY;
            private DevExpress.XtraEditors.GroupControl GB_SMS;
            private DevExpress.XtraEditors.GroupControl GB_Ring;
            private DevExpress.XtraEditors.GroupControl GB_KeyBoard;
            private DevExpress.XtraEditors.GroupControl GB_General;
            private DevExpress.XtraEditors.GroupControl GB_EXTERNAL_PHONE;
            private System.Windows.Forms.CheckBox CB_SilentMode;
            private System.Windows.Forms.Label L_KeyboardSounds;
            private System.Windows.Forms.Label L_RING_MAX;
            private System.Windows.Forms.Label L_RING_MIN;
            private System.Windows.Forms.Label L_RING_VOLUME;
            private System.Windows.Forms.Label L_RING_MELODY;
            private System.Windows.Forms.Label L_SMS_MAX;
            private System.Windows.Forms.Label L_SMS_MIN;
            private System.Windows.Forms.Label L_SMS_VOLUME;
            private System.Windows.Forms.Label L_SMS_MELODY;
            private System.Windows.Forms.Label L_HANDSET_TONES;
            private System.Windows.Forms.Label L_HANDSET_MAX;
            private System.Windows.Forms.Label L_HANDSET_MIN;
            private System.Windows.Forms.Label L_HANDSET_MICROPHONE;
            private System.Windows.Forms.Label L_HANDSET_SPEAKER;
            private System.Windows.Forms.Label L_HANDSFREE_TONES;
            private System.Windows.Forms.Label L_HANDSFREE_MAX;
            private System.Windows.Forms.Label L_HANDSFREE_MIN;
            private System.Windows.Forms.Label L_HANDSFREE_MICROPHONE;
            private System.Windows.Forms.Label L_HANDSFREE_SPEAKER;
            private System.Windows.Forms.Label L_EXT_TONES;
            private System.Windows.Forms.Label L_EXT_MAX;
            private System.Windows.Forms.Label L_EXT_MIN;
            private System.Windows.Forms.Label L_EXT_MICROPHONE;
            private System.Windows.Forms.Label L_EXT_SPEAKER;
            private DevExpress.XtraEditors.GroupControl GB_ContrastSettings;
            private System.Windows.Forms.CheckBox CB_ShowNetName;
            private System.Windows.Forms.Label L_MaxContrast;
            private System.Windows.Forms.Label L_MinContrast;
            private System.Windows.Forms.Label L_Contrast;
            private System.Windows.Forms.CheckBox CB_HeadSetSwitch;
            private System.Windows.Forms.CheckBox CB_KeyboardAutorepeate;
            private System.Windows.Forms.CheckBox CB_AutopowerON;
            private System.Windows.Forms.CheckBox CB_LongSMSConfirmation;
            private System.Windows.Forms.CheckBox CB_AutomaticSMSErasing;
            /// <summary>
            /// A BackgroundWorker runs its DoWork handler on a thread-pool thread, so that handler
            /// must not touch the controls above directly; ProgressChanged and RunWorkerCompleted
            /// are raised through the synchronization context captured when RunWorkerAsync is
            /// called, which is the UI thread when it is called from there.
            /// </summary>
            private System.ComponentModel.BackgroundWorker BW_Communication;
            private DevExpress.XtraEditors.LabelControl LC_Error;
            /// <summary>
            /// Track-bar fields of the CybeRa MACTrackBar type; each one shares the volume,
            /// contrast or backlight group of its neighbouring labels by name only, with no link
            /// between them in this code.
            /// </summary>
            private CybeRa.Components.TrackBar.MACTrackBar TB_ContrastMAC;
            private System.Windows.Forms.Label ContrastLbl;
            private DevExpress.XtraEditors.GroupControl GB_BackLight;
            private System.Windows.Forms.Label DimmBatteryLbl;
            private System.Windows.Forms.Label DimmACLbl;
            private System.Windows.Forms.Label BatteryLbl;
            private CybeRa.Components.TrackBar.MACTrackBar TB_BackLightDimmedBatteryMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_BackLightDimmedACMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_BackLightBatteryMAC;
            private System.Windows.Forms.Label ACLbl;
            private CybeRa.Components.TrackBar.MACTrackBar TB_BackLightACMAC;
            private System.Windows.Forms.Label L_DimmedBattery;
            private System.Windows.Forms.Label L_DimmedAC;
            private System.Windows.Forms.Label L_MaxDisplay;
            private System.Windows.Forms.Label L_MinDisplay;
            private System.Windows.Forms.Label L_AC;
            private System.Windows.Forms.Label L_Battery;
            private CybeRa.Components.TrackBar.MACTrackBar TB_SMS_VOLUMEMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_RING_VOLUMEMAC;
            private System.Windows.Forms.Label SMSVolumeLbl;
            private System.Windows.Forms.Label RingVolumeLbl;
            private CybeRa.Components.TrackBar.MACTrackBar TB_EXT_TONESMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_EXT_SPEAKERMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_EXT_MICROPHONEMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSFREE_TONESMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSFREE_SPEAKERMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSFREE_MICROPHONEMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSET_TONESMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSET_SPEAKERMAC;
            private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSET_MICROPHONEMAC;
            private System.Windows.Forms.Label HandsetMicrophoneLbl;
            private System.Windows.Forms.Label HandsetSpeakerLbl;
            private System.Windows.Forms.Label HandsetToneLbl;
            private System.Windows.Forms.Label HandsfreeToneLbl;
            private System.Windows.Forms.Label HandsfreeSpeakerLbl;
            private System.Windows.Forms.Label HandsfreeMicrophoneLbl;
            private System.Windows.Forms.Label ExtToneLbl;
            private System.Windows.Forms.Label ExtSpeakerLbl;
            private System.Windows.Forms.Label ExtMicrophoneLbl;
            /// <summary>
            /// DevExpress SpinEdit holds its number as a decimal in Value, so reading it into an
            /// integer field needs an explicit conversion.
            /// </summary>
            private DevExpress.XtraEditors.SpinEdit NUD_SMS_MELODYDX;
            private DevExpress.XtraEditors.SpinEdit NUD_RING_MELODYDX;
            private DevExpress.XtraEditors.ComboBoxEdit CB_KeyboardSoundsDX;
            /// <summary>
            /// ComboBoxEdit fields; in DevExpress the selectable entries live in Properties.Items,
            /// and SelectedIndex is -1 while nothing is chosen.
            /// </summary>
            private DevExpress.XtraEditors.ComboBoxEdit CB_LanguagesDX;
            private DevExpress.XtraEditors.ComboBoxEdit CB_ValidityDX;
            private System.Windows.Forms.CheckBox CB_HeadSetConnected;
            private DevExpress.XtraEditors.SimpleButton SB_ConfigureInternet;
            private DevExpress.XtraTab.XtraTabPage TP_ExternalDevices;
            private DevExpress.XtraEditors.GroupControl GB_ExternalDevs;
            private DevExpress.XtraEditors.GroupControl GB_RemoteControls;
            private DevExpress.XtraEditors.XtraScrollableControl SC_ExternalDevicesList;
            private DevExpress.XtraEditors.PanelControl PC_AddCtrl;
            private DevExpress.XtraEditors.SimpleButton AddRFDevBut;
            private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
            private DevExpress.XtraEditors.GroupControl GB_EmergencyPhoneNumbers;
            private DevExpress.XtraEditors.TextEdit PGXNameTE;
            private DevExpress.XtraEditors.LabelControl PgYLbl;
            private DevExpress.XtraEditors.LabelControl PgXLbl;
            private DevExpress.XtraEditors.GroupControl GB_EmergencySMSTE;
            private DevExpress.XtraEditors.TextEdit emergencySMSTE;
            private DevExpress.XtraEditors.XtraScrollableControl SC_PhoneNumbersList;
            private DevExpress.XtraEditors.PanelControl panelControl1;
            private DevExpress.XtraEditors.SimpleButton AddPhoneBut;
            private DevExpress.XtraEditors.LabelControl NameLbl;
            private DevExpress.XtraEditors.CheckButton PgYChBut;
            private DevExpress.XtraEditors.CheckButton PgXChBut;
            private DevExpress.XtraEditors.ComboBoxEdit PgYCBox;
            private DevExpress.XtraEditors.ComboBoxEdit PgXCBox;
            private DevExpress.XtraEditors.TextEdit PGYNameTE;
            private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
            private DevExpress.XtraBars.BarButtonItem BT_Refresh1;
            private DevExpress.XtraEditors.SimpleButton BT_CurrentTimeDE;
            /// <summary>
            /// Field initializers run before any constructor body, so fillingForm and loaded are
            /// both false by the time constructor code executes; an explicit false here gives the
            /// same value as the default.
            /// </summary>
            private bool fillingForm = false;
            private bool loaded = false;
            /// <summary>
            /// No initializer, so this string is null until assigned, and any code reading it must
            /// allow for null as well as an empty string.
            /// </summary>
            private string errMessageShortCut;

            /// <summary>
            /// Service references typed only by interface; all four are null until assigned, so
            /// methods that use them must not run before they are set.
            /// </summary>
            private CybeRa.UIBlocks.TextManager.iTextManager textManager;
            private CybeRa.UIBlocks.Interfaces.DeviceManager.iDevice device;
            private CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface modemCfg;
            private CybeRa.UIBlocks.Interfaces.iAddressBookInterface addressBook;

            /// <summary>
            /// Three more interface references from SOLRITOR.Communication, also null by default
            /// and not disposed by this class's Dispose.
            /// </summary>
            private SOLRITOR.Communication.Interfaces.iRFControl rfControl;
            private SOLRITOR.Communication.Interfaces.iPGXYControl pgxyControl;
            private SOLRITOR.Communication.Interfaces.iMemoryManagement memoryManager;

            /// <summary>
            /// Four memory-map objects; memoryMap and radioMemoryMap share the cDeviceMemoryMap
            /// type but are separate fields, so they can refer to different instances.
            /// </summary>
            private cVersionMemoryMap versionMemoryMap;
            private cRadioVersionMemoryMap radioVersionMemoryMap;
            private cDeviceMemoryMap memoryMap;
            private cDeviceMemoryMap radioMemoryMap;
            /// <summary>
            /// Delegate field, null until assigned; while it holds a delegate, that delegate's
            /// target stays reachable for as long as this control is.
            /// </summary>
            private CybeRa.UIBlocks.Interfaces.DeviceManager.dDeviceLineStateChanged deviceLineStateChanged;
            /// <summary>
            /// Reference to a MsgForm, null until assigned; Dispose does not release it.
            /// </summary>
            private MsgForm msgForm;
            /// <summary>
            /// Boolean flags without initializers, so both start as false by default.
            /// </summary>
            private bool _OnLineState;
            private bool CheckTimeDiff;
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only on the explicit path (disposing true) are managed objects touched; on the
            // finalizer path disposing is false and other managed objects may already have been
            // finalized, so the container is left alone. The null check covers a container that
            // was never created.
            if (disposing && (components != null))
            {
                // Disposing the container is how components registered with it are released; the
                // controls are not disposed one by one here.
                components.Dispose();
            }
            // Called whether disposing is true or false, and after the container, so the base
            // class always performs its own cleanup last; leaving it out would skip the base
            // control's release of its resources.
            base.Dispose(disposing);
        }
    }
}
