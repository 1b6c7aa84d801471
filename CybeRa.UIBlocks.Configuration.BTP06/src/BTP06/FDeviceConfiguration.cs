/*
 * Declares the state of a WinForms user control (derived from cCybeRaUserControl) for configuring
 * a device. It holds string keys for named memory structures, the designer-created DevExpress and
 * WinForms controls, two form-state flags, and references to a text manager, version and settings
 * memory maps, the device and the main application frame. The controls include a ribbon with apply
 * and refresh buttons, a marquee progress bar and a background worker, plus a tab control whose
 * pages cover phone information, display, volume, call settings and phone settings. Dispose
 * releases the designer component container before the base control is disposed.
 */
using System;
using System.Windows.Forms;
using SOLRITOR.Devices.Configuration;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars.Localization;
using SOLRITOR.Communication;
using SOLRITOR.Devices.BTP06.Configuration;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.Configuration.BTP06
{    
    public partial class FDeviceConfiguration : cCybeRaUserControl
    {
        #region Memory Structures

        /// <summary>
        /// String keys that name memory structures; they are plain compile-time constants, so every
        /// use is inlined as the literal text.
        /// </summary>
        private const string MEM_STRU_GAINS = "Gains";
        private const string MEM_STRU_SWITCHPERM = "SwitchPerm";
        private const string MEM_STRU_SWITCHLANG = "SwitchLang";
        private const string MEM_STRU_SWITCHES = "Switches";
        private const string MEM_STRU_NOTRESETABLE = "NotResetable";
        private const string MEM_STRU_OPERATIVE = "Operative";
        /// <summary>
        /// MEM_STRU_PAIRED_MAIN and MEM_STRU_LINES_MAIN hold the same text "Main", so they compare
        /// equal; only the constant names tell them apart.
        /// </summary>
        private const string MEM_STRU_PAIRED_MAIN = "Main";
        private const string MEM_STRU_LINES_MAIN = "Main";

        #endregion

        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Ribbon toolbar with its pages, groups, buttons and status bar; BT_Apply and BT_Refresh
        /// are the two named ribbon buttons declared here.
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
        /// Progress item in the ribbon whose editor is the marquee repository item below; a marquee
        /// bar animates without a percentage, so it suits work of unknown length.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem BEI_ProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        /// <summary>
        /// A BackgroundWorker runs its DoWork handler on a thread-pool thread, which keeps the UI
        /// thread free while that work runs; its handlers must not touch these controls directly
        /// from DoWork.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BW_Communication;
        /// <summary>
        /// Label control declared alongside the ribbon items; errMessageShortCut holds a separate
        /// error text.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl LC_Error;
        private DevExpress.XtraBars.BarButtonItem BT_Refresh;
        /// <summary>
        /// Phone information tab; its labels come in pairs whose names differ only by a trailing V,
        /// such as L_IMEI and L_IMEIV.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage TP_PhoneInfo;
        private DevExpress.XtraEditors.GroupControl GB_LanguagesInfo;
        private System.Windows.Forms.Label L_LanguagesV;
        private System.Windows.Forms.Label L_Languages;
        private DevExpress.XtraEditors.GroupControl GB_CommunicationInfo;
        private System.Windows.Forms.Label L_ComProtocolV;
        private System.Windows.Forms.Label L_ComProtocol;
        private DevExpress.XtraEditors.GroupControl GB_BasicInfo;
        private System.Windows.Forms.Label L_IMEIV;
        private System.Windows.Forms.Label L_IMEI;
        private System.Windows.Forms.Label L_HardwareV;
        private System.Windows.Forms.Label L_Hardware;
        private System.Windows.Forms.Label L_KeyboardV;
        private System.Windows.Forms.Label L_Keyboard;
        private System.Windows.Forms.Label L_BootloaderV;
        private System.Windows.Forms.Label L_Bootloader;
        private System.Windows.Forms.Label L_SoftwareV;
        private System.Windows.Forms.Label L_Software;
        /// <summary>
        /// Display tab with contrast and backlight groups; each setting pairs a MACTrackBar with
        /// min and max caption labels and a separate label named after the setting.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage TP_Display;
        private DevExpress.XtraEditors.GroupControl GB_ContrastSettings;
        private System.Windows.Forms.Label ContrastLbl;
        private System.Windows.Forms.Label L_MaxContrast;
        /// <summary>
        /// MACTrackBar is a custom track bar type from CybeRa.Components.TrackBar, not the standard
        /// WinForms TrackBar.
        /// </summary>
        private CybeRa.Components.TrackBar.MACTrackBar TB_ContrastMAC;
        private System.Windows.Forms.Label L_MinContrast;
        private System.Windows.Forms.Label L_Contrast;
        private DevExpress.XtraEditors.GroupControl GB_BackLight;
        private System.Windows.Forms.Label DimmACLbl;
        private CybeRa.Components.TrackBar.MACTrackBar TB_BackLightDimmedACMAC;
        private System.Windows.Forms.Label ACLbl;
        private CybeRa.Components.TrackBar.MACTrackBar TB_BackLightACMAC;
        private System.Windows.Forms.Label L_DimmedAC;
        private System.Windows.Forms.Label L_MaxDisplay;
        private System.Windows.Forms.Label L_MinDisplay;
        private System.Windows.Forms.Label L_AC;
        /// <summary>
        /// Volume tab; landline, hands-free, handset, SMS, keyboard, general and ring groups each
        /// combine track bars, labels and, for SMS and ring, a SpinEdit.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage TP_Volume;
        private DevExpress.XtraEditors.GroupControl GC_LandLine_HandsFree;
        private System.Windows.Forms.Label L_LL_SpeakerValue_HandsFree;
        private System.Windows.Forms.Label L_LL_MicrophoneValue_HandsFree;
        private System.Windows.Forms.Label L_LL_Max_HandsFree;
        private System.Windows.Forms.Label L_LL_Min_HandsFree;
        private CybeRa.Components.TrackBar.MACTrackBar TB_LL_Speaker_HandsFree;
        private System.Windows.Forms.Label L_LL_Microphone_HandsFree;
        private System.Windows.Forms.Label L_LL_Speaker_HandsFree;
        private CybeRa.Components.TrackBar.MACTrackBar TB_LL_Microphone_HandsFree;
        private DevExpress.XtraEditors.GroupControl GC_LandLine_Handy;
        private System.Windows.Forms.Label L_LL_SpeakerValue_Handy;
        private System.Windows.Forms.Label L_LL_MicrophoneValue_Handy;
        private System.Windows.Forms.Label L_LL_Max_Handy;
        private System.Windows.Forms.Label L_LL_Min_Handy;
        private CybeRa.Components.TrackBar.MACTrackBar TB_LL_Speaker_Handy;
        private System.Windows.Forms.Label L_LL_Microphone_Handy;
        private System.Windows.Forms.Label L_LL_Speaker_Handy;
        private CybeRa.Components.TrackBar.MACTrackBar TB_LL_Microphone_Handy;
        private DevExpress.XtraEditors.GroupControl GB_HANDSFREE;
        private System.Windows.Forms.Label HandsfreeToneLbl;
        private System.Windows.Forms.Label HandsfreeSpeakerLbl;
        private System.Windows.Forms.Label L_HANDSFREE_TONES;
        private System.Windows.Forms.Label L_HANDSFREE_MAX;
        private System.Windows.Forms.Label L_HANDSFREE_MIN;
        private System.Windows.Forms.Label L_HANDSFREE_SPEAKER;
        private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSFREE_TONESMAC;
        private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSFREE_SPEAKERMAC;
        private DevExpress.XtraEditors.GroupControl GB_HANDY;
        private System.Windows.Forms.Label HandsetToneLbl;
        private System.Windows.Forms.Label HandsetSpeakerLbl;
        private System.Windows.Forms.Label L_HANDSET_TONES;
        private System.Windows.Forms.Label L_HANDSET_MAX;
        private System.Windows.Forms.Label L_HANDSET_MIN;
        private System.Windows.Forms.Label L_HANDSET_SPEAKER;
        private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSET_TONESMAC;
        private CybeRa.Components.TrackBar.MACTrackBar TB_HANDSET_SPEAKERMAC;
        private DevExpress.XtraEditors.GroupControl GB_SMS;
        /// <summary>
        /// DevExpress SpinEdit, a numeric editor with up and down buttons.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit NUD_SMS_MELODYDX;
        private System.Windows.Forms.Label SMSVolumeLbl;
        private System.Windows.Forms.Label L_SMS_MAX;
        private CybeRa.Components.TrackBar.MACTrackBar TB_SMS_VOLUMEMAC;
        private System.Windows.Forms.Label L_SMS_MIN;
        private System.Windows.Forms.Label L_SMS_VOLUME;
        private System.Windows.Forms.Label L_SMS_MELODY;
        private DevExpress.XtraEditors.GroupControl GB_KeyBoard;
        private DevExpress.XtraEditors.ComboBoxEdit CB_KeyboardSoundsDX;
        private System.Windows.Forms.Label L_KeyboardSounds;
        private DevExpress.XtraEditors.GroupControl GB_General;
        /// <summary>
        /// Standard WinForms CheckBox, unlike the DevExpress CheckEdit controls on the phone
        /// settings tab, so its API and events follow System.Windows.Forms.
        /// </summary>
        private System.Windows.Forms.CheckBox CB_SilentMode;
        private DevExpress.XtraEditors.GroupControl GB_Ring;
        private DevExpress.XtraEditors.SpinEdit NUD_RING_MELODYDX;
        private System.Windows.Forms.Label RingVolumeLbl;
        private System.Windows.Forms.Label L_RING_MAX;
        private CybeRa.Components.TrackBar.MACTrackBar TB_RING_VOLUMEMAC;
        private System.Windows.Forms.Label L_RING_MIN;
        private System.Windows.Forms.Label L_RING_VOLUME;
        private System.Windows.Forms.Label L_RING_MELODY;
        /// <summary>
        /// Call settings tab with country settings, number rules, contact rules and lines groups.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage TP_CallSettings;
        private DevExpress.XtraEditors.GroupControl GC_CountrySettings;
        private System.Windows.Forms.TextBox TB_NationalPrefix;
        private System.Windows.Forms.Label L_NationalPrefix;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_CountrySetting;
        private System.Windows.Forms.Label L_CountrySetting;
        private DevExpress.XtraEditors.GroupControl GC_RulesForNumbers;
        /// <summary>
        /// Rule list control whose type lives in the CybeRa.UIBlocks.Configuration.EYE02.Forms
        /// namespace rather than this BTP06 namespace.
        /// </summary>
        private CybeRa.UIBlocks.Configuration.EYE02.Forms.UC_RuleList uC_RuleList1;
        private DevExpress.XtraEditors.GroupControl GC_RulesForContacts;
        private System.Windows.Forms.Label L_HomeNumber;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_HomeNumber;
        private System.Windows.Forms.Label L_WorkNumber;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_WorkNumber;
        private System.Windows.Forms.Label L_MobileNumber;
        private DevExpress.XtraEditors.ComboBoxEdit CBE_MobileNumber;
        private DevExpress.XtraEditors.GroupControl GC_Lines;
        /// <summary>
        /// Phone settings tab with mobile phones, advanced, Bluetooth, call, date/time and language
        /// groups.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage TP_PhoneSettings;
        private DevExpress.XtraEditors.GroupControl GC_MobilePhones;
        private DevExpress.XtraEditors.GroupControl GB_Advanced;
        private DevExpress.XtraEditors.CheckEdit CB_InternalContacts;
        private DevExpress.XtraEditors.CheckEdit CB_HeadSetSwitch;
        private DevExpress.XtraEditors.CheckEdit CB_KeyboardAutorepeate;
        private DevExpress.XtraEditors.CheckEdit CB_LongSMSConfirmation;
        private DevExpress.XtraEditors.CheckEdit CB_AutopowerON;
        private DevExpress.XtraEditors.GroupControl GB_Bluetooth;
        private System.Windows.Forms.Label L_DeviceName;
        private System.Windows.Forms.TextBox TB_DeviceName;
        private DevExpress.XtraEditors.GroupControl GB_Call;
        private DevExpress.XtraEditors.CheckEdit CB_HideOwnNum;
        private DevExpress.XtraEditors.GroupControl GB_DateTime;
        /// <summary>
        /// DevExpress SimpleButton placed in the date/time group next to the DT_RealTimeClock
        /// picker.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton BT_CurrentTimeDE;
        private System.Windows.Forms.Label L_DateTime;
        /// <summary>
        /// Standard WinForms DateTimePicker; its Value is a System.DateTime.
        /// </summary>
        private System.Windows.Forms.DateTimePicker DT_RealTimeClock;
        private DevExpress.XtraEditors.GroupControl GB_Language;
        private DevExpress.XtraEditors.ComboBoxEdit CB_LanguagesDX;
        private System.Windows.Forms.Label L_SelectLanguage;
        /// <summary>
        /// Tab control that holds the five XtraTabPage fields declared above.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl TC_Configuration;
        private System.Windows.Forms.Label L_MobilePhone3;
        private System.Windows.Forms.Label L_MobilePhone2;
        private System.Windows.Forms.Label L_MobilePhone1;
        /// <summary>
        /// Three power-save check boxes numbered 1 to 3, matching labels L_MobilePhone1 to
        /// L_MobilePhone3.
        /// </summary>
        private System.Windows.Forms.CheckBox CB_PowerSave3;
        private System.Windows.Forms.CheckBox CB_PowerSave2;
        private System.Windows.Forms.CheckBox CB_PowerSave1;
        /// <summary>
        /// Outside call prefix text box, a plain WinForms TextBox like TB_NationalPrefix and
        /// TB_DeviceName.
        /// </summary>
        private System.Windows.Forms.TextBox TB_OutsideCallPrefix;
        private System.Windows.Forms.Label L_OutsideCallPrefix;

        #endregion

        #region flags

        /// <summary>
        /// Starts as false, the default for a bool field, until something sets it.
        /// </summary>
        private bool fillingForm;   // If true it means that the form is in the process of filling it with values form the phone.

        /// <summary>
        /// Flag to say if the Form is loaded wit records of the phone (old or new).
        /// </summary>
        private bool loaded;

        #endregion

        #region containers
        
        /// <summary>
        /// Reference to the Text Manager.
        /// </summary>
        private iTextManager textManager;
        /// <summary>
        /// Device 1 memory map.
        /// </summary>
        private cVersionMemoryMap versionMemoryMap;

        /// <summary>
        /// Device 1 settings memory map.
        /// </summary>
        private cDeviceMemoryMap memoryMap;

        /// <summary>
        /// A second settings map of the same cDeviceMemoryMap type as memoryMap, held in its own
        /// field so the two maps stay separate.
        /// </summary>
        private cDeviceMemoryMap memoryMapLines;

        /// <summary>
        /// Paired devices memoryMaps.
        /// </summary>
        private cDeviceMemoryMap[] pairedDevMemoryMap;
        
        /// <summary>
        /// Delegate for the DeviceChangeLineState method.
        /// </summary>
        private dDeviceLineStateChanged deviceLineStateChanged;

        /// <summary>
        /// Error message to inform the cRalraNorUserControl of this device this device is disconnected and unable to configurate
        /// </summary>
        private string errMessageShortCut;

        /// <summary>
        /// Reference to the Device handled by this instance.
        /// </summary>
        private iDevice device;

        #endregion

        /// <summary>
        /// Reference to the main window.
        /// </summary>
        private iApplicationFrameInterface applicationMainFrame;

        /// <summary>
        /// Explicitly set to false, which is also the default value for a bool field.
        /// </summary>
        private bool validatingChanges = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call, not finalization, so managed
            // components are released only then; components is null when the designer created no
            // container.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component that was added to it.
                components.Dispose();
            }
            // Called in every case, with or without disposing, so the base control can release its
            // own resources, including its window handle.
            base.Dispose(disposing);
        }
    }
}
