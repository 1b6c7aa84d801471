/*
 * Runs the application's lifetime as a WinForms ApplicationContext. The constructor loads the UI
 * blocks, looks up the log, device manager, text manager and configuration interfaces, registers
 * settings, and builds the main form, the tray icon and its menu. It then starts a background
 * update check. Device manager events drive the tray icon and pop-up notifications, and system
 * notifications disconnect and reconnect devices around session locks and suspends. Calls from
 * other threads are moved to the main form's thread with Invoke or BeginInvoke. closingLock and
 * isApplicationClosing are shared by nearly every path, and once Close sets the flag most later
 * requests return without effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.UIBlockManager;
using CybeRa.UIBlocks.Interfaces.UpdateTool;

using CybeRa.UIBlocks.DeviceManager;

using CybeRa.Components;
using CybeRa.Components.Notify;
using CybeRa.Forms;

using SOLRITOR.Communication;
using SOLRITOR.Utils;
using SOLRITOR.Utils.SystemNotifications;
using System.Reflection;
using SOLRITOR.IO;

using DevExpress.XtraEditors;
using System.Management;
using CybeRa.Components.Dialogs.UnhandledExceptionDlg;

namespace CybeRa
{
    /// <summary>
    /// The constructor records the thread that runs it as mainUIThread, and every form it creates
    /// belongs to that thread. That is the thread the watchdog probes and the one that all
    /// thread-safe helpers below marshal to. The frame is also registered with the block manager as
    /// an interface object, so blocks can reach window creation, dialogs, scripts and closing
    /// through it.
    /// </summary>
    public class cCybeRaMainFrame : ApplicationContext, iApplicationFrameInterface
    {
        /// <summary>
        /// Demo device wrapper class
        /// </summary>
        private class cDemoDevices
        {
            /// <summary>
            /// Each flag records whether a demo device of one type is already in the device list.
            /// checkDemoDevices fills them in, and CreateDemoDevices adds a demo only for a type
            /// whose flag stayed false.
            /// </summary>
            private bool _GDP04;
            public bool GDP04
            {
                set { _GDP04 = value; }
                get { return _GDP04; }
            }

            private bool _GDP04I;
            public bool GDP04I
            {
                set { _GDP04I = value; }
                get { return _GDP04I; }
            }

            private bool _BTP06;
            public bool BTP06
            {
                set { _BTP06 = value; }
                get { return _BTP06; }
            }

            private bool _BTP06L;
            public bool BTP06L
            {
                set { _BTP06L = value; }
                get { return _BTP06L; }
            }

            private bool _EYE02;
            public bool EYE02
            {
                set { _EYE02 = value; }
                get { return _EYE02; }
            }
            
            /// <summary>
            /// All five flags start false, so a fresh object means that no demo device has been
            /// seen yet.
            /// </summary>
            public cDemoDevices()
            {
                this.GDP04 = false;
                this.GDP04I = false;
                this.BTP06 = false;
                this.BTP06L = false;
                this.EYE02 = false;
            }
        }

        /// <summary>
        /// checkDemoDevices compares the protocol prefix and device types against these strings.
        /// The type constants are also passed to the demo device parameters built in
        /// CreateDemoDevices.
        /// </summary>
        private const string CONST_DEMO = "DEMO";
        private const string CONST_GDP04 = "GDP-04";
        private const string CONST_GDP04I = "GDP-04i";
        private const string CONST_BTP06 = "BTP-06";
        private const string CONST_EYE02 = "EYE-02";

        #region Delegates defintitions

        /// <summary>
        /// Each delegate matches the signature of a private method, so that method can be queued or
        /// invoked again on the UI thread through voidForm or mainForm.
        /// </summary>
        delegate Form dCreateFormArgsDelegate(dCreateFormArgsHandler _createHandler, object[] _args);
        delegate Form dCreateFormDelegate(dCreateFormHandler _createHandler);
        delegate object dScriptDelegate(dScriptHandler _scriptHandler, object[] _args);
        delegate DialogResult dShowForm(Form _form2show, bool _dialog);
        delegate void dShowDeviceConnectionError(iDevice _device, eConnectionErrorCode _errorMessage);

        #endregion
        
        #region Members/Properties

        // CybeRa forms
        private FNoDeviceConnected noDeviceForm = null;
        private FSplashScreen splashScreen = null;
        /// <summary>
        /// The splash thread sets this event when its form raises Shown, and hideSplashScreen waits
        /// on it before closing the form. The event is never reset, so it serves a single splash.
        /// </summary>
        private ManualResetEvent splashScreenShown = new ManualResetEvent(false);
        private FMainNew mainForm = null;
        /// <summary>
        /// The quick launch window for the tray icon. The constructor sets it to null, and
        /// showMainMenuForm and hideMainMenuForm return at once while it is null.
        /// </summary>
        private FQuickLaunch mainMenuForm = null;
        /// <summary>
        /// After createNewMainForm this refers to the same FMainNew as mainForm. It is the control
        /// used for InvokeRequired tests and for queuing calls to the UI thread.
        /// </summary>
        private Form voidForm = null;
        private FAbout aboutForm = null;

        // threads
        private Thread mainUIThread = null;
        /// <summary>
        /// The worker for update checks. startCheckForCybeRaUpdates keeps at most one running, and
        /// Close stops it through stopCheckForCybeRaUpdates.
        /// </summary>
        private Thread checkForCybeRaUpdatesThread = null;

        // CybeRa main enforcer
        private cCybeRaSingleInstanceEnforcer singleInstanceEnforcer = null;

        // CybeRa MainMonu open - close toogle
        private bool cancelMainMenuShowRequest = false;

        // CybeRa closing flags
        private bool isApplicationClosing = false;
        /// <summary>
        /// Guards isApplicationClosing and serializes showing and hiding forms, rebuilding the
        /// menu, and shutdown. Most callers take it with lock. The watchdog, ShowMenuItem and
        /// showMainMenuForm use Monitor.TryEnter and give up when it is held, for example during
        /// the constructor, which holds it until the main form has been shown.
        /// </summary>
        private readonly object closingLock = new object();

        // CybeRa Show form flag
        private bool showMainFormAtStartup = true;

        // CybeRa terminal flag
        private bool showTerminal = false;

        // CybeRa Tracer flag
        private bool showTracer = false;

        // CybeRa Remote access
        private bool showRemoteAccess = false;
        /// <summary>
        /// Only the /JCM option sets this flag.
        /// </summary>
        private bool showRemoteAccessConfig = false;

        // CybeRa Update tool log enabled flag
        private bool updateToolLogEnabled = false;

        // CybeRa test tools flag
        private bool showTestTools = false;

        // CybeRa ARC editor toolbar flag
        private bool enableARCEdit = false;

        // CybeRa Use SD card
        private bool updateToolUseSDCard = false;

        /// <summary>
        /// Supplies session lock, unlock, end-session, suspend and resume events. The same instance
        /// is also handed to FMainNew.
        /// </summary>
        cSystemNotifications systemNotifications = null;

        // CybeRa Update server acces rights
        private eSoftwareDownloadAccessRight updateServerAccessRights = eSoftwareDownloadAccessRight.NONE_RIGHT;

        // tray icon and its menu
        private TrayIcon notifyIcon = null;
        /// <summary>
        /// buildNotifyIconMenu creates the strip and these items again on every call, so the fields
        /// always refer to the most recently built menu.
        /// </summary>
        private ContextMenuStrip CMS_NotifyIcon = null;
        private ToolStripMenuItem TSMI_Open = null;
        private ToolStripMenuItem TSMI_TroubleShooter = null;
        private ToolStripSeparator TSS_OpenExit = null;
        private ToolStripMenuItem TSMI_Exit = null;
        private ToolStripMenuItem TSMI_About = null;
        private ToolStripMenuItem TSMI_CheckForUpdates = null;
        private ToolStripSeparator TSS_DemoSeparator = null;
        private ToolStripMenuItem TSMI_CreateDemoDevices = null;

        private System.ComponentModel.IContainer components = null;

        // UI blocks and their interfaces
        private cUIBlockManagerApplication uiManager = null;
        /// <summary>
        /// The constructor finds these by interface name among the loaded blocks. A missing log,
        /// device manager, text manager or configuration aborts construction with an
        /// ApplicationException.
        /// </summary>
        private iDeviceManagerInterface deviceManager = null;
        private iConfigurationAPP configuration = null;
        private iTextManager textManager = null;
        private iLogInterface log = null;

        /// <summary>
        /// A single delegate instance, created in the constructor, that is combined into each
        /// device-connected notification form.
        /// </summary>
        private dNotifyFormClosed notifyDeviceConnectedFormClosedDelegate = null;

        // unhandled exceptions
        private cCybeRaUnhandledExceptionDialog unhandledExceptionDialog = null;
        /// <summary>
        /// True while an error dialog is pending or open. It is written under errorDialogLock, so
        /// exceptions that arrive meanwhile are marked handled without opening a second dialog.
        /// </summary>
        private bool errorDialogShown = false;
        private readonly object errorDialogLock = new object();

        /// <summary>
        /// Main form accesor
        /// </summary>
        public Form VoidForm { get { return voidForm; } }

        #region Icons

        /// <summary>
        /// Icon sets for the tray icon. The connected and disconnected sets hold one icon and are
        /// used with an IconPeriod of 0. The connecting set holds two icons and is used with a
        /// period of 500.
        /// </summary>
        private readonly Icon[] APP_CONNECTED = new Icon[] { 
            Icon.FromHandle(CybeRa.Properties.Resources.jablogo_16x16_standard.GetHicon()) };

        private readonly Icon[] APP_CONNECTING = new Icon[] { 
            Icon.FromHandle(CybeRa.Properties.Resources.jablogo_16x16_standard.GetHicon()),
            Icon.FromHandle(CybeRa.Properties.Resources.jablogo_16x16_gray_black.GetHicon()) };

        private readonly Icon[] APP_DISCONNECTED = new Icon[] { 
            Icon.FromHandle(CybeRa.Properties.Resources.jablogo_16x16_gray.GetHicon()) };
        /// <summary>
        /// The group and parameter names of the stored skin choice, shared by loadSkins and the
        /// skin handlers.
        /// </summary>
        private string CONST_SKINS_GROUP_NAME = "SKINS";
        private string CONST_SKINS_PARAM_SELECTED_SKIN = "SELECTED_SKIN";

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// All of startup runs while closingLock is held, so a Close request arriving early waits
        /// and lock-probing callers skip. The order of steps matters. Arguments are parsed before
        /// the splash decision. Blocks are loaded and joined before any interface is looked up.
        /// Configuration parameters are registered before loadSkins reads the skin choice. The tray
        /// menu is built after StartBlocks, because only ready blocks contribute items to it.
        /// </summary>
        public cCybeRaMainFrame(            
            cCybeRaUnhandledExceptionDialog _dlg,
            cCybeRaSingleInstanceEnforcer _singleInstanceEnforcer, 
            string[] _applicationParameters)
        {
            lock (this.closingLock)
            {
                // thread
                this.mainUIThread = Thread.CurrentThread;

                // CybeRa main enforcer
                if (_singleInstanceEnforcer != null)
                {
                    this.singleInstanceEnforcer = _singleInstanceEnforcer;

                    #region Single Instance Enforcer events

                    // The enforcer's four events are routed to showMainForm,
                    // parseCommandLineArguments, CloseApplication and the UI-thread watchdog.
                    this.singleInstanceEnforcer.ActivateMainForm += 
                        new cCybeRaSingleInstanceEnforcer.dActivateMainForm(singleInstanceEnforcer_ActivateMainForm);
                    this.singleInstanceEnforcer.ParseCommandLineArguments += 
                        new cCybeRaSingleInstanceEnforcer.dParseCommandLineArguments(singleInstanceEnforcer_ParseCommandLineArguments);
                    this.singleInstanceEnforcer.CloseApplication +=
                        new cCybeRaSingleInstanceEnforcer.dCloseApplication(singleInstanceEnforcer_CloseApplication);
                    this.singleInstanceEnforcer.WatchDogTest +=
                        new cCybeRaSingleInstanceEnforcer.dWatchDogTest(singleInstanceEnforcer_WatchDogTest);

                    #endregion
                }

                // The dialog receives this frame now. It receives the device manager, the text
                // manager and the current skin name later, as each becomes available below. Its
                // OnUnhandledException event is handled by
                // unhandledExceptionDialog_OnUnhandledException.
                if (_dlg != null)
                {
                    this.unhandledExceptionDialog = _dlg;
                    this.unhandledExceptionDialog.AppFrame = this;
                    this.unhandledExceptionDialog.OnUnhandledException += new cUnhandledExceptionHandler(unhandledExceptionDialog_OnUnhandledException);
                }
                                   
                // Created before the main form, because createNewMainForm passes this same
                // instance to FMainNew.
                this.systemNotifications = new cSystemNotifications();
                this.systemNotifications.SessionLock += new EventHandler(systemNotifications_SessionLock);
                this.systemNotifications.SessionUnlock += new EventHandler(systemNotifications_SessionUnlock);
                this.systemNotifications.EndSession += new EventHandler(systemNotifications_EndSession);


                this.systemNotifications.Suspend += new EventHandler(systemNotifications_Suspend);
                this.systemNotifications.SuspendResume += new EventHandler(systemNotifications_SuspendResume);

                // Must run before showSplashScreen, which reads showMainFormAtStartup, and /TRAY
                // clears that flag.
                parseCommandLineArguments(_applicationParameters);
                    
                // create and show splash screen
                showSplashScreen();
                LOG4NET.LOGGER.Debug("Splash screen shown");

                // The finally closes the splash screen even when a required interface is missing
                // and the constructor throws. It would otherwise stay on the screen.
                try
                {                        
                    // Create UI Block manager
                    LOG4NET.LOGGER.Debug("UI manager constructor START");

                    // Blocks are loaded from the directory that contains the executable.
                    FileInfo applicationExecPath =
                        new FileInfo(Application.ExecutablePath);

                    uiManager = new cUIBlockManagerApplication(
                        applicationExecPath.DirectoryName, this);

                    LOG4NET.LOGGER.Debug("UI manager constructor FINISHED");


                    // initialize UI blocks
                    LOG4NET.LOGGER.Debug("UI manager inicialization START");

                    LOG4NET.LOGGER.Debug("UI manager inicialization AddStaticInterfaceObject");
                    // Makes this frame available to the blocks before LoadBlocks and JoinBlocks
                    // run.
                    uiManager.AddStaticInterfaceObject(this);

                    LOG4NET.LOGGER.Debug("UI manager inicialization LoadBlocks");
                    uiManager.LoadBlocks();

                    LOG4NET.LOGGER.Debug("UI manager inicialization JoinBlocks");
                    uiManager.JoinBlocks();

                    LOG4NET.LOGGER.Debug("UI manager inicialization FINISHED");


                    // retrieve Log interface from UI blocks
                    LOG4NET.LOGGER.Debug("CybeRa LOG inicialization START");

                    // The log is looked up first, because the exception handler, the update check
                    // and the device handlers all write through it.
                    this.log = (iLogInterface)
                        uiManager.FindInterfaceBlock("iLogInterface");

                    if (this.log == null)
                        throw new
                            ApplicationException(
                            "Log interface (iLogInterface) not found!");

                    LOG4NET.LOGGER.Debug("CybeRa LOG inicialization FINISHED");

                    // retrieve DeviceManager interface from UI blocks
                    LOG4NET.LOGGER.Debug("Device manager inicialization inicialization START");

                    this.deviceManager = (iDeviceManagerInterface)
                        uiManager.FindInterfaceBlock("iDeviceManagerInterface");

                    if (this.deviceManager == null)
                        throw new
                            ApplicationException(
                            "Device manager interface (iDeviceManagerInterface) not found!");

                    // The exception dialog receives the device manager as soon as it has been
                    // found.
                    if (this.unhandledExceptionDialog != null)
                    {
                        this.unhandledExceptionDialog.DeviceManagerInterface = this.deviceManager;
                    }

                    // All six device events are wired before StartBlocks runs, so events raised
                    // while the blocks start already reach the tray icon and notification
                    // handlers.
                    this.deviceManager.DeviceConnected += new dDeviceConnected(deviceConnected_handler);
                    this.deviceManager.DeviceConnecting += new dDeviceConnecting(deviceConnecting_handler);
                    this.deviceManager.DeviceDisconnected += new dDeviceDisconnected(deviceDisconnected_handler);
                    this.deviceManager.DeviceConnectionError += new dDeviceConnectionError(deviceManager_DeviceConnectionError);
                    this.deviceManager.DeviceLineStateChanged += new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
                    this.deviceManager.DeviceListChanged += new EventHandler(deviceManager_DeviceListChanged);

                    LOG4NET.LOGGER.Debug("Device manager inicialization inicialization FINISHED");

                    // retrieve Text Manager interface from UI blocks
                    LOG4NET.LOGGER.Debug("Textmanager initialization inicialization START");

                    this.textManager = (iTextManager)
                        uiManager.FindInterfaceBlock("iTextManager");

                    if (this.textManager == null)
                        throw new
                            ApplicationException(
                            "Text manager interface (iTextManager) not found!");

                    // A language change rebuilds the whole tray menu through
                    // buildNotifyIconMenuSafe, so the item texts follow the new language.
                    this.textManager.OnChanged += new EventHandler(textManager_OnChanged);

                    LOG4NET.LOGGER.Debug("Textmanager initialization inicialization FINISHED");

                    // retrieve Configuration interface from UI blocks
                    // and register configuration parameters
                    LOG4NET.LOGGER.Debug("Configuration registration inicialization START");

                    this.configuration = (iConfigurationAPP)
                        uiManager.FindInterfaceBlock("iConfigurationAPP");

                    if (this.configuration == null)
                        throw new
                            ApplicationException(
                            "Configuration interface (iConfigurationAPP) not found!");

                    // The configuration block receives the text manager and is started before the
                    // parameters below are registered with it.
                    this.uiManager.AddInterfaceToBlock("iConfigurationAPP", this.textManager);
                    this.uiManager.StartInterfaceBlock("iConfigurationAPP");
                    registerNotifyFormsParameters();
                    registerDeviceShowParameters();

                    LOG4NET.LOGGER.Debug("Configuration registration inicialization FINISHED");

                    // load and initialize "Skins"
                    LOG4NET.LOGGER.Debug("Skins inicialization START");
                    loadSkins();
                    LOG4NET.LOGGER.Debug("Skins inicialization FINISHED");

                    // create main form
                    LOG4NET.LOGGER.Debug("Main form create START");
                    // The main form is created here, on the constructor's thread, so that thread
                    // owns voidForm and every later InvokeRequired test compares against it.
                    createNewMainForm(this.systemNotifications);
                    LOG4NET.LOGGER.Debug("Main form create FINISHED");
                    // Leaves the quick launch window absent, so the tray hover and click handlers
                    // have nothing to show.
                    this.mainMenuForm = null;

                    // create about form (do not show it)
                    LOG4NET.LOGGER.Debug("About form create START");
                    // Created once and kept for the whole run. ShowAboutBox reloads it and reuses
                    // it.
                    this.aboutForm = new FAbout(this.uiManager, this.textManager);
                    LOG4NET.LOGGER.Debug("About form create FINISHED");


                    // create tray icon
                    LOG4NET.LOGGER.Debug("Notify icon inicialization START");
                    this.notifyIcon = new TrayIcon();
                    this.notifyIcon.Text = "CybeRa";
                    this.notifyIcon.Visible = true;
                    this.notifyIcon.Click += new EventHandler(notifyIcon_Click);
                    this.notifyIcon.DoubleClick += new EventHandler(notifyIcon_DoubleClick);
                    this.notifyIcon.MouseHover += new EventHandler(notifyIcon_MouseHover);
                    this.notifyIcon.MouseLeave += new EventHandler(notifyIcon_MouseLeave);
                    // The tray icon starts with the still disconnected icon, and the device
                    // handlers swap the set as devices connect and disconnect.
                    this.notifyIcon.Icons = this.APP_DISCONNECTED;
                    this.notifyIcon.IconPeriod = 0;
                    this.notifyIcon.MouseHoverTime = 500;

                    LOG4NET.LOGGER.Debug("Notify icon inicialization FINISHED");

                    // create notify handlers
                    LOG4NET.LOGGER.Debug("Notify handlers initialization START");

                    // Created once here and reused for every device-connected notification form
                    // shown later.
                    this.notifyDeviceConnectedFormClosedDelegate =
                        new dNotifyFormClosed(notifyDeviceConnectedClosedHandler);

                    LOG4NET.LOGGER.Debug("Notify handlers initialization FINISHED");

                    // join blocks and start UI Blocks
                    LOG4NET.LOGGER.Debug("UI blocks START");
                    // The text manager block is started before the other blocks. The exception
                    // dialog then receives it together with the skin name that loadSkins has
                    // already applied.
                    this.uiManager.StartInterfaceBlock("iTextManager");

                    if (this.unhandledExceptionDialog != null)
                    {
                        this.unhandledExceptionDialog.TextManager = this.textManager;
                        this.unhandledExceptionDialog.DefaultSkin = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
                    }

                    // Starts the remaining blocks. The tray menu is built only after this, so
                    // blocks that become Ready here can add their items.
                    this.uiManager.StartBlocks();
                    LOG4NET.LOGGER.Debug("UI blocks FINISHED");

                    // build Tray icon menu
                    LOG4NET.LOGGER.Debug("Icon menu buid START");
                    buildNotifyIconMenuSafe();
                    LOG4NET.LOGGER.Debug("Icon menu buid FINISHED");
                }
                finally
                {
                    // close splash screen
                    hideSplashScreen();
                    LOG4NET.LOGGER.Debug("Splash screen hiden");
                }
                

                // show main form
                if (this.showMainFormAtStartup)
                    showMainForm();
            }

            // check for new CybeRa updates
            startCheckForCybeRaUpdates(false, false);
        }

        

        #endregion        

        #region System Errors etc. ...

        /// <summary>
        /// Runs on the UI thread through beginRunScript_threadSafe. _arguments[0] must be the
        /// FCommunicationError and _arguments[1] the failing iDevice. errorDialogShown, set when
        /// the dialog was posted, is cleared once the dialog is closed.
        /// </summary>
        private object showComErrorDialog(object[] _arguments)
        {
            // SHOW DIALOG
            FCommunicationError fce = (FCommunicationError)_arguments[0];
            // ShowDialog blocks this UI-thread call until the user chooses. The flag is cleared
            // only after that, so no second communication error dialog is queued in the meantime.
            iDevice device = (iDevice)_arguments[1];
            fce.ShowDialog(this.MainForm);
            lock (errorDialogLock)
            {
                this.errorDialogShown = false;
            }
            // DISCONNECT disconnects the device and marks a communication error. RECONNECT
            // disables connecting while the device disconnects and its bus is reset, then allows
            // connecting again. CONTINUE leaves the device as it is. ReloadDevices runs after
            // every choice.
            switch (fce.ComErrorDialogResult)
            {
                case FCommunicationError.eComErrorDialogResult.DISCONNECT:
                    device.Disconnect_SetComError();
                    break;
                case FCommunicationError.eComErrorDialogResult.RECONNECT:
                    device.ConnectDisabled = true;
                    device.Disconnect();
                    device.PerformBusReset();
                    device.ConnectDisabled = false;
                    break;
                case FCommunicationError.eComErrorDialogResult.CONTINUE:
                    break;
            }

            this.deviceManager.ReloadDevices();
            return null;
        }
              

        /// <summary>
        /// The checks run in this order: application closing, a communication exception during
        /// suspend, an aborted connection, a connect error, and a communication exception with a
        /// known device. A ComLibraryException whose device is not found, and whose code is neither
        /// aborted nor connect error, falls through to the generic crash dialog at the end.
        /// </summary>
        private void unhandledExceptionDialog_OnUnhandledException(
            object _sender, 
            cUnhandledExceptionEventArgs _eventArgs)
        {
            // During shutdown every exception is only logged and marked handled, so no dialog can
            // open over a closing application.
            if (this.IsApplicationClosing)
            {
                _eventArgs.Handled = true;
                LOG4NET.LOGGER.Error(
                    "unhandledExceptionDialog_OnUnhandledException - application is closing - no dialog shown",
                    _eventArgs.Exception);
                return;
            }

            if (_eventArgs.Exception is ComLibraryException)
            {
                var ce = _eventArgs.Exception as ComLibraryException;

                iDevice currentDevice = null;


                // The device is matched by serial number among the UI managers in the device list.
                // Without DeviceInfo, or without a match, currentDevice stays null and only the
                // plain log is used.
                if (ce.DeviceInfo != null)
                {
                    foreach (cUIBlockManagerDevice uim in uiManager.DeviceListUIManagers)
                    {
                        if (uim.Device.SerialNumber == ce.DeviceInfo.SerialNumber)
                        {
                            currentDevice = uim.Device;
                            break;
                        }
                    }
                }

                // Suspend disconnects all devices, so communication failures in that window are
                // only logged as warnings, tied to the device when it is known.
                if (this.systemSuspended ||
                    this.isApplicationClosing)
                {
                    if (currentDevice != null)
                    {
                        log.Write_DeviceRelated(
                            "PC is beeing suspended/Application is closing, communication exception received: " + ce.ToString(),
                            currentDevice,
                            eLogLevel.WARNING);
                    }
                    else
                    {
                        log.Write(
                            "PC is beeing suspended/Application is closing, communication exception received: " + ce.ToString(), 
                            eLogLevel.WARNING);
                    }
                    _eventArgs.Handled = true;
                    return;
                }

                // An aborted exchange is never shown to the user. It only becomes a warning in the
                // log, with the device or with the text "unknown device".
                if (ce.ErrorCode == ComLibraryException.eComLibraryErrorCode.COM_ABORTED)
                {
                    // communication aborted - inform user in the form of error in the log
                    if (currentDevice != null)
                    {
                        log.Write_DeviceRelated(
                            "Communication aborted",
                            currentDevice,
                            eLogLevel.WARNING);
                    }
                    else
                    {
                        log.Write(
                            "Communication aborted - unknown device",
                            eLogLevel.WARNING);
                    }
                    
                    _eventArgs.Handled = true;
                    return;
                }
                else if (ce.ErrorCode == ComLibraryException.eComLibraryErrorCode.COM_CONNECT_ERROR)
                { 
                    // ignore - handled in deviceManager_DeviceConnectionError
                    _eventArgs.Handled = true;
                    return;
                }
                else if (currentDevice != null)
                {

                    log.Write_DeviceRelated("Unhandled communication exception:" + ce.ToString(),
                            currentDevice, eLogLevel.ERROR);

                    // A dialog is offered only for a device that still reports ONLINE and is not
                    // flagged for disconnection. Otherwise the logged error is all that happens.
                    if ((currentDevice.CheckConnectionState() == eLineState.ONLINE) &&
                        !currentDevice.DisconnectFlag)
                    {
                        //
                        // connected device communication failure
                        //           
                                                   

                        if (Monitor.TryEnter(errorDialogLock))
                        {
                            // errorDialogLock is entered with TryEnter, so while another thread
                            // holds it this exception gets no dialog but is still marked handled
                            // below.
                            try
                            {
                                if (errorDialogShown)
                                {
                                    _eventArgs.Handled = true;
                                    return;
                                }
                                else
                                {
                                    this.errorDialogShown = true;
                                }

                                FCommunicationError fce =
                                    new FCommunicationError(
                                        ce,
                                        (iDevice)currentDevice,                                    
                                        this.textManager,
                                        this.log,
                                        this,
                                        this.deviceManager);

                                // showComErrorDialog reads these two arguments by index: index 0
                                // holds the form and index 1 holds the device.
                                dScriptHandler d = null;
                                object[] args = new object[2];


                                d = new dScriptHandler(showComErrorDialog);
                                args[0] = fce;
                                args[1] = currentDevice;
                                // Queued to the UI thread with BeginInvoke, so this handler
                                // returns without waiting for the user's choice.
                                // showComErrorDialog applies the choice later and clears
                                // errorDialogShown, which keeps further exceptions from
                                // queuing more dialogs meanwhile.
                                this.beginRunScript_threadSafe(d, args);
                            }
                            finally
                            {
                                Monitor.Exit(errorDialogLock);
                            }
                        }
                    }
                    // Reached in both the logged-only case and the dialog case, so a communication
                    // exception with a known device never reaches the generic dialog.
                    _eventArgs.Handled = true;
                    return;
                }                    
            }

            //
            // unhandled exception
            //
            log.Write("Unhandled exception:" + _eventArgs.Exception.ToString(), eLogLevel.ERROR);

            // The generic dialog opens synchronously on the thread that raised the exception, and
            // errorDialogLock stays held until the user answers. MainForm owns the dialog only
            // while that form is neither disposed nor being disposed.
            if (Monitor.TryEnter(errorDialogLock))
            {
                try
                {
                    if (errorDialogShown)
                    {
                        _eventArgs.Handled = true;
                        return;
                    }
                    else
                    {
                        this.errorDialogShown = true;
                    }


                    FUnhandledExceptionError fue =
                        new FUnhandledExceptionError(
                            _eventArgs.Exception,
                            this.textManager,
                            this.log,
                            this,
                            this.deviceManager);
                    if ((this.MainForm != null) && 
                        (!this.MainForm.IsDisposed) && 
                        (!this.MainForm.Disposing))
                    {
                        fue.ShowDialog(this.MainForm);
                    }
                    else
                    {
                        fue.ShowDialog();
                    }
                    // CLOSE and RESTART both close the application first, and RESTART then starts
                    // a new process from the same executable. If closing throws, the error is
                    // logged and the method returns before any restart.
                    switch (fue.UnhandledExceptionErrorDialogResult)
                    {
                        case FUnhandledExceptionError.eUnhandledExceptionErrorDialogResult.CLOSE:
                        case FUnhandledExceptionError.eUnhandledExceptionErrorDialogResult.RESTART:
                            try
                            {
                                CloseApplication();
                            }
                            catch (Exception e)
                            {
                                this.log.Write("Unhandled exception - error while closing application: " + e.ToString(), eLogLevel.ERROR);
                                return;
                            }

                            if (fue.UnhandledExceptionErrorDialogResult == FUnhandledExceptionError.eUnhandledExceptionErrorDialogResult.RESTART)
                            {
                                Process.Start(Application.ExecutablePath);
                            }

                            
                            break;
                        case FUnhandledExceptionError.eUnhandledExceptionErrorDialogResult.CONTINUE:
                            break;
                    }
                    _eventArgs.Handled = true;
                }
                finally
                {
                    // The flag is cleared however the dialog ended, so the next unhandled
                    // exception can show a dialog again.
                    this.errorDialogShown = false;
                    Monitor.Exit(errorDialogLock);
                }
            }          
        }

        #endregion

        #region SingleInstanceEnforcer events


         /// <summary>
         /// The watchdog queues this onto the main form's thread. Its completion shows that the
         /// thread is still pumping messages.
         /// </summary>
         private void watchDogTest()
        {
            // test UI thread alive
            this.mainForm.HardBeat();
        }

        /// <summary>
        /// Returns true when the UI thread answers within CONST_TIMEOUT_MS, or when the check is
        /// skipped because closingLock is busy, closing has begun, or the main form is missing or
        /// disposed. Returns false on a timeout. _report then holds the UI thread's stack trace, or
        /// the exception message when that trace could not be taken.
        /// </summary>
        private bool singleInstanceEnforcer_WatchDogTest(out string _report)
        {
            int CONST_TIMEOUT_MS = 100;

            _report = "";
            if (!Monitor.TryEnter(this.closingLock))
                return true;
            
            try
            {
                if ((this.isApplicationClosing) ||
                    (this.mainForm == null) ||
                    (this.mainForm.IsDisposed))
                {
                    return true;
                }

                // BeginInvoke queues HardBeat, and the call's wait handle is signaled once the UI
                // thread has run it.
                IAsyncResult asyncResult = this.mainForm.BeginInvoke(new SOLRITOR.Utils.dBasicCallback(watchDogTest));

                // wait for response
                if (!asyncResult.AsyncWaitHandle.WaitOne(CONST_TIMEOUT_MS, false))
                {
                     // A stack trace of another thread needs that thread halted, so the UI thread
                     // is suspended while the trace is built and resumed right after.
                     try
                     {
                         StringBuilder sb = new StringBuilder();
                         sb.AppendLine(string.Format("Main UI Thread StackTrace:"));
                         this.mainUIThread.Suspend();
                         System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(this.mainUIThread, true);
                         sb.AppendLine(st.ToString());
                         this.mainUIThread.Resume();

                         _report = sb.ToString();
                     }
                     catch (ThreadStateException _e)
                     {
                         _report = _e.Message;
                     }
                     catch (NotImplementedException _e)
                     {
                         // Mono takes no stack trace of another thread: the UI thread is resumed
                         // and the message becomes the report, as for a ThreadStateException.
                         this.mainUIThread.Resume();
                         _report = _e.Message;
                     }
                     return false;
                }

                // EndInvoke is skipped while the form is being disposed. Otherwise it completes
                // the call and the wait handle is closed.
                if (!this.mainForm.Disposing)
                {
                    ((Form)this.mainForm).EndInvoke(asyncResult);
                    asyncResult.AsyncWaitHandle.Close();
                }

                return true;
            }
            finally
            {
                Monitor.Exit(this.closingLock);
            }
        }

        private void singleInstanceEnforcer_CloseApplication()
        {
            CloseApplication();
        }

        private void singleInstanceEnforcer_ParseCommandLineArguments(string[] _arguments)
        {
            parseCommandLineArguments(_arguments);
        }

        private void singleInstanceEnforcer_ActivateMainForm()
        {
            showMainForm();
        }

        #endregion

        #region System notifications (session lock, unlock ...


        private void createNewMainForm(cSystemNotifications _systemNotifications)
        {
            // create main form
            this.mainForm = new FMainNew(_systemNotifications);
            // Init gives the form the same block manager, text manager, device manager,
            // configuration, frame and log objects that this class uses.
            this.mainForm.Init(
                this.uiManager, 
                this.textManager, 
                this.deviceManager, 
                this.configuration,
                this,
                this.log);
            this.voidForm = mainForm;
            // Reading Handle creates the window handle now. InvokeRequired, Invoke and BeginInvoke
            // depend on that handle even when the form has never been shown, for example when
            // started with /TRAY. The value itself is not used.
            IntPtr handle = this.voidForm.Handle;
        }

        /// <summary>
        /// Connecting is disabled before the devices are disconnected, so nothing reconnects while
        /// the session is locked. The unlock handler reverses this with EnableConnectDevices and
        /// ReloadDevices.
        /// </summary>
        private void systemNotifications_SessionLock(object sender, EventArgs e)
        {
            log.Write(
                "SYSTEM - SESSION LOCK - disconnecting all devices", eLogLevel.WARNING);

            if (this.deviceManager != null)
            {
                this.deviceManager.DisableConnectDevices();
                this.deviceManager.DisconnectDevices();
            }
        }

        private void systemNotifications_SessionUnlock(object sender, EventArgs e)
        {
            log.Write(
                "SYSTEM - SESSION UNLOCK - connecting all devices", eLogLevel.WARNING);

            if (this.deviceManager != null)
            {
                this.deviceManager.EnableConnectDevices();
                this.deviceManager.ReloadDevices();
            }
        }

        /// <summary>
        /// Ending the session closes the application through CloseApplication, which marshals to
        /// the UI thread when needed.
        /// </summary>
        private void systemNotifications_EndSession(object sender, EventArgs e)
        {
            CloseApplication();
        }

        /// <summary>
        /// Set by the suspend handler and cleared by the resume handler. While it is set, the
        /// exception handler only logs communication exceptions.
        /// </summary>
        private bool systemSuspended = false;

        private void systemNotifications_Suspend(object sender, EventArgs e)
        {
            log.Write(
                "SYSTEM - SUSPEND - disconnecting all devices",eLogLevel.WARNING);

            this.systemSuspended = true;

            if (this.deviceManager != null)
            {
                this.deviceManager.DisableConnectDevices();
                this.deviceManager.DisconnectDevices();
            }
        }

        /// <summary>
        /// Connecting is allowed again at once, but the update check and the device reload wait ten
        /// seconds. On the UI thread that wait keeps pumping messages with DoEvents, and on another
        /// thread it only polls the clock and the closing flag. A close during the wait ends it and
        /// skips both steps.
        /// </summary>
        private void systemNotifications_SuspendResume(object sender, EventArgs e)
        {
            log.Write(
                "SYSTEM - RESUME SUSPEND - connecting all devices", eLogLevel.WARNING);

            this.systemSuspended = false;

            if (this.deviceManager != null)
            {
                this.deviceManager.EnableConnectDevices();

                DateTime dtStart = DateTime.Now;
                while ((DateTime.Now - dtStart).TotalSeconds < 10)
                {
                    if (this.isApplicationClosing)
                        break;
                    
                    if (!this.MainForm.InvokeRequired)
                        Application.DoEvents();
                    
                }

                if (!this.isApplicationClosing)
                {
                    startCheckForCybeRaUpdates(false, false);
                    this.deviceManager.ReloadDevices();
                }
               
            }
            
        }

        #endregion

        #region Skins

        /// <summary>
        /// Registers the skin choice under a high group priority, with Black as the default,
        /// cSkinEnum as the list of values, and selectedSkinChangedHandler for changes. It then
        /// applies the stored value, or the default when none is stored. Form skinning is enabled
        /// before the name is set on the default look and feel.
        /// </summary>
        private void loadSkins()
        {
            this.configuration.SetGroupPriority(
                this.CONST_SKINS_GROUP_NAME,
                eGroupPriority.High);
            this.configuration.RegisterParameter(
                this.CONST_SKINS_GROUP_NAME,
                "JT_CFG_SKINSGROUP",
                this.CONST_SKINS_PARAM_SELECTED_SKIN,
                "JT_CFG_SKIN_SELECTED",
                1, 2,
                eParameterType.String,
                new cSkinEnum(),
                new dParameterChanged(selectedSkinChangedHandler),
                "Black");

            // enable and set skin
            DevExpress.Skins.SkinManager.EnableFormSkins();
            string skinName = this.configuration.GetParameter(
                this.CONST_SKINS_GROUP_NAME,
                this.CONST_SKINS_PARAM_SELECTED_SKIN).ToString();

            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName =
                skinName;
            
        }

        #endregion

        #region Notify Forms

        /// <summary>
        /// All three notification switches default to true. CYBERA_UPDATE_VERSION is hidden from
        /// the user and starts empty; checkForCybeRaUpdatesMain compares it with the offered
        /// version so the same version is not announced twice.
        /// </summary>
        private void registerNotifyFormsParameters()
        {
            // set group priority
            this.configuration.SetGroupPriority(
                "NOTIFY",
                eGroupPriority.Maximum);

            // get : DEVICE_CONNECTED - device connection notify enabled
            this.configuration.RegisterParameter(
                "NOTIFY",
                "JT_NTF_ConfigurationGroupName",
                "DEVICE_CONNECTED",
                "JT_NTF_DEVICEONLINE",
                1, 1,
                eParameterType.Bool,
                null,
                null,
                true);

            // get : DEVICE_DISCONNECTED - device disconnection notify enabled
            this.configuration.RegisterParameter(
                "NOTIFY",
                "JT_NTF_ConfigurationGroupName",
                "DEVICE_DISCONNECTED",
                "JT_NTF_DEVICEOFFLINE",
                1, 2,
                eParameterType.Bool,
                null,
                null,
                true);

            // get : CYBERA_UPDATE_AVAILABLE - idicates that there is an update available
            this.configuration.RegisterParameter(
                "NOTIFY",
                "JT_NTF_ConfigurationGroupName",
                "CYBERA_UPDATE_AVAILABLE",
                "JT_NTF_CYBERAUPDATEAVAILABLE",
                1, 3,
                eParameterType.Bool,
                null,
                null,
                true);


            // register: CYBERA_UPDATE_VERSION - version of the CybeRa currently awailable (no user action)
            this.configuration.RegisterInvisibleParameter(
                "NOTIFY",
                "CYBERA_UPDATE_VERSION",
                1, eParameterType.String, "");
        }

        #endregion

        private void showOfflineDevicesEnabledChangedHandler(string _group, string _param, object _value)
        {
        }
        private void registerDeviceShowParameters()
        {
            // get : ShowOfflineDevices - show all devices, not only connected
            this.configuration.RegisterParameter(
                "GENERAL",
                "JT_CFG_GROUP_GENERAL",
                "SHOWHIDEOFFLINE",
                "JT_CFG_SHOWHIDEOFFLINE",
                1, 3,
                eParameterType.Bool,
                null,
                new dParameterChanged(showOfflineDevicesEnabledChangedHandler),
                true);
        }

        /// <summary>
        /// Skin enabled changed handler
        /// </summary>
        /// <param name="_group">Configuration parameter</param>
        /// <param name="_param">Configuration parameter</param>
        /// <param name="_value">"skins enabled" boolean value</param>
        private void skinsEnabledChangedHandler(string _group, string _param, object _value)
        {
            bool skinsEnabled = (bool)_value;

            if (!skinsEnabled)
            {
                // disable skins
                this.configuration.DisableParameter(
                    this.CONST_SKINS_GROUP_NAME,
                    this.CONST_SKINS_PARAM_SELECTED_SKIN);
                DevExpress.Skins.SkinManager.DisableFormSkins();
                DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
               
            }
            else
            {
                // enable skins
                this.configuration.EnableParameter(
                    this.CONST_SKINS_GROUP_NAME,
                    this.CONST_SKINS_PARAM_SELECTED_SKIN);


                
                // set skins
                DevExpress.Skins.SkinManager.EnableFormSkins();
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName =
                    this.configuration.GetParameter(
                    this.CONST_SKINS_GROUP_NAME,
                    this.CONST_SKINS_PARAM_SELECTED_SKIN).ToString();

                DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
            }
        }

        /// <summary>
        /// Selected skin changed handler
        /// </summary>
        /// <param name="_group">Configuration parameter</param>
        /// <param name="_param">Configuration parameter</param>
        /// <param name="_value">"selected skin" string value</param>
        private void selectedSkinChangedHandler(string _group, string _param, object _value)
        {
            // Any exception from applying the skin name is discarded.
            try
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName =
                _value.ToString();
            }
            catch
            {
            }
        }
        
        #region Parse program commandline arguments
        /// <summary>
        /// forwarder to parseCommandLineArguments
        /// </summary>
        /// <param name="_applicationParameters">command line arguments</param>
        public void ParseCommandLineArguments(string[] _applicationParameters)
        {
            // A public entry point for other callers. The enforcer's event calls the private
            // parser directly.
            parseCommandLineArguments(_applicationParameters);
        }

        /// <summary>
        /// parses program command line arguments
        /// </summary>
        /// <param name="_applicationParameters">command line arguments</param>
        private void parseCommandLineArguments(string[] _applicationParameters)
        {
            // The flags below are reset before every parse, so for these flags a new call replaces
            // the earlier options instead of adding to them.
            this.showMainFormAtStartup = true;
            this.showTerminal = false;
            this.showTracer = false;
            this.showRemoteAccess = false;
            this.showRemoteAccessConfig = false;
            this.updateServerAccessRights = eSoftwareDownloadAccessRight.NONE_RIGHT;
            this.updateToolLogEnabled = false;
            this.updateToolUseSDCard = false;
            this.enableARCEdit = false;

            foreach (string arg in _applicationParameters)
            {
                // ToUpper makes the match case-insensitive, so /tray and /Tray both select /TRAY.
                // Arguments that are not recognized change nothing.
                switch (arg.ToUpper())
                {
                    case "/TRAY":
                        // only the tray icon is visible, main form is not shown
                        this.showMainFormAtStartup = false;
                        break;

                    case "/T":
                    case "/TERMINAL":
                        this.showTerminal = true;
                        break;

                    case "/TRACER":
                        this.showTracer = true;
                        break;

                    case "/REMOTEACCESS":
                        this.showRemoteAccess = true;
                        break;

                    // The access right is overwritten by each option that sets it, so the last
                    // such option wins. For example, /BETA followed by /SIP ends with
                    // SHOW_INVIS_PRODUCTION.
                    case "/SHOWINVISIBLEPACKAGES":
                    case "/SIP":
                        this.updateServerAccessRights = eSoftwareDownloadAccessRight.SHOW_INVIS_PRODUCTION;
                        break;

                    case "/UPDATELOG":
                        this.updateToolLogEnabled = true;
                        break;

                    case "/TEST":
                        this.showTestTools = true;
                        break;

                    case "/USD":
                        this.updateToolUseSDCard = true;
                        break;

                    case "/BETA":
                        this.updateServerAccessRights = eSoftwareDownloadAccessRight.BETA_RIGHT;
                        break;

                    // /JCM sets the same access right as /SIP and also turns on the update log,
                    // remote access, the terminal, the tracer and remote access configuration.
                    case "/JCM":
                        this.updateServerAccessRights = eSoftwareDownloadAccessRight.SHOW_INVIS_PRODUCTION;
                        this.updateToolLogEnabled = true;
                        this.showRemoteAccess = true;
                        this.showTerminal = true;
                        this.showTracer = true;
                        this.showRemoteAccessConfig = true;
                        break;

                    case "/ARCEDIT":
                        this.enableARCEdit = true;
                        break;
                }
            }

            // No handler can be attached during the constructor's parse, so the event reaches
            // listeners only on later parses.
            if (this.ParamsChanged != null)
            {
                this.ParamsChanged(this, EventArgs.Empty);
            }
        }
        #endregion


        #region CybeRa auto update checks

        /// <summary>
        /// Automatic checks (_userTerminated false) obey the CYBERA_UPDATE_AVAILABLE switch, and
        /// user-started checks ignore it. cyberaUpdateNotifyChecked is true when that switch is
        /// off.
        /// </summary>
        private void startCheckForCybeRaUpdates(bool _userTerminated, bool _startUpdateAutomatically)
        {
            // check if :
            // get : CYBERA_UPDATE_AVAILABLE - idicates that there is an update available
            bool cyberaUpdateNotifyChecked = !(bool)
                this.configuration.GetParameter(
                "NOTIFY",
                "CYBERA_UPDATE_AVAILABLE");

            // For example, an automatic check with the switch off logs a warning and returns,
            // while a tray menu click passes true and continues regardless of the switch.
            if (!_userTerminated)
            {
                if (cyberaUpdateNotifyChecked)
                {
                    this.log.Write(
                        "Check for CybeRa updates info - check for updates is disabled in confiuration",eLogLevel.WARNING);
                    return;
                }
            }

            // A request made while an earlier check is still running is dropped, not queued.
            if (this.checkForCybeRaUpdatesThread != null)
            {
                if (this.checkForCybeRaUpdatesThread.ThreadState != System.Threading.ThreadState.Stopped)
                    return;
            }

            this.checkForCybeRaUpdatesThread = new Thread(
                checkForCybeRaUpdatesMain);
            // The thread receives { _userTerminated, _startUpdateAutomatically } in this order,
            // and checkForCybeRaUpdatesMain reads them by index.
            this.checkForCybeRaUpdatesThread.Start(new object[] 
            { 
                _userTerminated, 
                _startUpdateAutomatically
            });
        }

        /// <summary>
        /// Runs on the worker thread. It finds the update block and asks it whether a newer release
        /// exists, given this version, the device types in the database and the access rights from
        /// the command line. It then shows the update form, or for a user request with no update,
        /// an up-to-date message. A missing update block is logged as an error.
        /// </summary>
        private void checkForCybeRaUpdatesMain(object _parameters)
        {
            try
            {
                try
                {           
                    // get UpdateTool interface from UI blocks
                    iUpdateToolAppInterface updateManager = (iUpdateToolAppInterface)
                        this.uiManager.FindInterfaceBlock("iUpdateToolAppInterface");

                    // if no update manager found in UI blocks
                    if (updateManager == null)
                    {
                        this.log.Write(
                            "Check for CybeRa updates error - CybeRa.UIBlocks.UpdateTool.dll not loaded", eLogLevel.ERROR);
                        return;
                    }

                    // get CybeRa verzion...                   
                    Assembly assembly = Assembly.GetExecutingAssembly();
                    AssemblyName assemblyName = assembly.GetName();
                    string cyberaVersion =
                        string.Format(
                            "{0}.{1}.{2}",
                            assemblyName.Version.Major,
                            assemblyName.Version.Minor,
                            assemblyName.Version.Build);

                    // The array was built in startCheckForCybeRaUpdates: index 0 says whether the
                    // user started the check, and index 1 says whether the update should start
                    // automatically.
                    object[] parameters = (object[])_parameters;
                    bool userTerminated = (bool)parameters[0];

                    // Finds update
                    cSoftwareReleaseInfo swInfo;
                    bool criticalError;
                    if (updateManager.CheckForCybeRaUpdates(
                        cyberaVersion,
                        this.deviceManager.DeviceTypesInDatabase,
                        this.updateServerAccessRights,
                        out swInfo,
                        out criticalError))
                    {
                        // Repeat suppression applies to automatic checks only. If the stored
                        // CYBERA_UPDATE_VERSION equals the offered version, nothing is shown.
                        if (!userTerminated)
                        {
                            string cyberaUpdateVersion = (string)
                                this.configuration.GetParameter(
                                "NOTIFY",
                                "CYBERA_UPDATE_VERSION");
                            if (cyberaUpdateVersion == swInfo.Version)
                            {
                                //CybeRa update info is enabled, but current available verzion was
                                //earlier notified as a new avaiable version -> do not show new notification
                                this.log.Write(
                                    string.Format(
                                        "Check for CybeRa updates info - currently available version ({0}) update notification is disabled",
                                        swInfo.Version),
                                    eLogLevel.WARNING);
                                return;
                            }
                        }

                        // Automatic checks show nothing when the release is not to be announced
                        // and no critical error was reported. User requests and critical errors
                        // always go on to the form.
                        if ((!criticalError) && (!swInfo.AnounceUpdate) && (!userTerminated))
                        {
                            // nothing to announce
                            return;
                        }

                        // wait until a running update tool finishes
                        while (!this.isApplicationClosing &&
                            CybeRa.UIBlocks._UpdateTool.cUpdateToolInfo.UPDATE_TOOL_STARTED)
                        {
                            // Polls every 100 ms until the update tool flag clears. Closing ends
                            // the wait early.
                            Thread.Sleep(100);
                        }

                        // Devices stay disconnected and unable to reconnect while the update form
                        // is open. ShowDialog(f, false) blocks this worker in Invoke until the
                        // form closes, so the finally block allows connecting and reloads devices
                        // only after that.
                        this.deviceManager.DisableConnectDevices();
                        this.deviceManager.DisconnectDevices();
                        try
                        {
                            // show the update notify form
                            this.showCybeRaUpdateAvailableForm(
                                 swInfo,
                                 userTerminated,
                                 (bool)parameters[1],
                                 criticalError);
                        }
                        finally
                        {
                            this.deviceManager.EnableConnectDevices();
                            this.deviceManager.ReloadDevices();
                        }
                    }
                    else if (userTerminated)
                    {
                        // CybeRa is up-to-date
                        this.showCybeRaIsUpToDate_Safe();
                    }

                }
                catch (Exception e)
                {
                    // Errors are logged with their message only, and the thread then ends.
                    this.log.Write(
                        "Check for CybeRa updates error - " + e.Message, eLogLevel.ERROR);
                    return;
                }
            }
            catch (ThreadAbortException)
            {
                // An abort from stopCheckForCybeRaUpdates first passes through the inner catch,
                // which logs it. The runtime raises it again at the end of that catch, and
                // ResetAbort here lets the thread end normally.
                Thread.ResetAbort();
            }
        }

        /// <summary>
        /// Aborts a running worker and pumps messages until its Stopped bit is set. A worker
        /// blocked in an Invoke to the UI thread can therefore still finish while Close waits here
        /// on that same thread.
        /// </summary>
        private void stopCheckForCybeRaUpdates()
        {
            if (this.checkForCybeRaUpdatesThread != null)
            {
                if (this.checkForCybeRaUpdatesThread.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    this.checkForCybeRaUpdatesThread.Abort();
                    while ((this.checkForCybeRaUpdatesThread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
                    {
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Returns without showing a form once closing has started. Otherwise the form is built on
        /// the calling thread and shown modally on the UI thread.
        /// </summary>
        private void showCybeRaUpdateAvailableForm(
            cSoftwareReleaseInfo _swInfo,
            bool _userTerminated,
            bool _startUpdateAutomatically,
            bool _criticalError)
        {
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;
            }
            FUpdateAvailable f = new FUpdateAvailable(
                _swInfo,
                this.textManager,
                this.configuration,
                this,
                this.log,
                _startUpdateAutomatically,
                _criticalError,
                this.deviceManager);
            this.ShowDialog(f, false);
        }

        /// <summary>
        /// Calls itself again on the main form's thread with BeginInvoke, so the worker does not
        /// wait for the message box. The closing check is made there.
        /// </summary>
        private void showCybeRaIsUpToDate_Safe()
        {
            if (this.mainForm.InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(showCybeRaIsUpToDate_Safe);
                this.mainForm.BeginInvoke(d);
            }
            else
            {
                if (this.isApplicationClosing)
                    return;

                XtraMessageBox.Show(
                    this.mainForm,
                    this.textManager.GetText("JT_NTF_CYBERA_NOUPDATE"),
                    "CybeRa",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        /// <summary>
        /// The splash form belongs to its own thread, so from the constructor's thread
        /// InvokeRequired is true and the call is repeated on the splash thread with Invoke. There
        /// Close ends that thread's Application.Run. A null argument, a non-form, or a disposed or
        /// disposing form is ignored.
        /// </summary>
        private void closeSplashScreen_Safe(object _splashScreen)
        {
            if (_splashScreen != null)
            {
                if (_splashScreen is Form)
                {
                    if (!(_splashScreen as Form).IsDisposed &&
                        !(_splashScreen as Form).Disposing)
                    {
                        Form f = (_splashScreen as Form);
                        if (f.InvokeRequired)
                        {
                            dUniversalCallback d = new dUniversalCallback(closeSplashScreen_Safe);
                            (_splashScreen as Form).Invoke(d, _splashScreen);
                        }
                        else
                        {
                            f.Close();
                        }
                    }
                }    
            }
        }
  
        #region Tray icon

        /// <summary>
        /// Tag holds the block's cMenuItem, stored by buildNotifyIconMenu. The block handler
        /// receives the main form, the main tab control, false, and the item itself.
        /// </summary>
        private void toolStripMenuItemClick_EventHandler(object _sender, EventArgs _e)
        {
            cMenuItem item = 
                (_sender as ToolStripMenuItem).Tag as cMenuItem;

            if (item.MenuItemClickHandler != null)
            {
                item.MenuItemClickHandler(
                    this, 
                    new cMenuItemClickEventArgs(
                        this.mainForm,
                        this.MainTabControl,
                        false,
                        item));
            }           
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so a caller on another thread waits until the menu
        /// has been rebuilt.
        /// </summary>
        private void buildNotifyIconMenuSafe()
        {
            if (this.MainForm.InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(buildNotifyIconMenuSafe);
                this.MainForm.Invoke(d);
            }
            else
            {
                buildNotifyIconMenu();
            }
        }

        /// <summary>
        /// The whole menu is rebuilt with new items on every call, so the texts follow a language
        /// change. Item order: Open, About, Check for updates, Troubleshooter, block items of type
        /// CYBERA, separator, demo devices, separator, Exit.
        /// </summary>
        private void buildNotifyIconMenu()
        { 
            LOG4NET.LOGGER.Debug("CybeRaMainFrame.buildNotifyIconMenu START");
            // no notify icon -> no "icon" menu is prepared
            if (this.notifyIcon == null)
            {
                return;
            }

            // Taking closingLock keeps a rebuild from running while Close hides the tray icon. A
            // rebuild requested after closing has begun does nothing.
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;


                // Every call creates a fresh strip and fresh items. The previous strip is simply
                // replaced on the tray icon at the end of the method.
                this.CMS_NotifyIcon = new System.Windows.Forms.ContextMenuStrip();
                this.TSMI_About = new System.Windows.Forms.ToolStripMenuItem();
                this.TSMI_CheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
                this.TSMI_Open = new System.Windows.Forms.ToolStripMenuItem();
                this.TSMI_TroubleShooter = new System.Windows.Forms.ToolStripMenuItem();
                this.TSS_OpenExit = new System.Windows.Forms.ToolStripSeparator();
                this.TSMI_Exit = new System.Windows.Forms.ToolStripMenuItem();


                this.TSS_DemoSeparator = new System.Windows.Forms.ToolStripSeparator();
                
                this.TSMI_CreateDemoDevices = new System.Windows.Forms.ToolStripMenuItem();

                this.CMS_NotifyIcon.SuspendLayout();

                ArrayList itemArray = new ArrayList();
                itemArray.Add(this.TSMI_Open);
                itemArray.Add(this.TSMI_About);
                itemArray.Add(this.TSMI_CheckForUpdates);
                itemArray.Add(this.TSMI_TroubleShooter);

                // Only blocks that report Ready and implement iWindowInterface are asked for menu
                // items.
                iBlockInterface[] blockList =
                    this.uiManager.GetUIBlocks();
                foreach (iBlockInterface blockInterface in blockList)
                {
                    if (blockInterface.Ready)
                    {
                        if (blockInterface is iWindowInterface)
                        {
                            iWindowInterface windowInterface =
                                blockInterface as iWindowInterface;
                            foreach (cMenuItem menuItem in windowInterface.MenuItemList)
                            {
                                // Only items whose Type is TRAYICON are wrapped. Each wrapper
                                // keeps its cMenuItem in Tag for
                                // toolStripMenuItemClick_EventHandler, and block items appear
                                // after Troubleshooter in block order.
                                if (menuItem.Type == eMenuType.TRAYICON)
                                {
                                    // wrap the cMenuItem to ToolstripMenuItem
                                    ToolStripMenuItem tsi =
                                        new ToolStripMenuItem();
                                    tsi.Text = menuItem.Text;
                                    tsi.Tag = menuItem;
                                    if (menuItem.Icon != null)
                                        tsi.Image = menuItem.Icon.ToBitmap();
                                    tsi.Click += new EventHandler(toolStripMenuItemClick_EventHandler);

                                    itemArray.Add(tsi);
                                }
                            }
                        }
                    }
                }

                // The fixed tail follows the block items: separator, demo devices, separator,
                // Exit.
                itemArray.Add(this.TSS_OpenExit);
                itemArray.Add(this.TSMI_CreateDemoDevices);

                itemArray.Add(this.TSS_DemoSeparator);
                itemArray.Add(this.TSMI_Exit);

                //Add items
                ToolStripItem[] trayMenu = (ToolStripItem[])itemArray.ToArray(typeof(ToolStripItem));



                // 
                // CMS_NotifyIcon
                // 
                this.CMS_NotifyIcon.Items.Clear();
                this.CMS_NotifyIcon.Items.AddRange(trayMenu);
                this.CMS_NotifyIcon.Name = "CMS_NotifyIcon";
                this.CMS_NotifyIcon.Size = new System.Drawing.Size(117, 76);
                // Opened and Closed toggle cancelMainMenuShowRequest, so hovering over or clicking
                // the tray icon does not bring up the quick launch window while this menu is open.
                this.CMS_NotifyIcon.Opened += new EventHandler(CMS_NotifyIcon_Opened);
                this.CMS_NotifyIcon.Closed += new ToolStripDropDownClosedEventHandler(CMS_NotifyIcon_Closed);

                // 
                // TSMI_About
                // 
                this.TSMI_About.Name = "TSMI_About";
                this.TSMI_About.Size = new System.Drawing.Size(116, 22);
                this.TSMI_About.Text =
                    this.textManager.GetText("JT_NTFI_About");
                this.TSMI_About.Click += new System.EventHandler(this.TSMI_About_Click);
                // 
                // TSMI_CheckForUpdates
                // 
                this.TSMI_CheckForUpdates.Image = global::CybeRa.Properties.Resources.system_software_update1;
                this.TSMI_CheckForUpdates.Name = "JT_NTFI_CheckForUpdates";
                this.TSMI_CheckForUpdates.Size = new System.Drawing.Size(116, 22);
                this.TSMI_CheckForUpdates.Text =
                    this.textManager.GetText("JT_NTFI_CheckForUpdates");
                this.TSMI_CheckForUpdates.Click += new System.EventHandler(this.TSMI_CheckForUpdates_Click);
                //JT_NTFI_CreateDemoDevices

                this.TSMI_CreateDemoDevices.Image = global::CybeRa.Properties.Resources.DEMOicon_32;
                this.TSMI_CreateDemoDevices.Name = "JT_NTFI_CreateDemoDevices";
                this.TSMI_CreateDemoDevices.Size = new System.Drawing.Size(116, 22);
                this.TSMI_CreateDemoDevices.Text = this.textManager.GetText("JT_NTFI_CreateDemoDevices");
                this.TSMI_CreateDemoDevices.Click += new System.EventHandler(this.TSMI_CreateDemoDevices_Click);

                {
                    // 
                    // TSS_DemoSeparator
                    // 
                    this.TSS_DemoSeparator.Name = "TSS_DemoSeparator";
                    this.TSS_DemoSeparator.Size = new System.Drawing.Size(113, 6);
                }

                {
                    // 
                    // TSMI_Open
                    // 
                    this.TSMI_Open.Image = global::CybeRa.Properties.Resources.jablogo_16x16_standard;
                    this.TSMI_Open.Font = new System.Drawing.Font(
                        "Segoe UI", 9F, System.Drawing.FontStyle.Bold);
                    this.TSMI_Open.Name = "TSMI_Open";
                    this.TSMI_Open.Size = new System.Drawing.Size(116, 22);
                    this.TSMI_Open.Text =
                        this.textManager.GetText("JT_NTFI_Open");
                    this.TSMI_Open.Click += new System.EventHandler(this.openToolStripMenuItem_Click);

                    // TSMI_TroubleShooter
                    // 
                    this.TSMI_TroubleShooter.Image = global::CybeRa.Properties.Resources.troubleshooter16x16;
                    this.TSMI_TroubleShooter.Name = "TSMI_TroubleShooter";
                    this.TSMI_TroubleShooter.Size = new System.Drawing.Size(116, 22);
                    this.TSMI_TroubleShooter.Text =
                        this.textManager.GetText(
                        "JT_MAIN_TROUBLESHOOTER");
                    this.TSMI_TroubleShooter.Click += new System.EventHandler(this.openTroubleShooterMenuItem_Click);


                    // 
                    // TSS_OpenExit
                    // 
                    this.TSS_OpenExit.Name = "TSS_OpenExit";
                    this.TSS_OpenExit.Size = new System.Drawing.Size(113, 6);

                    //
                    // TSMI_Exit
                    // 
                    this.TSMI_Exit.Image = global::CybeRa.Properties.Resources.cross;
                    this.TSMI_Exit.Name = "TSMI_Exit";
                    this.TSMI_Exit.Size = new System.Drawing.Size(116, 22);
                    this.TSMI_Exit.Text =
                        this.textManager.GetText("JT_NTFI_Exit");
                    this.TSMI_Exit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);

                }

                // The new strip takes effect here, and layout is resumed after all items have been
                // configured.
                notifyIcon.ContextMenuStrip = CMS_NotifyIcon;
                this.CMS_NotifyIcon.ResumeLayout(false);

                LOG4NET.LOGGER.Debug("CybeRaMainFrame.buildNotifyIconMenu FINISHED");
            }                    
        }

        /// <summary>
        /// _persistentShow is a boxed bool so the method fits dUniversalCallback for BeginInvoke.
        /// It gives up when there is no quick launch form, when no device is connected, or when
        /// closingLock is busy.
        /// </summary>
        private void showMainMenuForm(object _persistentShow)
        {
            Trace.WriteLine("cCybeRaMainFrame-->showMainMenuForm called");
            if (this.mainMenuForm == null)
                return;

            if (this.deviceManager.DeviceList.ConnectedCount == 0)
                return;

             if (!Monitor.TryEnter(this.closingLock))
                return;

             try 
            {
                if (this.isApplicationClosing)
                    return;

                if (this.voidForm.InvokeRequired)
                {
                    dUniversalCallback d = new dUniversalCallback(showMainMenuForm);
                    if ((this.voidForm != null) &&
                        (!this.voidForm.Disposing) &&
                        (!this.voidForm.IsDisposed))
                        this.voidForm.BeginInvoke(d, _persistentShow);
                }
                else
                {
                    if (this.mainMenuForm.WindowState == FormWindowState.Minimized)
                        this.mainMenuForm.WindowState = FormWindowState.Normal;
                    this.mainMenuForm.OpacityShowAnimation = true;
                    // PersistentShow is overwritten only by a persistent request or while the form
                    // is hidden. For example, hovering over a window already opened by a click
                    // leaves it persistent, and MouseLeave then keeps it open.
                    if (((bool)_persistentShow) || !this.mainMenuForm.Visible)
                    {
                        this.mainMenuForm.PersistentShow = (bool)_persistentShow;
                    }
                    this.mainMenuForm.Show();
                    this.mainMenuForm.Activate();
                }
            }
            finally
            {
                Monitor.Exit(this.closingLock);
            }
        }

        private void hideMainMenuForm()
        {
            Trace.WriteLine("cCybeRaMainFrame-->hideMainMenuForm called");
            if (this.mainMenuForm == null)
                return;

            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;

                if (this.voidForm.InvokeRequired)
                {
                    dBasicCallback d = new dBasicCallback(hideMainMenuForm);
                    this.voidForm.BeginInvoke(d);
                }
                else
                {
                    if (this.mainMenuForm.Visible)
                    {
                        this.mainMenuForm.Hide();
                    }
                }
            }
        }

        private void showMainForm()
        {
            Trace.WriteLine("cCybeRaMainFrame-->showMainForm called");
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;
                if (this.voidForm == null)
                    return;

                // Off the UI thread the call is queued again with BeginInvoke while closingLock is
                // held. BeginInvoke does not wait, and the queued call takes the lock again on the
                // UI thread and repeats the checks.
                if (this.voidForm.InvokeRequired)
                {
                    dBasicCallback d = new dBasicCallback(showMainForm);
                    this.voidForm.BeginInvoke(d);
                }
                else
                {
                    // A minimized window is restored first, so that Show and Activate bring it
                    // forward at its normal size.
                    if (((this.mainForm).WindowState) == FormWindowState.Minimized)
                        (this.mainForm).WindowState = FormWindowState.Normal;
                    (this.mainForm).Show();
                    (this.mainForm).Activate();
                }
            }
        }

        private void hideMainForm()
        {
            Trace.WriteLine("cCybeRaMainFrame-->hideMainForm called");
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;

                if (this.voidForm.InvokeRequired)
                {
                    dBasicCallback d = new dBasicCallback(hideMainForm);
                    this.voidForm.BeginInvoke(d);
                }
                else
                {
                    if (this.mainForm.Visible)
                    {
                        this.mainForm.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// The thread test uses the form passed in, but the call is queued through voidForm, so the
        /// hide runs on the main form's thread.
        /// </summary>
        private void hideFormThreadSafe(object _form)
        {
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;

                if ((_form as Form).InvokeRequired)
                {
                    dUniversalCallback d = new dUniversalCallback(hideFormThreadSafe);
                    this.voidForm.BeginInvoke(d, _form);
                }
                else
                {
                    (_form as Form).Hide();
                }
            }
        }
        #endregion      
  
        #region Notify

        /// <summary>
        /// The header names the device by ShortDescription, or by Type when ShortDescription is
        /// null or blank. For example, ShortDescription "  " with Type "BTP-06" shows BTP-06. The
        /// body lists the type and the serial number, and CloseTimeOut is 10000 here against 5000
        /// in the offline form.
        /// </summary>
        private cNotifyData getOnlineNotifyData(iDevice _device)
        {
            cNotifyData notifyData = new cNotifyData();
            notifyData.CaptionText = "CybeRa";
            notifyData.CloseButtonText = this.textManager.GetText("JT_NTF_CLOSE_BUTTON");
            notifyData.CloseButtonVisible = true;
            notifyData.CloseTimeOut = 10000;

            notifyData.HeaderText = string.Format(
                this.textManager.GetText("JT_NTF_DEVICE_ONLINE"),
                _device.ShortDescription == null || _device.ShortDescription.Trim().Length == 0 ? _device.Type : _device.ShortDescription);
            notifyData.HeaderVisible = true;
            notifyData.TextSize = 10;

            notifyData.DoNotShowNextTimeText = this.textManager.GetText("JT_NTF_DONOTSHOWNEXTTIME");

            notifyData.TextText =
                ((iDevice)_device).Type + "\n\r" +
                ((iDevice)_device).SerialNumber;
            notifyData.TextVisible = true;

            return notifyData;
        }

        /// <summary>
        /// Built like the online form, but with the offline header text and a CloseTimeOut of 5000.
        /// </summary>
        private cNotifyData getOfflineNotifyData(iDevice _device)
        {
            cNotifyData notifyData = new cNotifyData();
            notifyData.CaptionText = "CybeRa";
            notifyData.CloseButtonText = this.textManager.GetText("JT_NTF_CLOSE_BUTTON");
            notifyData.CloseButtonVisible = true;
            notifyData.CloseTimeOut = 5000;

            notifyData.HeaderText = string.Format(
                this.textManager.GetText("JT_NTF_DEVICE_OFFLINE"),
                _device.ShortDescription == null || _device.ShortDescription.Trim().Length == 0 ? _device.Type : _device.ShortDescription);
            notifyData.HeaderVisible = true;
            notifyData.TextSize = 10;

            notifyData.DoNotShowNextTimeText = this.textManager.GetText("JT_NTF_DONOTSHOWNEXTTIME");

            notifyData.TextText =
                ((iDevice)_device).Type + "\r\n" +
                ((iDevice)_device).SerialNumber;
            notifyData.TextVisible = true;

            return notifyData;
        }

        /// <summary>
        /// Shown only while NOTIFY/DEVICE_CONNECTED is true. The form's do-not-show box writes the
        /// inverse back to that setting. The shared closed delegate is combined in, so clicking the
        /// form opens the main window.
        /// </summary>
        private void showDeviceOnlineNotifyForm(iDevice _device)
        {
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;

                bool showForm = (bool)
                    this.configuration.GetParameter(
                    "NOTIFY",
                    "DEVICE_CONNECTED");
                if (showForm)
                {
                    FNotify f = new FNotify();

                    f.DoNotShowNotifyFormCheckBoxChanged +=
                        new FNotifyBase.dDoNotShowNotifyFormNextTimeChecked(
                            notifyDeviceConnectedForm_DoNotShowNotifyFormCheckBoxChanged);

                    f.NotifyFormClosed =
                        (dNotifyFormClosed)
                        Delegate.Combine(
                            f.NotifyFormClosed,
                            this.notifyDeviceConnectedFormClosedDelegate);

                    f.NotifyData = getOnlineNotifyData(_device);
                    this.ShowForm(f);
                }
            }
        }

        /// <summary>
        /// Works like the online form but reads DEVICE_DISCONNECTED and adds no closed handler, so
        /// closing this form does not open the main window.
        /// </summary>
        private void showDeviceOfflineNotifyForm(iDevice _device)
        {
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;

                bool showForm = (bool)
                    this.configuration.GetParameter(
                    "NOTIFY",
                    "DEVICE_DISCONNECTED");
                if (showForm)
                {
                    FNotify f = new FNotify();

                    f.DoNotShowNotifyFormCheckBoxChanged +=
                        new FNotifyBase.dDoNotShowNotifyFormNextTimeChecked(
                            notifyDeviceDisconnectedForm_DoNotShowNotifyFormCheckBoxChanged);
                    f.NotifyData = getOfflineNotifyData(_device);
                    this.ShowForm(f);
                }
            }
        }

        /// <summary>
        /// Device connected notify form closed - shows the main form when clicked
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_eventArgs"></param>
        private void notifyDeviceConnectedClosedHandler(
            object _sender,
            cNotifyFormClosedEventArgs _eventArgs)
        {
            // Only a click on the form or on its close button opens the main window. Other close
            // reasons do nothing here.
            if (_eventArgs.Reason == eNotifyFormClosedReason.MOUSE_CLICK ||
                _eventArgs.Reason == eNotifyFormClosedReason.CLOSE_CLICK)
            {
                this.showMainForm();
            }
        }

        /// <summary>
        /// A ticked box stores false, so ticking do-not-show turns the online notification off
        /// until the setting is changed again.
        /// </summary>
        private void notifyDeviceConnectedForm_DoNotShowNotifyFormCheckBoxChanged(object _sender, bool _checked)
        {
            this.configuration.SetParameter(
                "NOTIFY",
                "DEVICE_CONNECTED",
                !_checked);
        }

        /// <summary>
        /// Same inversion for the offline notification setting.
        /// </summary>
        private void notifyDeviceDisconnectedForm_DoNotShowNotifyFormCheckBoxChanged(object _sender, bool _checked)
        {
            this.configuration.SetParameter(
                "NOTIFY",
                "DEVICE_DISCONNECTED",
                !_checked);
        }

        #endregion
        #region Language
        /// <summary>
        /// Rebuilds the tray menu so its texts are fetched again in the new language.
        /// </summary>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            LOG4NET.LOGGER.Debug("CybeRaMainFrame.textManager_OnChanged START");
            this.buildNotifyIconMenuSafe();
            LOG4NET.LOGGER.Debug("CybeRaMainFrame.textManager_OnChanged FINISHED");

        }
        #endregion


        #region icon menu events
        /// <summary>
        /// The tray menu runs on the UI thread, so Close is called directly without marshaling.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            Close();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showMainForm();
        }
        private void openTroubleShooterMenuItem_Click(object sender, EventArgs e)
        {
            // Passes an empty message. The text sent to the troubleshooter is fixed inside
            // SendTroubleShooterEmail.
            this.SendTroubleShooterEmail("");
        }
        #endregion

        #region Device handlers and events
        /// <summary>
        /// Any connection switches the tray to the still connected icon and hands the current
        /// device list to the blocks.
        /// </summary>
        private void deviceConnected_handler(object _sender, cDeviceEventArgs _e)
        {            
            if (this.notifyIcon != null)
            {
                this.notifyIcon.Icons = APP_CONNECTED;
                this.notifyIcon.IconPeriod = 0;
            }
            this.uiManager.ChangeDeviceList(deviceManager.DeviceList);
        }

        /// <summary>
        /// While a device is connecting, the tray uses the two-icon set with a period of 500
        /// instead of 0.
        /// </summary>
        private void deviceConnecting_handler(object _sender, cDeviceEventArgs _e)
        {
            if (this.notifyIcon != null)
            {
                this.notifyIcon.Icons = APP_CONNECTING;
                this.notifyIcon.IconPeriod = 500;
            }
        }

        /// <summary>
        /// Stores the form in noDeviceForm as well as returning it, so
        /// deviceManager_DeviceListChanged can show it after CreateForm returns.
        /// </summary>
        private Form createNoDeviceForm()
        {
            return noDeviceForm = new FNoDeviceConnected(deviceManager, textManager);
        }
        private bool deviceListChanged_starup = true;

        /// <summary>
        /// Only the first list change after startup can show the no-device dialog, and only when no
        /// device is online. ShowDialog with true queues that dialog with BeginInvoke when called
        /// from another thread, so the list is published without waiting for the user.
        /// </summary>
        private void deviceManager_DeviceListChanged(object sender, EventArgs e)
        {
            if (this.deviceListChanged_starup)
            {
                this.deviceListChanged_starup = false;
                if (this.deviceManager.DeviceList.OnlineCount == 0)
                {
                    this.CreateForm(new dCreateFormHandler(createNoDeviceForm));
                    this.ShowDialog(this.noDeviceForm, true);
                }
            }

            uiManager.ChangeDeviceList(deviceManager.DeviceList);    
        }

        /// <summary>
        /// After the list is published, any device that is still connected keeps the connected
        /// icon. Only when no device is connected does the icon switch to disconnected, with a
        /// period of 0.
        /// </summary>
        private void deviceDisconnected_handler(object _sender, cDeviceEventArgs _e)
        {
            uiManager.ChangeDeviceList(deviceManager.DeviceList);

            foreach (cUIBlockManagerDevice uid in this.uiManager.DeviceListUIManagers)
            {
                if (uid.Device.Connected)
                {
                    if (this.notifyIcon != null)
                        this.notifyIcon.Icons = APP_CONNECTED;
                    return;
                }
            }
                        
            if (this.notifyIcon != null)
            {
                this.notifyIcon.Icons = APP_DISCONNECTED;
                this.notifyIcon.IconPeriod = 0;
            }
        }

        /// <summary>
        /// Every line state change sets the connected icon. An ONLINE state shows the online
        /// notification, and any other state shows the offline one.
        /// </summary>
        private void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // update TrayIcon
            if (this.notifyIcon != null)
            {
                this.notifyIcon.Icons = APP_CONNECTED;
                this.notifyIcon.IconPeriod = 0;
            }
            
            // show fit notify form
            if (_e.Device.LineState == eLineState.ONLINE)
            {
                showDeviceOnlineNotifyForm(_e.Device);
            }
            else
            {
                showDeviceOfflineNotifyForm(_e.Device);
            }
        }

        /// <summary>
        /// Off the UI thread, the device's own monitor is tried first. If another thread holds it,
        /// this error report is dropped. Otherwise the call is queued again with BeginInvoke. On
        /// the UI thread, connecting is disabled for the device before anything is shown.
        /// </summary>
        private void showDeviceConnectionError_threadSafe(iDevice _device, eConnectionErrorCode _errorMessage)
        {
            if (this.mainForm.InvokeRequired)
            {
                if (!Monitor.TryEnter(_device))
                    return;

                try
                {
                    dShowDeviceConnectionError d = new dShowDeviceConnectionError(showDeviceConnectionError_threadSafe);
                    this.mainForm.BeginInvoke(d, new object[] { _device, _errorMessage });
                }
                finally
                {
                    Monitor.Exit(_device);
                }
            }
            else
            {
                // set connectDsabled to stop connecting
                _device.ConnectDisabled = true;

                // update TrayIcon
                if (this.notifyIcon != null)
                {
                    // The icon reflects ConnectedCount after the failure: connected if any device
                    // is still connected, disconnected otherwise.
                    if (this.deviceManager.DeviceList.ConnectedCount > 0)
                        this.notifyIcon.Icons = APP_CONNECTED;
                    else
                        this.notifyIcon.Icons = APP_DISCONNECTED;
                    this.notifyIcon.IconPeriod = 0;
                }

                // show device notsuported                    
                switch (_errorMessage)
                {
                    // A missing driver shows the unsupported-device dialog, and connecting stays
                    // disabled for this device.
                    case eConnectionErrorCode.DRIVER_DOESNT_EXIST:
                        {
                            FNotSupportedError fns = new FNotSupportedError(
                                this.textManager,
                                this.log,
                                _device,
                                this,
                                this.deviceManager);
                            fns.ShowDialog(this.MainForm);
                            
                            break;
                        }
                    // The dialog appears only when the device's port still exists. A port that has
                    // gone skips straight to the reload. CONTINUE and RECONNECT allow connecting
                    // again, and DISCONNECT keeps it disabled.
                    case eConnectionErrorCode.DRIVER_INICIALIZATION_FAILED:
                        {
                            if (_device.PortInfo.Exist)
                            {
                                this.log.Write_DeviceRelated(
                                    "Driver inicialization failed - show communication error form",
                                    _device,
                                    eLogLevel.ERROR);
                                                                    
                                FCommunicationError fce =
                                    new FCommunicationError(
                                        null,
                                        _device,
                                        this.textManager,
                                        this.log,
                                        this,
                                        this.deviceManager);
                                fce.ShowDialog(this.MainForm);
                                switch (fce.ComErrorDialogResult)
                                {
                                    case FCommunicationError.eComErrorDialogResult.CONTINUE:
                                        _device.ConnectDisabled = false;
                                        break;
                                    case FCommunicationError.eComErrorDialogResult.DISCONNECT:
                                        _device.Disconnect_SetComError();
                                        _device.ConnectDisabled = true;
                                        break;
                                    case FCommunicationError.eComErrorDialogResult.RECONNECT:
                                        {
                                            _device.Disconnect();
                                            _device.PerformBusReset();
                                            _device.ConnectDisabled = false;
                                            break;
                                        }
                                    default:
                                        break;
                                }
                            }

                            break;
                        }
                    // These codes show nothing and leave ConnectDisabled set to true.
                    case eConnectionErrorCode.INTERNAL_ERROR:
                    case eConnectionErrorCode.DEVICE_CONNECT_ERROR:
                    default:
                        break;
                }
                // Runs after any dialog above has closed, because those dialogs are modal on this
                // thread.
                this.deviceManager.ReloadDevices();
            }
        }

        /// <summary>
        /// Every connection error goes to the thread-safe method, which moves to the UI thread when
        /// needed.
        /// </summary>
        private void deviceManager_DeviceConnectionError(object _sender, cDeviceErrorEventArgs _e)
        {            
            showDeviceConnectionError_threadSafe((iDevice)_e.Device, _e.ErrorMessage);
           
        }

        #endregion

        #region notifyIcon events

        /// <summary>
        /// Hovering asks for a non-persistent quick launch window, which MouseLeave hides again. A
        /// click asks for a persistent one, which MouseLeave leaves open. Both requests are
        /// suppressed while the context menu is open.
        /// </summary>
        private void notifyIcon_MouseHover(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("cCybeRaMainFrame-->notifyIcon_MouseHover"));

            if (!this.cancelMainMenuShowRequest)
                this.showMainMenuForm(false);
        }

        /// <summary>
        /// Hides the quick launch window only when it was not opened persistently.
        /// </summary>
        private void notifyIcon_MouseLeave(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("cCybeRaMainFrame-->notifyIcon_MouseLeave"));

            if (this.mainMenuForm != null)
                if (!this.mainMenuForm.PersistentShow)
                    this.hideMainMenuForm();
        }



        /// <summary>
        /// A double click always opens the main form, whether or not the context menu is open.
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("cCybeRaMainFrame-->notifyIcon_DoubleClick"));

            this.showMainForm();
        }

        private void notifyIcon_Click(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("cCybeRaMainFrame-->notifyIcon_Click"));

            if (!this.cancelMainMenuShowRequest)
                this.showMainMenuForm(true);
        }

        #endregion
    
        private void TSMI_About_Click(object sender, EventArgs e)
        {
            this.ShowAboutBox();
        }

        /// <summary>
        /// Counts as a user request, so the check runs even with update notifications switched off.
        /// </summary>
        private void TSMI_CheckForUpdates_Click(object sender, EventArgs e)
        {
            this.startCheckForCybeRaUpdates(true, false);
        }

        private void CMS_NotifyIcon_Opened(object sender, EventArgs e)
        {
            this.cancelMainMenuShowRequest = true;
        }

        private void CMS_NotifyIcon_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.cancelMainMenuShowRequest = false;
        }
        /// <summary>
        /// CreateDemoDevices is an explicit interface member, so it is reached through a cast to
        /// the interface.
        /// </summary>
        private void TSMI_CreateDemoDevices_Click(object sender, EventArgs e)
        {
            ((iApplicationFrameInterface)this).CreateDemoDevices();
        }

        #region private MAFunctions

        /// <summary>
        /// Walks the whole device list, casting each entry to cDevice and setting Visible to true
        /// on every device as it goes. A device counts as a demo when its communication protocol
        /// starts with DEMO, and its Type then picks the flag. For example, a protocol DEMO_X with
        /// type EYE-02 sets EYE02.
        /// </summary>
        private cDemoDevices checkDemoDevices()
        {
            cDemoDevices result = new cDemoDevices();

            foreach (iDevice device in this.deviceManager.DeviceList)
                {
                    cDevice ccs = (cDevice)device;

                    string communicationProtocol = ccs.CommunicationProtocol;
                    string type = ccs.Type;
                    ccs.Visible = true;

                    // check which demo devices are connected
                    if (communicationProtocol.StartsWith(CONST_DEMO))
                    {
                        switch (type)
                        {
                            case CONST_GDP04:
                                result.GDP04 = true;
                                break;

                            case CONST_GDP04I:
                                result.GDP04I = true;
                                break;

                            case CONST_BTP06:
                                result.BTP06 = true;
                                break;

                            case "BTP-06L":
                                result.BTP06L = true;
                                break;

                            case CONST_EYE02:
                                result.EYE02 = true;
                                break;
                        }
                    }                                       
                }

            return result;
        }
        #endregion

        #region iApplicationFrameInterface Members
        /// <summary>
        /// Activating the frame shows the main form, with the same closing and thread checks as
        /// showMainForm.
        /// </summary>
        public void Activate()
        {
            this.showMainForm();
        }

        /// <summary>
        /// Shuts down while closingLock is held. The flag goes up first, so every path that checks
        /// it stops. The crash dialog is disabled and connecting is disabled. The device blocks and
        /// then all blocks stop, and OnExit listeners run. The main form closes, the tray icon is
        /// hidden, the update worker is stopped, open modal forms close, and ExitThread ends this
        /// context's message loop.
        /// </summary>
        public void Close()
        {
            lock (this.closingLock)
            {
                this.isApplicationClosing = true;

                // deactivate unhandledexceptiondlg
                if (this.unhandledExceptionDialog != null)
                    this.unhandledExceptionDialog.Enabled = false;

                // Disabling connections before StopDeviceBlocks keeps devices from reconnecting
                // while the blocks are torn down.
                this.deviceManager.DisableConnectDevices();

                // disconnect devices, stop database
                this.uiManager.StopDeviceBlocks();
                // stop and dispose blocks
                this.uiManager.StopBlocks();

                // Listeners run after the blocks have stopped but while the main form still
                // exists.
                if (this.OnExit != null)
                {
                    this.OnExit(this, new EventArgs());
                }
                this.voidForm.Close();
                if (this.notifyIcon != null)
                    this.notifyIcon.Visible = false;
                // The update thread is stopped while closingLock is held. Calls pumped by DoEvents
                // in stopCheckForCybeRaUpdates run on this thread, enter the lock again and find
                // isApplicationClosing already set.
                this.stopCheckForCybeRaUpdates();
                // Modal forms still open (Close may run beneath one, e.g. from the crash dialog)
                // close with the thread, as on Windows.
                foreach (Form form in new ArrayList(Application.OpenForms))
                    if (form.Modal)
                        form.Close();
                this.ExitThread();
            }
            
        }
        
        /// <summary>
        /// Runs on the UI thread. While a modal form is open, the tray Exit item is disabled, and
        /// the finally block enables it again. Notification forms open without an owner, and one
        /// that is already visible is only activated. Other forms are owned by the main form.
        /// Non-modal calls and a null form return DialogResult.None.
        /// </summary>
        private DialogResult showForm(Form _form2show, bool _dialog)
        {
            if (_dialog)
                this.TSMI_Exit.Enabled = false;

            try
            {
                if (_form2show is FNotify)
                {
                    Form f = _form2show;
                    if (_dialog)
                    {
                        return (_form2show as FNotify).ShowDialog();
                    }
                    else
                    {
                        if (!f.Visible)
                        {
                            (_form2show as FNotify).Show();
                        }
                        else
                        {
                            f.Activate();
                        }
                        return DialogResult.None;
                    }
                }
                else if (_form2show is FNotifyBase)
                {
                    Form f = _form2show;
                    if (_dialog)
                    {
                        return (_form2show as FNotifyBase).ShowDialog();
                    }
                    else
                    {
                        if (!f.Visible)
                        {
                            (_form2show as FNotifyBase).Show();
                        }
                        else
                        {
                            f.Activate();
                        }
                        return DialogResult.None;
                    }                
                }
                else if (_form2show is XtraForm)
                {
                    if (_dialog)
                    {
                        return (_form2show as XtraForm).ShowDialog(this.mainForm);
                    }
                    else
                    {
                        (_form2show as XtraForm).Show(this.mainForm);
                        return DialogResult.None;
                    }                
                }
                else if (_form2show != null)
                {
                    if (_dialog)
                    {
                        return _form2show.ShowDialog(this.mainForm);
                    }
                    else
                    {
                        _form2show.Show(this.mainForm);
                        return DialogResult.None;
                    }                
                }
                else
                {
                    return DialogResult.None;
                }
            }
            finally
            {
                // Runs even when showing the form threw, so Exit is never left disabled.
                this.TSMI_Exit.Enabled = true;
                // A Close run beneath this modal form ended the thread while the form's loop ran,
                // which took the quit message; the loop is left now, so the thread ends here.
                if (_dialog && this.isApplicationClosing)
                    this.ExitThread();
            }
        }

        /// <summary>
        /// The non-modal overload, which always returns DialogResult.None.
        /// </summary>
        private DialogResult showForm_threadSafe(Form _form2show)
        {
            return this.showForm_threadSafe(_form2show, false, false);
        }

        /// <summary>
        /// When closing, it returns None. Off the UI thread, a modal request without
        /// _dialogBeginInvoke blocks in Invoke and returns the dialog's result, and every other
        /// request is queued with BeginInvoke and returns None. On the UI thread showForm runs
        /// directly, so a modal request blocks there whatever _dialogBeginInvoke says.
        /// </summary>
        private DialogResult showForm_threadSafe(Form _form2show, bool _dialog, bool _dialogBeginInvoke)
        {
            if (this.isApplicationClosing)
                return DialogResult.None;

            if (this.voidForm.InvokeRequired)
            {
                dShowForm d = new dShowForm(showForm);
                if (_dialog && !_dialogBeginInvoke)
                   return (DialogResult)this.voidForm.Invoke(d, new object[] { _form2show, _dialog } );
                else
                {
                    this.voidForm.BeginInvoke(d, new object[] { _form2show, _dialog } );
                    return DialogResult.None;
                }
            }
            else
            {
                return this.showForm(_form2show, _dialog);
            }
        }

        /// <summary>
        /// FNotifyBase is tested first, but both branches end in Close.
        /// </summary>
        private void closeForm(object _form2close)
        {
            if (_form2close is FNotifyBase)
            {
                (_form2close as FNotifyBase).Close();
            }
            else if (_form2close is Form)
            {
                (_form2close as Form).Close();
            }
        }
        /// <summary>
        /// Off the UI thread the close is queued with BeginInvoke, so the caller does not wait for
        /// the form to close.
        /// </summary>
        private void closeForm_threadSafe(object _form2close)
        {
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;

                if (this.voidForm.InvokeRequired)
                {
                    dUniversalCallback d = new dUniversalCallback(closeForm);
                    this.voidForm.BeginInvoke(d, _form2close);
                }
                else
                {
                    this.closeForm(_form2close);
                }
            }
        }

        /// <summary>
        /// Skipped silently while closingLock is busy, for example during startup or shutdown, and
        /// also when the main form is missing or disposed.
        /// </summary>
        public void ShowMenuItem(cMenuItem _menuItem)
        {
            if (!Monitor.TryEnter(this.closingLock))
                return;

            try
            {
                if (this.mainForm != null)
                    if (!this.mainForm.IsDisposed)
                        this.mainForm.showMenuItem(_menuItem);
            }
            finally
            {
                Monitor.Exit(this.closingLock);
            }            
        }

        /// <summary>
        /// Shows the form as a non modal window (thread safe)
        /// </summary>
        /// <param name="_form2show">form to be shown</param>
        public void ShowForm(Form _form2show)
        {
            this.showForm_threadSafe(_form2show);
        }

        /// <summary>
        /// ShowDialog(form) waits for the result. ShowDialog(form, true) called from another thread
        /// queues the dialog and returns None at once.
        /// </summary>
        public DialogResult ShowDialog(Form _form2show)
        {
            return this.ShowDialog(_form2show, false);
        }
        public DialogResult ShowDialog(Form _form2show, bool _dialogBeginInvoke)
        {
            return this.showForm_threadSafe(_form2show, true, _dialogBeginInvoke);
        }

        public void CloseForm(Form _form2close)
        {
            this.closeForm_threadSafe(_form2close);
        }

        private Form createForm(dCreateFormHandler _createHandler)
        {
            return _createHandler();
        }
        /// <summary>
        /// Another thread leaves closingLock before its Invoke, since the UI thread may be waiting
        /// for the lock; the invoked call takes it again and repeats the closing check on the UI
        /// thread. Returns null once closing has started.
        /// </summary>
        private Form createForm_threadSafe(dCreateFormHandler _createHandler)
        {
            Form f;
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return null;
            }
            if (this.voidForm.InvokeRequired)
            {
                // The delegate points back at createForm_threadSafe, not at createForm, so the
                // closing check runs again on the UI thread before the handler creates the form.
                dCreateFormDelegate d = new dCreateFormDelegate(createForm_threadSafe);
                f = this.voidForm.Invoke(d, new object[] { _createHandler }) as Form;
            }
            else
            {
                f = this.createForm(_createHandler);
            }
            return f;
        }
        public Form CreateForm(dCreateFormHandler _createHandler)
        {
            return createForm_threadSafe(_createHandler);
        }
        private Form createFormArgs(dCreateFormArgsHandler _createHandler, object[] _args)
        {
            return _createHandler(_args);
        }
        /// <summary>
        /// Unlike createForm_threadSafe, this does not look at the closing flag. It returns null
        /// only when voidForm is missing or disposed, and on the UI thread it calls createFormArgs
        /// directly.
        /// </summary>
        private Form createFormArgs_threadSafe(dCreateFormArgsHandler _createHandler, object[] _args)
        {
            if (this.voidForm == null)
                return null;

            if (this.voidForm.IsDisposed)
                return null;

            if (this.voidForm.InvokeRequired)
            {
                dCreateFormArgsDelegate d =
                    new dCreateFormArgsDelegate(createFormArgs);
                return this.voidForm.Invoke(d, new object[] { _createHandler, _args }) as Form;
            }
            else
            {
                return this.createFormArgs(_createHandler, _args);
            }
        }
        public Form CreateForm(dCreateFormArgsHandler _createHandler, object[] _args)
        {
            return createFormArgs_threadSafe(_createHandler, _args);
        }

        private object runScript(dScriptHandler _scriptHandler, object[] _args)
        {
            return _scriptHandler(_args);
        }
        /// <summary>
        /// Same rule as createForm_threadSafe: another thread leaves closingLock before the script
        /// is invoked on the UI thread, where the check is repeated. Returns null when closing.
        /// </summary>
        private object runScript_threadSafe(dScriptHandler _scriptHandler, object[] _args)
        {
            object o;
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return null;
            }
            if (this.voidForm.InvokeRequired)
            {
                dScriptDelegate d = new dScriptDelegate(runScript_threadSafe);
                o = this.voidForm.Invoke(d, new object[] { _scriptHandler, _args });
            }
            else
            {
                o = this.runScript(_scriptHandler, _args);
            }

            return o;
        }
        /// <summary>
        /// BeginInvoke does not wait, so holding closingLock around it cannot block on the UI
        /// thread. Off the UI thread the handler's return value is lost. On the UI thread the
        /// handler runs at once, inside the lock.
        /// </summary>
        private void beginRunScript_threadSafe(dScriptHandler _scriptHandler, object[] _args)
        {
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;

                if (this.voidForm.InvokeRequired)
                {
                    dScriptDelegate d = new dScriptDelegate(runScript);
                    this.voidForm.BeginInvoke(d, new object[] { _scriptHandler, _args });
                }
                else
                {
                    this.runScript(_scriptHandler, _args);
                }
            }

        }

        /// <summary>
        /// Blocks until the script has run on the UI thread and returns its result, or returns null
        /// once closing has begun.
        /// </summary>
        public object RunScript(dScriptHandler _scriptHander, object[] _args)
        {
            return runScript_threadSafe(_scriptHander, _args);
        }

        public DevExpress.LookAndFeel.UserLookAndFeel UserLookAndFeel
        {
            get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; }
        }

        public Form MainForm { get { return this.mainForm; } }

        /// <summary>
        /// Read directly from the main form, so it requires mainForm to exist.
        /// </summary>
        public DevExpress.XtraTab.XtraTabControl MainTabControl
        {
            get
            {
                return this.mainForm.MainTabControl;
            }
        }

        /// <summary>
        /// Read-only views of the command-line flags, which change whenever
        /// parseCommandLineArguments runs again.
        /// </summary>
        public bool ShowTerminal { get { return this.showTerminal; } }

        public bool ShowTracer { get { return this.showTracer; } }

        public bool ShowRemoteAccess { get { return this.showRemoteAccess; } }

        public bool ShowRemoteAccessConfig { get { return this.showRemoteAccessConfig; } }

        public eSoftwareDownloadAccessRight UpdateAccessRights { get { return this.updateServerAccessRights; } }

        public bool UpdateToolLogEnabled { get { return this.updateToolLogEnabled; } }

        public bool UpdateToolUseSDCard { get { return this.updateToolUseSDCard; } }

        public bool ShowTestTools { get { return this.showTestTools; } }

        public bool EnableARCEdit { get { return this.enableARCEdit; } }

        /// <summary>
        /// The about form is reloaded on every call. If it is already visible it is only activated.
        /// Otherwise it opens modally with closingLock still held, so other threads that lock
        /// closingLock wait until it is closed.
        /// </summary>
        public void ShowAboutBox()
        {
            lock (this.closingLock)
            {
                if (this.isApplicationClosing)
                    return;

                this.aboutForm.Reload();
                if (this.aboutForm.Visible)
                {
                    this.aboutForm.Activate();
                }
                else
                {
                    this.aboutForm.ShowDialog(this.MainForm);
                }
            }
        }

        /// <summary>
        /// These act on whatever menu the last rebuild created. showForm also enables Exit again
        /// whenever a modal form closes.
        /// </summary>
        public void DisableTrayIconExitMenuItem()
        {
            this.TSMI_Exit.Enabled = false;
        }

        public void EnableTrayIconExitMenuItem()
        {
            this.TSMI_Exit.Enabled = true;
        }

        /// <summary>
        /// Blocks the calling thread in Invoke until Close has run on the UI thread.
        /// </summary>
        public void CloseApplication()
        {
            if (this.voidForm.InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(CloseApplication);
                this.voidForm.Invoke(d);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Read without the lock. The flag only ever changes from false to true, inside Close.
        /// </summary>
        public bool IsApplicationClosing { get { return this.isApplicationClosing; } }

        /// <summary>
        /// Raised inside Close while closingLock is held, before the main form closes.
        /// </summary>
        public EventHandler OnExit;

        /// <summary>
        /// Counts as a user request, so neither the notification switch nor the repeated-version
        /// suppression applies.
        /// </summary>
        public void CheckForApplicationUpdates(bool _startUpdateAutomatically)
        {
            this.startCheckForCybeRaUpdates(true, _startUpdateAutomatically);
        }

        private void printManagementObjectInfo(string _name, ManagementObjectSearcher _searcher, StringBuilder _sb)
        {
            // management objects
            foreach (ManagementObject o in _searcher.Get())
            {
                PropertyDataCollection pdc = o.Properties;
                foreach (PropertyData p in pdc)
                {
                    _sb.AppendLine(string.Format("{0} {1}:\t{2}",_name, p.Name, p.Value));
                }
            }
        }
        
        /// <summary>
        /// Builds a plain text report in sections: general system data, connected devices, and the
        /// tail of the active log. Each section has its own try block, so a failure adds an error
        /// line instead of ending the report. The text is written to a file one folder above the
        /// local user application data path. Any failure while saving returns null.
        /// </summary>
        private FileInfo createTroubleShooterInfo()
        {
            // create memory string
            StringBuilder sb = new StringBuilder();

            #region General info

            sb.AppendLine("CybeRa troubleshooter log file");
            sb.AppendLine("");

            DateTime dt = DateTime.Now;
            sb.AppendLine("Date and Time:\t" + dt.ToShortDateString() + " " + dt.ToShortTimeString());

            try
            {
                if (System.Environment.OSVersion != null)
                {
                    sb.AppendLine("OS version:\t" + System.Environment.OSVersion);
                }
                if (System.Environment.MachineName != null)
                {
                    sb.AppendLine("Machine name:\t" + System.Environment.MachineName);
                }
                if (System.Environment.UserName!= null)
                {
                    sb.AppendLine("Current user:\t" + System.Environment.UserName);
                }
                sb.AppendLine();
                if (AppDomain.CurrentDomain != null)
                {
                    if (AppDomain.CurrentDomain.FriendlyName != null)
                    {
                        sb.AppendLine("Application Domain:\t" + AppDomain.CurrentDomain.FriendlyName);
                    }
                }
                Assembly a = Assembly.GetExecutingAssembly();
                if (a != null)
                {
                    sb.AppendLine("Assembly Codebase:\t" + a.CodeBase.ToString());
                    sb.AppendLine("Assembly Full Name:\t" + a.FullName);
                    sb.AppendLine("Assembly Version:\t" + a.GetName().Version.ToString());
                }
            }
            catch (Exception e)
            {
                sb.AppendLine("System log error: " + ((Exception)e).Message);
            }

            #endregion

            #region Device info
            try
            {
                sb.AppendLine();
                sb.AppendLine("Device list");

                cDeviceListI dl = this.deviceManager.DeviceList;
                if (dl != null)
                {
                    foreach (iDevice d in dl)
                    {
                        // Only connected devices are listed, and fields that are null are left
                        // out.
                        if (d != null && d.Connected)
                        {
                            if (d.Type != null)
                            {
                                sb.AppendLine("Device type:\t" + d.Type);
                            }
                            if (d.Hardware != null)
                            {
                                sb.AppendLine("Device hardware:\t" + d.Hardware);
                            }
                            if (d.Software != null)
                            {
                                sb.AppendLine("Device software:\t" + d.Software);
                            }
                            if (d.CommunicationProtocol != null)
                            {
                                sb.AppendLine("Device communication protocol:\t" + d.CommunicationProtocol);
                            }
                            if (d.SerialNumber != null)
                            {
                                sb.AppendLine("Device serial number:\t" + d.SerialNumber);
                            }
                            sb.AppendLine("Device linestate:\t" + d.LineState);
                            sb.AppendLine("Device connected:\t" + d.Connected);
                            if (d.Identificators != null)
                            {
                                sb.AppendLine("Device identificators:\t" + d.Identificators.ToString());
                            }
                            sb.AppendLine();
                        }
                    }                
                }

            }
            catch (Exception e)
            {
                sb.AppendLine("Device list log error: " + e.Message);
            }
            #endregion
            #region Communication log
            try
            { 
                sb.AppendLine();
                sb.AppendLine("Communication log");
                FileInfo lastLogfile = new FileInfo(this.log.ActiveLogPath);
                if (lastLogfile.Exists)
                {
                    long start = 0;
                    int bytesRead = 0;
                    // Only the last 200000 bytes are copied. For example, a 350000-byte log starts
                    // at byte 150000, and the rest of the line cut at that point is skipped up to
                    // the next newline (10). A log at or below the limit is copied whole.
                    const long maxLogBytes = 200000;
                    if (lastLogfile.Length > maxLogBytes)
                    {
                        start = lastLogfile.Length - maxLogBytes;
                    }
                    // ReadWrite sharing lets the log be read while another writer still has it
                    // open.
                    StreamReader sReader = new StreamReader(lastLogfile.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                    try
                    {
                        // The position is set before the first read, while the reader's buffer is
                        // still empty, so reading begins exactly at start.
                        sReader.BaseStream.Position = start;
                        if (start != 0)
                        {
                            // skip the partial first line
                            while (((bytesRead = sReader.Read()) > -1) && (((ushort)bytesRead) != 10))
                            {
                            }
                        }
                        string s;
                        while ((s = sReader.ReadLine()) != null)
                        {
                            sb.AppendLine(s);
                        }
                    }
                    finally
                    {
                        sReader.Close();
                    }                
                }
            }
            catch (Exception e)
            {
                sb.AppendLine("Communication log error: " + e.Message);
            }
            #endregion
            
            #region Directory list
            try
            {
                sb.AppendLine();
                sb.AppendLine("Application directory list");
            }
            catch (Exception e)
            {
                sb.AppendLine("Application directory list error: " + e.Message);
            }
            #endregion

            #region Save file
            try
            {
                string resultString = sb.ToString();
                // FileMode.Create overwrites the report from any earlier run.
                string outputFilePath = Application.LocalUserAppDataPath + "\\..\\jablotoolinfo.txt";
                FileStream stream =
                    new FileStream(
                        outputFilePath,
                        FileMode.Create,
                        FileAccess.Write,
                        FileShare.Read);
                try
                {
                    StreamWriter writer =
                        new StreamWriter(stream);
                    writer.Write(resultString);
                    writer.Flush();
                    writer.Close();
                }
                finally
                {
                    stream.Close();
                }

                FileInfo result = new FileInfo(outputFilePath);

                return result;
            }
            catch (Exception)
            {
                return null;
            }
            #endregion

        }

        /// <summary>
        /// Only one report is built at a time, and a call made while another is running returns
        /// without doing anything. The troubleshooter executable next to the application receives
        /// three quoted arguments for recipient, subject and body. The report path is added as a
        /// fourth only when the file was written.
        /// </summary>
        public void SendTroubleShooterEmail(string _message)
        {
            if (!Monitor.TryEnter(this.troubleShooterLock))
                return;

            try
            {                
                FileInfo lastLogfile = this.createTroubleShooterInfo();

                string email = "support@devicetool.example";
                string subject = "CybeRa issue"; 
                string message = "This email has been generated by CybeRa Troubleshooter. Information about your device and system has been added automatically to the email attachment. Please note that this email will be treated as confidental.\r\n\r\nAdd your comment here:";


                FileInfo f = new FileInfo(Application.ExecutablePath);
                Process.Start(f.DirectoryName + "\\CybeRa.TroubleShooter.exe", 
                    string.Format("\"{0}\" \"{1}\" \"{2}\" ", email, subject, message) + 
                    ((lastLogfile != null && lastLogfile.Exists) ? string.Format("\"{0}\"", lastLogfile.FullName) : "" ));                

            }
            finally
            {
                Monitor.Exit(this.troubleShooterLock);
            }
        }
        #endregion

        #region iApplicationFrameInterface Members
        private object troubleShooterLock = new object();

        /// <summary>
        /// Adds demo devices for GDP-04i, BTP-06, BTP-06L and EYE-02 that are not already present,
        /// all in one AddDemoDevice call. For example, with a demo BTP-06 already listed three are
        /// added, and with all four present AddDemoDevice is not called.
        /// </summary>
        void iApplicationFrameInterface.CreateDemoDevices()
         {
             // create demo devices              
             if (this.deviceManager != null)
             {
                 cDemoDevices connectedDemoDevices = this.checkDemoDevices();

                 List<cDeviceBasicParams> devices =
                    new List<cDeviceBasicParams>();

                 if (!connectedDemoDevices.GDP04I)
                 {
                     devices.Add(
                    new cDeviceBasicParams(
                        "GDP-04i DEMO",
                        "GDP-04i DEMO",   // hardware 
                        "XC630.2.2.17", // software
                        "XC14011", // bootloader
                        "DEMO_XC41854", // application
                        CONST_GDP04I));
                 }

                 if (!connectedDemoDevices.BTP06)
                 {

                     devices.Add(
                    new cDeviceBasicParams(
                        "BTP-06 DEMO",      // name
                        "BTP-06 DEMO",      // hardware
                        "XE601.1.2.3",  // software
                        "XE10104",      // boot
                        "DEMO_XE407.1.3" // application
                        , CONST_BTP06));
                 }

                 if (!connectedDemoDevices.BTP06L)
                 {
                     devices.Add(
                    new cDeviceBasicParams(
                        "BTP-06L DEMO",      // name
                        "BTP-06L DEMO",      // hardware
                        "XE601.1.2.3",  // software
                        "XE10104",      // boot
                        "DEMO_XE407.1.4", // application
                        "BTP-06L"));

                 }
                 
                 if (!connectedDemoDevices.EYE02)
                 {
                     devices.Add(
                    new cDeviceBasicParams(
                        "EYE-02 DEMO",
                        "EYE-02 DEMO",   // hardware 
                        "JR601.1.8.8", // software
                        "JR12002", // bootloader
                        "DEMO_JR425.1.6", // application
                        CONST_EYE02));
                 }
                 
                // create devices
                 if (devices.Count > 0)
                 {
                    this.deviceManager.AddDemoDevice(devices);
                 }
                 
             }
         }

        #endregion
      
        #region iApplicationFrameInterface Events
        // notify if parameters changed event
        public event EventHandler ParamsChanged;

        #endregion

        #region Private void showSplashScreen(), hideSplashScreen(), splashScreenMain()
      
   
        /// <summary>
        /// The splash runs its own message loop on a separate thread, so it can be drawn while the
        /// constructor loads blocks. With /TRAY no splash is created, and hideSplashScreen skips
        /// its wait.
        /// </summary>
        private void showSplashScreen()
        {
            if (this.showMainFormAtStartup)
            {
                Thread splashScreen =
                    new Thread(new ThreadStart(splashScreenMain));
                splashScreen.IsBackground = true;
                splashScreen.Start();
            }
        }

        /// <summary>
        /// Tests the same flag as showSplashScreen, so it only closes a splash that was started.
        /// It waits until the splash's thread has shown it: a splash not yet made, or made without
        /// its window, would be missed or disposed beneath that thread's Application.Run.
        /// </summary>
        private void hideSplashScreen()
        {
            if (this.showMainFormAtStartup)
            {
               this.splashScreenShown.WaitOne();
               closeSplashScreen_Safe(this.splashScreen);
            }
        }

        /// <summary>
        /// Application.Run returns when the splash form closes, and the thread ends with it. Under
        /// Mono the loop now and then misses the quit message of its closed form (posted to the
        /// form's window, gone when the loop takes it), so the thread is a background one.
        /// </summary>
        private void splashScreenMain()
        {
            // The form is created on the splash thread, which makes that thread its owner. Its
            // Shown event releases hideSplashScreen, and the field is read there only after that
            // signal.
            this.splashScreen = new FSplashScreen();           
            this.splashScreen.Shown += delegate { this.splashScreenShown.Set(); };
            Application.Run(this.splashScreen);
        }
        #endregion
    }
}
