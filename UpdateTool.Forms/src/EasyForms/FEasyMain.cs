/*
 * Runs a device update wizard in one form whose tab pages (welcome, progress log, password,
 * configuration, result) are switched by code, not by tab headers. Next on the welcome page starts
 * workThreadMain on its own thread. That thread finds and opens the device, authorizes it, checks
 * it, gathers local and server packages, lets the user adjust the configuration, downloads, writes
 * the device, then closes the port and shows a page. The worker reaches the controls only through
 * the page_* helpers, which marshal to the UI thread. Two ManualResetEvents hold it while the
 * password or configuration page waits, and lastUserButtonPressed tells it which button released
 * it.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Net;

using SOLRITOR.Utils;
using SOLRITOR.IO;
using SOLRITOR.Communication.OBEX;

using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;




namespace UpdateTool.Forms.EasyForms
{
    public partial class FEasyMain : XtraForm
    {
        #region constants
        
        /// <summary>
        /// Fill character that createUpdateLine places between a step name and its status text.
        /// </summary>
        const char CONST_STEP_RESULT_PADCHAR = '.';
        /// <summary>
        /// Target width of every log line; step names are cut to this minus 10 characters so the
        /// status column keeps room.
        /// </summary>
        const int CONST_STEP_RESULT_PAD_LEN = 95;
        /// <summary>
        /// Maximum of the main progress bar for each run; the fixed steps move the bar to positions
        /// 0 through 6, and UpdateProcessStarted can move it further.
        /// </summary>
        const int CONST_STEPS_COUNT = 20;
        
        #endregion

        #region variables

        /// <summary>
        /// Wizard buttons as the worker thread sees them; None is only the value before any button
        /// has been pressed.
        /// </summary>
        enum eButton { None, Cancel, Next, Back }

        /// <summary>
        /// Written on the UI thread by the button handlers before they set a wait handle, and read
        /// by the worker thread once that handle lets it go, so the assignment must come before
        /// Set.
        /// </summary>
        private eButton lastUserButtonPressed;
        /// <summary>
        /// Cleared by the worker thread only while step 7 writes the device; FEasyMain_FormClosing
        /// refuses every close request while it is false.
        /// </summary>
        private bool closeApplicationEnabled = true;
        
        /// <summary>
        /// The update run that Next on the welcome page starts; each start replaces the reference.
        /// </summary>
        private Thread workThread;
        /// <summary>
        /// Signalled by stopWorkThread when the user cancels.
        /// </summary>
        private ManualResetEvent cancelWorkManualResetEvent = new ManualResetEvent(false);

        /// <summary>
        /// True only between startKeepConnection starting the keep-alive thread and
        /// stopKeepConnection stopping it, so stopKeepConnection can be called again without
        /// effect.
        /// </summary>
        private bool keepConnectionStarted;
        /// <summary>
        /// Runs cSerialPort.Instance.KeepConnected while the worker is in steps 2 to 6, for the
        /// protocols startKeepConnection accepts.
        /// </summary>
        private Thread keepConnectionThread;
                
        /// <summary>
        /// Name of the step last appended to ME_Log; page_pb_updateLastStepStatus rebuilds the last
        /// log line from it, so a status update always carries the name of the newest step.
        /// </summary>
        private string lastStep = string.Empty;        
        
        //password
        private ManualResetEvent mre_WaitForPassword = new ManualResetEvent(false);

        // configuration
        private bool newSoftwareExist;
        /// <summary>
        /// Holds the worker thread inside AskForConfiguration until Next, Back or Cancel is pressed
        /// on the configuration page.
        /// </summary>
        private ManualResetEvent mre_WaitForConfiguration = new ManualResetEvent(false);
        /// <summary>
        /// Background server query started by loadConfiguration when a package row reports a
        /// change.
        /// </summary>
        private Thread updateConfigurationThread;

        #endregion

       #region user interface

        /// <summary>
        /// Builds the controls, fills their texts from the resource reader, shows the welcome page
        /// and subscribes to the events that the server and download code raise.
        /// </summary>
        public FEasyMain()
        {           
            InitializeComponent();
            // With the header hidden, the user moves between pages only through the buttons and
            // the code that selects TC_Main.SelectedTabPage.
            TC_Main.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False; //hide tab header

            // Must follow InitializeComponent, because it writes into the controls created there.
            fillTexts();
            // The window title gets " - " and the device name only when
            // cSerialPort.Instance.DeviceName is neither null nor empty.
            this.Text = "UpdateTool" + (String.IsNullOrEmpty(cSerialPort.Instance.DeviceName) ? "" : " - " + cSerialPort.Instance.DeviceName);
            page_welcome_show();

            // Both events belong to the classes, not to this form, so every window subscribes
            // again; OnFormClosed removes these handlers.
            cUpdateServerMethods.ShowMessage += new EventHandler<cUpdateServerMethods.ShowMessageEventArgs>(cUpdateServerMethods_ShowMessage);
            cPackageDownloadMethods.PercentDone += new EventHandler<cPackageDownloadMethods.PercentDoneEventArgs>(cPackageDownloadMethods_PercentDone);
        }

        

        /// <summary>
        /// Creates a new foreground thread for workThreadMain each time; the reference is kept so
        /// stopWorkThread can wait for it.
        /// </summary>
        private void startWorkThread()
        {
            workThread = new Thread(workThreadMain);
            workThread.Start();
        }

        /// <summary>
        /// Called on the UI thread from cancelUpdate; it signals the event and then pumps the
        /// message loop until the worker has stopped.
        /// </summary>
        private void stopWorkThread()
        {
            cancelWorkManualResetEvent.Set();
            // Application.DoEvents in the loop lets the Invoke calls the worker makes while ending
            // run on the UI thread; a plain Join here would leave the worker waiting for the UI
            // thread and the UI thread waiting for the worker.
            if (workThread!=null)
                while (workThread.ThreadState != ThreadState.Stopped)
                    Application.DoEvents();                           
        }

        /// <summary>
        /// Performs one complete update run on the worker thread. Each step appends a log line
        /// through page_pb_insertStep and marks it with page_pb_updateLastStepStatus. A step that
        /// fails, is canceled or receives Back clears proceed, so the later steps are skipped, and
        /// cDataStore.Instance.ErrorMessage supplies the detail for the result page. Step 8 closes
        /// the port whenever it was connected, and then the welcome or result page is shown.
        /// </summary>
        private void workThreadMain()
        {
            // Turns off the HTTP Expect: 100-continue handshake for later ServicePoint connections
            // in this process, so requests to the update server send their body at once.
            ServicePointManager.Expect100Continue = false;

            // allow only one process
            if (cSerialPort.Instance.Running) return;
            // Running is set here and cleared in the outer finally; a second run started while it
            // is true returns at once and shows no page.
            cSerialPort.Instance.Running = true;
            
            // Only step 7 turns this into UPDATED or NO_UPDATE_AVAILABLE, so every earlier stop
            // ends on the error result page.
            eUpdateResult updateResult = eUpdateResult.ERROR;
            // Set when Back is pressed on the password or configuration page; step 8 then sends no
            // closing packet, and the welcome page is shown instead of the result page.
            bool backToWelcome = false;
            try
            {
                #region 0. Initializitation
                
                // Resets the bar range to 0..CONST_STEPS_COUNT and clears the step label left from
                // an earlier run.
                page_pb_init(CONST_STEPS_COUNT);
                // Switches to the progress page at position 0.
                page_pb_show(0, getText("UT0806")); // Initializing... please wait

                // Log line for the connection step; the finally below gives it a status however
                // the block ends.
                page_pb_insertStep(getText("UT0509"));

                // True only when a normal-protocol device was registered by OpenPort or a
                // bootloader reset returned Success; it gates steps 1 to 7.
                bool portSuccesfullyOpened = false;
                // the port has to be closed again at the end
                bool portConnected = false;
                // portConnected, declared just above, decides whether step 8 closes the port; it
                // can be true while portSuccesfullyOpened is false, as in the bootloader branch.
                try
                {
                    // Both singletons are reset before the device list is read, so values from an
                    // earlier run are not reused.
                    cDataStore.Instance.Initialize();
                    cSerialPort.Instance.Initialize();

                    // find all avaible camera on the PC by all protocols
                    iSolriTorPortInfo[] connectedDevices = 
                        cDeviceEnum.GET_CONNECTED_DEVICES_UT();

                    // Set only when PortInfo ends up holding one of the enumerated devices.
                    bool deviceSelected = false;
                                      
                    // Find out wchich device has been selected by the user
                    // Each camera has its unique device path string
                    if (cSerialPort.Instance.RequestedUniquePortId != null)
                    {
                        // The first device whose DevicePath equals the requested id is used; the
                        // following check treats a PortInfo that is still null as no match.
                        foreach (iSolriTorPortInfo info in connectedDevices)
                        {
                            if (info.DevicePath == cSerialPort.Instance.RequestedUniquePortId)
                            {
                                cSerialPort.Instance.PortInfo = info;
                                break;
                            }
                        }

                        if (cSerialPort.Instance.PortInfo == null)
                        {
                            // The error text is stored and the run goes on to the finally, which
                            // marks the connection step FAILED.
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0609"); // "selected camera not connected"
                        }
                        else
                        {
                            deviceSelected = true;
                        }
                    }
                    else
                    {
                        // Choose the first device if nothing was selected
                        if (connectedDevices.Length == 0)
                        {
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0602"); // "no camera connected"
                        }
                        else
                        {
                            // Without a requested id the first device in enumeration order is
                            // taken; with two devices attached the second is never tried.
                            cSerialPort.Instance.PortInfo = connectedDevices[0];
                            deviceSelected = true;
                        }
                    }

                    // Three outcomes: the port does not open, a normal device is registered with
                    // OpenPort, or a bootloader device is reset with ConnectBootloader.
                    if (deviceSelected)
                    {
                        // open the communication port
                        if (!cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, true))
                        {
                            // portConnected stays false here, so step 8 does not try to close a
                            // port that never opened.
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0603"); // "unable to open communication port"
                        }
                        else if (cSerialPort.Instance.PortInfo.Protocol != eDeviceProtocol.BOOTLOADER_PROTOCOL)
                        {
                            // register with the camera
                            if (!cInitializationMethods.OpenPort())
                            {
                                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0603"); // "unable to open communication port"
                            }
                            else
                            {
                                // portConnected and portSuccesfullyOpened are set together, only
                                // after the registration succeeded.
                                portConnected = true;
                                portSuccesfullyOpened = true;
                            }
                        }
                        else
                        {
                            // A bootloader port counts as connected before the reset, so step 8
                            // still closes it when the reset fails.
                            portConnected = true;

                            // Reset Bootloader
                            eProcessingStatus initializeCommandLayerResult =
                                cInitializationMethods.ConnectBootloader();

                            // Any status other than Success leaves portSuccesfullyOpened false;
                            // this branch stores no error text of its own.
                            if (initializeCommandLayerResult == eProcessingStatus.Success)
                            {
                                portSuccesfullyOpened = true;
                            }
                        }
                    }
                }
                finally 
                {
                    // Marks the connection step on every path; if an exception was thrown above,
                    // it still propagates after the line is marked.
                    page_pb_updateLastStepStatus(
                        portSuccesfullyOpened ? eLastStepStatus.SUCCESS : eLastStepStatus.FAILED, 100);                        
                }

                #endregion

                // Steps 1 to 7 run only after a successful connection; otherwise the run goes
                // straight to step 8 and the result page.
                if (portSuccesfullyOpened)
                {
                    // If we reach here then we succefully initilied the commnication
                    //  layer (COM object) and also connected to the camera

                    // Now, we can read all indentificators according to the camera
                    eProcessingStatus identificatorsResult = cInitializationMethods.GetIdentificators();

                    // Canceled and Error end the run with a stored message; only Success runs
                    // steps 2 to 7, all inside that case.
                    switch (identificatorsResult)
                    {
                        case eProcessingStatus.Canceled:
                            page_pb_updateLastStepStatus(eLastStepStatus.CANCELED, 100);
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("JT_UT_Cancelled");
                            break; //user canceled

                        case eProcessingStatus.Error:
                        // Any status not named above is handled like Error.
                        default:
                            page_pb_updateLastStepStatus(eLastStepStatus.FAILED, 100);
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0605");
                            break; //identificators failure

                        // The keep-alive thread is started only after the identificators were
                        // read, so a failed read never needs stopping.
                        case eProcessingStatus.Success:
                            // let's keep connection alive for advanced camera
                            startKeepConnection();

                            // Set only at the end of step 6, so step 7 runs only when steps 2 to 6
                            // all passed.
                            bool readyToUpdate = false;
                            try
                            {
                                // Cleared by any step that fails, is canceled or receives Back;
                                // each later region tests it first.
                                bool proceed = true;

                                #region 2. Authorization

                                // Moves the bar back to 0 for the authorization step.
                                page_pb_update(0);
                                page_pb_insertStep(getText("JT_UT_AUTHPROCESSING"));

                                // Authorize gets AskForPassword as its callback; on the worker
                                // thread that call shows the password page and blocks until a
                                // button is pressed there.
                                switch (cInitializationMethods.Authorize(AskForPassword))
                                {
                                    case cInitializationMethods.eAuthorizeResult.Success:
                                        // The password page may have been shown, so page_pb_show
                                        // returns to the progress page before the step is marked.
                                        page_pb_show(0, getText("UT0806")); //Initializing... please wait
                                        page_pb_updateLastStepStatus(eLastStepStatus.SUCCESS, 100);
                                        break;

                                    case cInitializationMethods.eAuthorizeResult.Canceled:
                                        if (lastUserButtonPressed == eButton.Back)
                                        {
                                            // The result is ignored. Step 8 still closes the port,
                                            // without the closing packet, and the welcome page is
                                            // shown instead of the result page, so Next on it can
                                            // start a new run.
                                            backToWelcome = true;
                                            proceed = false;
                                            break; //ignore result when back
                                        }

                                        // Cancel, as opposed to Back, ends on the result page with
                                        // the canceled text.
                                        page_pb_updateLastStepStatus(eLastStepStatus.CANCELED, 100);
                                        cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("JT_UT_Cancelled");
                                        proceed = false;
                                        break; //authorization canceled

                                    case cInitializationMethods.eAuthorizeResult.Error:
                                        page_pb_updateLastStepStatus(eLastStepStatus.FAILED, 100);
                                        cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0605");
                                        proceed = false;
                                        break; //authorization failure

                                    // A refused password gets its own message, separate from the
                                    // general Error case.
                                    case cInitializationMethods.eAuthorizeResult.AuthFailure:                                    
                                        page_pb_updateLastStepStatus(eLastStepStatus.FAILED, 100);
                                        cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("JT_UT_AUTHERR");
                                        proceed = false;
                                        break; //authorization failure
                                }
                                #endregion


                                #region 3. Device checking
                                if (proceed)
                                {
                                    // Position 1; the step line reuses the initialization text.
                                    page_pb_update(1); //Device checking
                                    page_pb_insertStep(getText("UT0806"));

                                    // Canceled, unsupported device and error each stop the run
                                    // with their own message; only Success continues.
                                    switch (cInitializationMethods.CheckAdapter())
                                    {
                                        case eProcessingStatus.Canceled:
                                            page_pb_updateLastStepStatus(eLastStepStatus.CANCELED, 100);
                                            cDataStore.Instance.ErrorMessage =
                                                cResourceReader.Instance.GetText("JT_UT_Cancelled"); // "process canceled";
                                            proceed = false;
                                            break;

                                        case eProcessingStatus.Device_Not_Supported:
                                            page_pb_updateLastStepStatus(eLastStepStatus.FAILED, 100);
                                            // The message joins two resource texts with one space.
                                            cDataStore.Instance.ErrorMessage =
                                                cResourceReader.Instance.GetText("JT_ERR_INDICATOR_EYE02_11") + " " +
                                                cResourceReader.Instance.GetText("JT_UT_CharBat");
                                            proceed = false;
                                            break;

                                        case eProcessingStatus.Error:
                                        // Any other status is treated as an error.
                                        default:
                                            page_pb_updateLastStepStatus(eLastStepStatus.FAILED, 100);
                                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0605");
                                            proceed = false;
                                            break; //device failure

                                        case eProcessingStatus.Success:
                                            // After a successful check these three reads follow;
                                            // their results are not examined and the step is
                                            // marked as succeeded regardless.
                                            cInitializationMethods.GetSerialNumber();
                                            cInitializationMethods.GetLanguages();
                                            cInitializationMethods.GetAudioMenuList();

                                            page_pb_updateLastStepStatus(eLastStepStatus.SUCCESS, 100);
                                            break;
                                    }
                                }
                                #endregion

                                #region 4. Local packages and update server
                                if (proceed)
                                {
                                    // Position 2; the step is marked as succeeded even when
                                    // LoadLocalPackages returns false after a cancel.
                                    page_pb_update(2); //check local packages
                                    page_pb_insertStep(getText("UT0804")); //check local packages
                                    LoadLocalPackages();
                                    page_pb_updateLastStepStatus(eLastStepStatus.SUCCESS, 100);


                                    // Position 3; the label and the log line get the same text.
                                    page_pb_update(3, getText("JT_UT_UpdateServer")); //check update server
                                    page_pb_insertStep(getText("JT_UT_UpdateServer")); //check update server
                                    eGetAvalablePackagesResult updateServerResult =
                                        cUpdateServerMethods.GetAvailablePackages( true, (ePackageType)(-1));

                                    //update server failed
                                    if (updateServerResult == eGetAvalablePackagesResult.FAILED)
                                    {
                                        // A failed server query stops the run only when
                                        // CE_ExpressUpdate is unchecked; with it checked the step
                                        // is logged FAILED and the run goes on.
                                        if (!CE_ExpressUpdate.Checked)
                                        {
                                            updateResult = eUpdateResult.ERROR;
                                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("CDI_CONNECTINGWEBCDFAILURE");
                                            proceed = false;
                                        }
                                        else
                                        {
                                            page_pb_updateLastStepStatus(eLastStepStatus.FAILED, 100);
                                        }
                                    }
                                    else
                                    {
                                        // newSoftwareExist is computed only when the server query
                                        // did not fail; otherwise it keeps the value it had, and
                                        // initConfigurationTable uses it to enable Next.
                                        newSoftwareExist = cUpdateProcessMethods.DeviceUpdateConfigurationChanged(!CE_ExpressUpdate.Checked);
                                        page_pb_updateLastStepStatus(eLastStepStatus.SUCCESS, 100);
                                    }

                                    // Reached for SUCCESS, and for FAILED when CE_ExpressUpdate is
                                    // checked; the header is set through BeginInvoke, so the
                                    // worker does not wait for it.
                                    if (proceed)
                                        showInfoAboutNewUpdatesOnServer(updateServerResult);
                                }
                                #endregion

                                #region 5. Transfer configuration
                                if (proceed)
                                {
                                    // Position 4; with CE_ExpressUpdate unchecked this step only
                                    // moves the bar and the configuration page is never shown.
                                    page_pb_update(4, getText("JT_UT_UpdateConfigurationAction")); //Transfer configuration

                                    if (CE_ExpressUpdate.Checked)
                                    {
                                        page_pb_insertStep(getText("JT_UT_UpdateConfigurationAction")); //Transfer configuration

                                        // Blocks the worker until a button is pressed on the
                                        // configuration page.
                                        switch (AskForConfiguration())
                                        {
                                            // Back ends the run quietly: no result page, and step
                                            // 8 sends no closing packet.
                                            case eButton.Back:
                                                backToWelcome = true;
                                                proceed = false;
                                                break;
                                            case eButton.Next:
                                                // Next returns to the progress page before the step
                                                // is marked.
                                                page_pb_show(0, getText("JT_UT_UpdateConfigurationAction")); //Transfer configuration
                                                page_pb_updateLastStepStatus(eLastStepStatus.SUCCESS, 100);
                                                break;

                                            case eButton.Cancel:
                                            // Cancel and any other value, including None, count as
                                            // a cancel.
                                            default:
                                                page_pb_updateLastStepStatus(eLastStepStatus.CANCELED, 100);
                                                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("JT_UT_Cancelled"); 
                                                proceed = false;
                                                break; //configuration canceled
                                        }
                                    }
                                }
                                #endregion

                                #region 6. DownloadUpdates.
                                if (proceed)
                                {
                                    //new software downloading
                                    if (cPackageDownloadMethods.IsDownloadRequired())
                                    {
                                        // Position 5; files go under the same base path that
                                        // LoadLocalPackages passes to cFirmware.DATA_PATH.
                                        page_pb_update(5, getText("UT1102")); //Downloading
                                        page_pb_insertStep(getText("UT1102")); //Downloading
                                        cPackageDownloadMethods.DownloadUpdates(Application.LocalUserAppDataPath + @"\..\");
                                        // Marked as succeeded once DownloadUpdates returns; no
                                        // result of it is checked here.
                                        page_pb_updateLastStepStatus(eLastStepStatus.SUCCESS, 100);
                                    }
                                    // Set even when no download was needed, since packages may
                                    // already be present locally.
                                    readyToUpdate = true;
                                }
                                #endregion
                            }

                            finally
                            {
                                // In a finally, so the keep-alive thread stops even after an
                                // exception, and always before step 7 writes the device.
                                stopKeepConnection();
                            }


                            #region 7. Camera software updating

                            // The device is written only when every earlier step passed.
                            if (readyToUpdate)
                            {
                                //the device is being updated, the application must not be closed.
                                closeApplicationEnabled = false;
                                // closeApplicationEnabled, cleared just above, blocks closing the
                                // form until the finally below.
                                try
                                {
                                    // Checked again after the download and any configuration
                                    // edits; with nothing to change the device is not touched and
                                    // the result is NO_UPDATE_AVAILABLE.
                                    if (cUpdateProcessMethods.DeviceUpdateConfigurationChanged(!CE_ExpressUpdate.Checked))
                                    {
                                        // Position 6; UpdateProcessStarted can advance the bar
                                        // from here.
                                        page_pb_update(6, getText("JT_UT_DEVICE_UPDATE_PROGRESS"));//Updating device                    

                                        // loading update package
                                        cUpdateProcessMethods.UpdateProcessFinished += new EventHandler<cUpdateProcessMethods.UpdateProcessFinishedArgs>(cUpdateProcessMethods_UpdateProcessFinished);
                                        // These handlers put the device update's steps and
                                        // percentages into the log; OnFormClosed removes them.
                                        cUpdateProcessMethods.UpdateProcessPercentDone += new EventHandler<cUpdateProcessMethods.UpdateProcessPercentDoneEventArgs>(cUpdateProcessMethods_UpdateProcessPercentDone);
                                        cUpdateProcessMethods.UpdateProcessStarted += new EventHandler<cUpdateProcessMethods.UpdateProcessStartedArgs>(cUpdateProcessMethods_UpdateProcessStarted);
                                        // UpdateDevice's boolean picks UPDATED or ERROR.
                                        updateResult = cUpdateProcessMethods.UpdateDevice() ? eUpdateResult.UPDATED : eUpdateResult.ERROR;
                                    }
                                    else
                                    {
                                        updateResult = eUpdateResult.NO_UPDATE_AVAILABLE;
                                    }
                                }                        
                                finally
                                {
                                    // Closing is allowed again even when the update threw.
                                    closeApplicationEnabled = true;
                                }
                            }
                            #endregion
                            break;
                    }
                }

                // Step 8 runs whenever a port was connected, whether the run succeeded, failed or
                // went back.
                if (portConnected)
                {
                    #region 8. Done

                    // Does nothing when the keep-alive was already stopped or never started, since
                    // keepConnectionStarted is false then.
                    stopKeepConnection();
                    // Both statuses become Canceled, the value stopKeepConnection and
                    // LoadLocalPackages test to stop their loops.
                    cSerialPort.Instance.OperationState = eProcessingStatus.Canceled;
                    cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Canceled;

                    //send REBOOT to the camera unless it has just been updated
                    // or the user went back to start again
                    if (updateResult != eUpdateResult.UPDATED && !backToWelcome)
                    {
                        // Skipped after a successful update and after Back.
                        cSerialPort.Instance.SendFinPacket(false);
                    }

                    // The device interface is closed first when one exists, then the port.
                    if (cDataStore.Instance.DeviceInterface != null)
                        cDataStore.Instance.DeviceInterface.Close(); //for IP devices
                    cSerialPort.Instance.ClosePort();

                    #endregion
                }

                // Both page methods use BeginInvoke, so the thread returns at once and the outer
                // finally clears Running.
                if (backToWelcome)
                    page_welcome_show();
                else
                    page_result_show(updateResult);
            }            
            finally
            {  
                // Runs even when an exception leaves the method, so a later run is not refused.
                cSerialPort.Instance.Running = false;
            }        
        }

        /// <summary>
        /// e.Steps advances the bar from its current position: Position 6 and Steps 2 give 8. An
        /// empty ProcessName adds no log line, so the next percentage rewrites the previous line.
        /// </summary>
        private void cUpdateProcessMethods_UpdateProcessStarted(object sender, cUpdateProcessMethods.UpdateProcessStartedArgs e)
        {
            if (e.Steps > 0) page_pb_update(PB_Main.Position + e.Steps);
            if (e.ProcessName.Length != 0) page_pb_insertStep(e.ProcessName);
        }

        private void cUpdateProcessMethods_UpdateProcessPercentDone(object sender, cUpdateProcessMethods.UpdateProcessPercentDoneEventArgs e)
        {
            // The percentage is shown as, for example, "42%" in the status column of the last log
            // line.
            page_pb_updateLastStepStatus(eLastStepStatus.PROCESSING_PERCENTAGE, (int)e.Percent);
        }

        private void cUpdateProcessMethods_UpdateProcessFinished(object sender, cUpdateProcessMethods.UpdateProcessFinishedArgs e)
        {
            // The percentage argument is not used for SUCCESS or FAILED.
            page_pb_updateLastStepStatus(e.Result ? eLastStepStatus.SUCCESS : eLastStepStatus.FAILED, 0);
        }

        delegate void dShowInfoAboutNewUpdatesOnServer(eGetAvalablePackagesResult _updateServerResult);
        /// <summary>
        /// Sets the header text of the configuration page from the server result; it runs through
        /// BeginInvoke, so the worker does not wait.
        /// </summary>
        private void showInfoAboutNewUpdatesOnServer(eGetAvalablePackagesResult _updateServerResult)
        {
            if (InvokeRequired)
            {
                dShowInfoAboutNewUpdatesOnServer s = new
                    dShowInfoAboutNewUpdatesOnServer(showInfoAboutNewUpdatesOnServer);
                BeginInvoke(s, _updateServerResult);
            }
            else
            {
                if (_updateServerResult == eGetAvalablePackagesResult.SUCCESS)
                {
                    // Passes false whatever CE_ExpressUpdate holds, unlike the worker's calls,
                    // which pass its negation.
                    bool configurationChanged = cUpdateProcessMethods.DeviceUpdateConfigurationChanged(false);
                    if (configurationChanged)
                    {
                        L_Header.Text = cResourceReader.Instance.GetText("JT_UT_UpdateOffer");
                    }
                    else
                    {
                        L_Header.Text = cResourceReader.Instance.GetText("UT0421");
                    }
                }
                else
                {
                    // Every result other than SUCCESS, FAILED included, shows the server
                    // connection failure text.
                    L_Header.Text = cResourceReader.Instance.GetText("CDI_CONNECTINGWEBCDFAILURE");
                }
            }
        }

        
        string appVersion { get{
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName name = asm.GetName();
            return name.Version.Major + "." + name.Version.Minor + "." + name.Version.Build; 
        } }

        /// <summary>
        /// Short form of cResourceReader.Instance.GetText used across the form.
        /// </summary>
        private string getText(string textId)
        {
            return cResourceReader.Instance.GetText(textId);
        }

        /// <summary>
        /// Fills the static texts once; the welcome header is fixed, and the other texts come from
        /// resources.
        /// </summary>
        private void fillTexts()
        {
            LC_UpdateToolVersion.Text = string.Format("{0} {1}", getText("JT_ABOUT_COMVER"), appVersion);
            SB_Previous.Text = getText("JT_WIZARD2_BUTTON_BACK");
            SB_Next.Text = getText("JT_WIZARD2_BUTTON_NEXT");
            SB_Cancel.Text = getText("JT_WIZARD2_BUTTON_CANCEL");
            LC_UpdateMainMessage.Text = getText("JT_UT_Updating");
            L_UpdatedFrom.Text = getText("JT_UT_FromCurrentVersion");
            L_UpdatedTo.Text = getText("JT_UT_ToNewVersion");
            LC_WelcomeHeader.Text = "UpdateTool";
            LC_WelcomeSubHeader.Text = getText("JT_UT_Welcome");
            LC_Connect.Text = getText("JT_UT_Connect_Camera");
            LC_DataCable.Text = getText("JT_UT_Camera_Connected");
            LC_WelcomeMessage.Text = cResourceReader.Instance.GetText("JT_UT_SendingData");
            CE_ExpressUpdate.Text = getText("JT_UT_Advanced_Update");

            L_DeviceName.Text = cResourceReader.Instance.GetText("UT0419");
            L_CurrentValue.Text = cResourceReader.Instance.GetText("JT_UT_FromCurrentVersion");
            L_NewValue.Text = cResourceReader.Instance.GetText("JT_UT_ToNewVersion");
            LC_ConfigureYourDevice.Text = cResourceReader.Instance.GetText("JT_UT_UpdateConfigurationInfo");
            // This text appears on the configuration page's marquee bar, whose ShowTitle is set in
            // InitializeComponent.
            MPBC_UpdatingConfiguration.Text = cResourceReader.Instance.GetText("JT_UT_UpdateServer");
        }
                
        /// <summary>
        /// Uses BeginInvoke off the UI thread, so the worker does not wait for the page change.
        /// </summary>
        private void page_welcome_show()
        {
            if (InvokeRequired)
            {
                dBasicCallback s = new dBasicCallback(page_welcome_show);
                BeginInvoke(s);                
            }
            else
            {
                TC_Main.SelectedTabPage = TP_Welcome;

                // Next and Cancel are turned on again after showWaitState disabled them at the
                // start of a run; Back stays disabled on this page.
                SB_Previous.Enabled = false;
                SB_Next.Enabled = true;
                SB_Cancel.Enabled = true;
            }
        }

        delegate void dPbInit(int _stepCount);
        /// <summary>
        /// Uses Invoke, so the range is set before the worker moves the bar.
        /// </summary>
        private void page_pb_init(int _stepCount)
        {
            if (InvokeRequired)
            {
                dPbInit s = new dPbInit(page_pb_init);
                Invoke(s, _stepCount);
            }
            else
            {
                PB_Main.Properties.Minimum = 0;
                PB_Main.Properties.Maximum = _stepCount;
                LC_UpdateMainStep.Text = "";
            }
        }

        delegate void dShowStep(int _stepId, string _currentStep);
        /// <summary>
        /// showReadyState only restores the cursor; the buttons keep their state.
        /// </summary>
        private void page_pb_show(int _stepId, string _currentStep)
        {
            if (InvokeRequired)
            {
                dShowStep s = new dShowStep(page_pb_show);
                Invoke(s, _stepId, _currentStep);
            }
            else
            {
                showReadyState(); //some operation has ended need to enable buttons.
                
                // The bar and the label change before the page is selected, so the progress page
                // appears already updated.
                PB_Main.Position = _stepId;
                LC_UpdateMainStep.Text = _currentStep;
                TC_Main.SelectedTabPage = TP_ExpressUpdate;
            }
        }

        /// <summary>
        /// Moves the bar only; it reuses dPbInit because the signature is the same.
        /// </summary>
        private void page_pb_update(int _stepId)
        {
            if (InvokeRequired)
            {
                dPbInit s = new dPbInit(page_pb_update);
                Invoke(s, _stepId);
            }
            else
            {
                PB_Main.Position = _stepId;
            }
        }

        /// <summary>
        /// Moves the bar and replaces the step label in one UI call.
        /// </summary>
        private void page_pb_update(int _stepId, string _currentStep)
        {
            if (InvokeRequired)
            {
                dShowStep s = new dShowStep(page_pb_update);
                Invoke(s, _stepId, _currentStep);
            }
            else
            {
                PB_Main.Position = _stepId;
                LC_UpdateMainStep.Text = _currentStep;
            }
        }

        delegate void dInsertStep(string _stepText);
        /// <summary>
        /// Remembers the step name in lastStep and appends a line with the running status; the
        /// worker waits through Invoke until the line is added.
        /// </summary>
        private void page_pb_insertStep(string _stepText)
        {
            if (InvokeRequired)
            {
                dInsertStep d = new dInsertStep(page_pb_insertStep);
                Invoke(d, _stepText);
            }
            else
            {
                lastStep = _stepText;
                string newLine = createUpdateLine(lastStep, getText("JT_UT_RUNNING_PROCESS"));

                // The lines are copied, extended and assigned back, since the editor is updated by
                // assigning a new array.
                ArrayList al = new ArrayList(ME_Log.Lines);
                al.Add(newLine);
                ME_Log.Lines = (string[])al.ToArray(typeof(string));
            }
        }

        /// <summary>
        /// Builds one log line: the name, a row of pad characters, then the status at the end. "
        /// Downloading" (12 characters) with status "OK" is padded with dots to 93 and then reaches
        /// 95 characters.
        /// </summary>
        private string createUpdateLine(string stepName, string stepResult)
        {
            string out_ = " " + stepName;
            // The leading space counts, so a name longer than 84 characters is cut to 85 in total.
            if (out_.Length > (CONST_STEP_RESULT_PAD_LEN - 10)) // make sure the step name is not overlapping the stepresult
                out_ = out_.Substring(0, CONST_STEP_RESULT_PAD_LEN-10);

            // A status longer than 10 characters can make the pad width smaller than the name;
            // PadRight then adds nothing and the line grows past 95 characters.
            out_ = out_.PadRight(CONST_STEP_RESULT_PAD_LEN - stepResult.Length, CONST_STEP_RESULT_PADCHAR);
            out_ += stepResult;
            return out_;
        }

        /// <summary>
        /// The status a log line can show; PROCESSING_PERCENTAGE is the only one that uses the
        /// percentage argument.
        /// </summary>
        enum eLastStepStatus { PROCESSING, PROCESSING_PERCENTAGE, FAILED, SUCCESS, CANCELED }
        delegate void dUpdateLastStep(eLastStepStatus _status, int percentage);
        /// <summary>
        /// Rewrites the last log line with lastStep and the new status; Invoke makes the worker
        /// wait until the line is changed.
        /// </summary>
        private void page_pb_updateLastStepStatus(eLastStepStatus _status, int _percentage)
        {
            if (InvokeRequired)
            {
                dUpdateLastStep d = new dUpdateLastStep(page_pb_updateLastStepStatus);
                Invoke(d, _status, _percentage);
                return;
            }

            // With an empty log there is no line to replace, so nothing happens.
            if (ME_Log.Lines.Length == 0) return;
            string updatedLine = string.Empty;
            switch (_status)
            {
                case eLastStepStatus.FAILED:
                    updatedLine = createUpdateLine(lastStep, getText("UT0513")); //failed visible
                    break;
                case eLastStepStatus.PROCESSING:
                    updatedLine = createUpdateLine(lastStep, getText("JT_UT_RUNNING_PROCESS"));
                    break;
                case eLastStepStatus.PROCESSING_PERCENTAGE:
                    // A percentage of 42 is shown as "42%".
                    updatedLine = createUpdateLine(lastStep, string.Format("{0}%", _percentage));
                    break;
                case eLastStepStatus.SUCCESS:
                    updatedLine = createUpdateLine(lastStep, getText("UT0514")); //finished visible
                    break;
                case eLastStepStatus.CANCELED:
                    updatedLine = createUpdateLine(lastStep, getText("UT0604")); //canceled visible
                    break;
            }

            // The line stays empty only for a status outside the five cases above.
            if (updatedLine != string.Empty)
            {
                ArrayList al = new ArrayList(ME_Log.Lines);
                // Only the last line is replaced, whatever step it was written for.
                al[ME_Log.Lines.Length - 1] = updatedLine;
                ME_Log.Lines = (string[])al.ToArray(typeof(string));
            }
        }

        enum eUpdateResult { ERROR, UPDATED, NO_UPDATE_AVAILABLE }
        delegate void dShowResult(eUpdateResult _res);
        /// <summary>
        /// Shows the outcome of a run, hides the details panel and its toggle, and turns Next into
        /// the button that closes the form.
        /// </summary>
        private void page_result_show(eUpdateResult _res)
        {
            if (InvokeRequired)
            {
                dShowResult s = new dShowResult(page_result_show);
                BeginInvoke(s, _res);
                return;
            }            
            
            // The details panel is hidden and its toggle is shown again only when the result table
            // has rows.
            ShowHideResultDetail(false);
            PB_TogleResultDetails.Visible = false;

            switch (_res)
            {
                case eUpdateResult.ERROR:
                    LC_ResultMain.Text = cResourceReader.Instance.GetText("JT_UT_NoUpdate"); //ERROR
                    
                    // A null error message shows as an empty line.
                    LC_ResultSubMain.Text = cDataStore.Instance.ErrorMessage == null ? "" : cDataStore.Instance.ErrorMessage;
                                       
                    // The detail line depends on the last bootloader error code: one code has its
                    // own text, no code shows nothing, and all others are formatted by UT1004.
                    switch (cSerialPort.Instance.BootloaderErrorCode)
                    {
                        case eBootloaderErrorCode.BE_EXECUTE_FAILED:
                            LC_ResultDetails.Text = cResourceReader.Instance.GetText("UT0510") + "\n\r"; // execute failed
                            break;
                        case eBootloaderErrorCode.BOOTLOADER_ERROR_NONE:
                            LC_ResultDetails.Text = "";
                            break;
                        default:
                            // The code is shown both by name and as unpadded lowercase hex, so a
                            // value of 26 appears as "0x1a". No code (0) shows no detail at all.
                            LC_ResultDetails.Text = string.Format(cResourceReader.Instance.GetText("UT1004"), cSerialPort.Instance.BootloaderErrorCode, "0x" + Convert.ToString((int)cSerialPort.Instance.BootloaderErrorCode, 16));
                            break;
                    }
                    break;

                case eUpdateResult.NO_UPDATE_AVAILABLE:
                    // Previous details are cleared so text from an earlier result does not remain.
                    LC_ResultMain.Text = cResourceReader.Instance.GetText("JT_UT_UP_TO_DATE");//NO_UPDATE_AVAILABLE, also not currupted
                    LC_ResultSubMain.Text = "";
                    LC_ResultDetails.Text = "";
                    break;

                case eUpdateResult.UPDATED:
                    LC_ResultMain.Text = cResourceReader.Instance.GetText("UT1001"); //UPDATED
                    LC_ResultSubMain.Text = "";
                    LC_ResultDetails.Text = "";
                    // initResultTable fills SC_Result before the toggle is decided, since the
                    // check reads its row count.
                    initResultTable();
                    if (SC_Result.Controls.Count > 0) PB_TogleResultDetails.Visible = true;
                    break;
            }                        

            // On this page SB_Next_Click closes the form.
            SB_Next.Text = cResourceReader.Instance.GetText("UT1005");
            SB_Next.Enabled = true;
            // Back and Cancel are disabled, so the run cannot be restarted or canceled from the
            // result page.
            SB_Previous.Enabled = SB_Cancel.Enabled = false;
            TC_Main.SelectedTabPage = TP_Result;
        }

        /// <summary>
        /// Runs on the UI thread through AskForPassword; the label text depends on the device
        /// identificator, and all three buttons are enabled.
        /// </summary>
        private void page_password_show()
        {
            showReadyState(); // enabled buttons SB_Next, SB_Previous, SB_Cancel

            LC_PasswordRequired.Text = cResourceReader.Instance.GetText("JT_UT_AUTH"); // password
            if (cDataStore.Instance.HwIdentificators!=null)
            {
                //depends on the ID
                string id = ((cIdent)cDataStore.Instance.HwIdentificators[eIdentId.Device]).Value2Show;
                // One device id gets the device configuration password text; every other id gets
                // the general authorization text.
                switch (id)
                {
                    case "EYE-02":
                        L_AuthorizationPassword.Text = cResourceReader.Instance.GetText("JT_DEVICE_CONFIG_PASSWORD");
                        break;

                    default:
                        L_AuthorizationPassword.Text = cResourceReader.Instance.GetText("JT_UT_AUTHPASS");
                        break;
                }
            }
            else
            {
                L_AuthorizationPassword.Text = cResourceReader.Instance.GetText("JT_UT_AUTHPASS"); // Authorization password   
            }
                       
            // Next gets its own caption on this page.
            SB_Next.Text = cResourceReader.Instance.GetText("JT_UT_AUTHNEXT");

            SB_Next.Enabled = SB_Previous.Enabled = SB_Cancel.Enabled = true;
            TC_Main.SelectedTabPage = TP_Password;
            // Focus goes to the password box, so Return reaches TB_Password_KeyDown and acts like
            // Next.
            this.ActiveControl = TB_Password;
        }

        /// <summary>
        /// Shows the configuration page with the table expanded; the button states for Next are
        /// left to initConfigurationTable.
        /// </summary>
        private void page_configuration_show()
        {
            showReadyState();
            SB_Next.Text = cResourceReader.Instance.GetText("JT_WIZARD2_BUTTON_NEXT");
            SB_Previous.Enabled = SB_Cancel.Enabled = true;
            TC_Main.SelectedTabPage = TP_Configuration;
            // The Tag is set to the integer 1, whose ToString is "1", so the first click on the
            // toggle collapses the table.
            PB_ConfigurationAdvanced.Tag = 1;
            ShowHideConfigurationDetail(true);
            this.ActiveControl = SB_Next;
            // Builds the rows and decides whether Next is enabled.
            initConfigurationTable();
        }

        #endregion

        #region keep connection alive

        /// <summary>
        /// Starts the keep-alive thread only for the two protocols tested here; for others nothing
        /// starts and keepConnectionStarted stays false.
        /// </summary>
        private void startKeepConnection()
        {
            if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.UT_Basic_Bypass ||
                cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.BOOTLOADER_PROTOCOL
                )
            {
                // Processing is set before the thread starts; stopKeepConnection ends the thread
                // by setting Canceled.
                cSerialPort.Instance.OperationState = eProcessingStatus.Processing;
                keepConnectionThread = new Thread(cSerialPort.Instance.KeepConnected);
                // Above-normal priority gives the keep-alive thread precedence over
                // normal-priority threads.
                keepConnectionThread.Priority = ThreadPriority.AboveNormal;
                keepConnectionThread.Start();
                keepConnectionStarted = true;
            }
        }

        /// <summary>
        /// Ends the keep-alive thread by setting OperationState to Canceled and joining it; the
        /// calling thread blocks until KeepConnected returns.
        /// </summary>
        private void stopKeepConnection()
        {
            if (keepConnectionStarted)
            {
                cLogWriter.Instance.WriteLog("stopKeepConnection called");
                // A thread that has already ended is not joined and OperationState is left as it
                // is.
                if (keepConnectionThread != null && keepConnectionThread.ThreadState != ThreadState.Stopped)
                {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Canceled;
                    keepConnectionThread.Join();
                }
            }

            // Cleared in all cases, so a second call does nothing.
            keepConnectionStarted = false;            
        }

        #endregion

        #region cancel update

        /// <summary>
        /// Cancels in this order: the device update, then the worker thread, then any configuration
        /// query thread.
        /// </summary>
        private void cancelUpdate()
        {
            cUpdateProcessMethods.CancelUpdate();
            // Returns only after the worker has ended, because stopWorkThread waits for it.
            stopWorkThread();
            stopUpdateConfigurationThread();
        }

        #endregion

        #region buttons state

        /// <summary>
        /// Disables all three buttons and shows the wait cursor while the worker runs; the page
        /// methods enable the buttons again.
        /// </summary>
        private void showWaitState()
        {
            SB_Cancel.Enabled = SB_Next.Enabled = SB_Previous.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Only restores the cursor; each page method sets the buttons itself.
        /// </summary>
        private void showReadyState()
        {
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region callbacks

        /// <summary>
        /// Shows download progress in the status column of the current log line.
        /// </summary>
        private void cPackageDownloadMethods_PercentDone(object sender, cPackageDownloadMethods.PercentDoneEventArgs e)
        {
            page_pb_updateLastStepStatus(eLastStepStatus.PROCESSING_PERCENTAGE, (int)e.Percent);
        }

        private void TB_Password_KeyDown(object sender, KeyEventArgs e)
        {
            // Return on the password box acts as Next; the sender is not used, since the handler
            // looks only at the selected page.
            if (e.KeyCode == Keys.Return)
            {
                SB_Next_Click(TP_Password, EventArgs.Empty);
            }
        }
        
        #endregion

        #region advanced details

        /// <summary>
        /// The icon shows list_remove while the table is shown and list_add while it is hidden; the
        /// Tag that records the state is set by the click handler.
        /// </summary>
        private void ShowHideConfigurationDetail(bool _show)
        {
            if (_show)
            {
                PB_ConfigurationAdvanced.BackgroundImage = Properties.Resources.list_remove;
                P_ConfigurationTable.Visible = true;
            }
            else
            {
                PB_ConfigurationAdvanced.BackgroundImage = Properties.Resources.list_add;
                P_ConfigurationTable.Visible = false;
            }
        }
        /// <summary>
        /// Shows or hides the log editor of the progress page, with the same icon rule.
        /// </summary>
        private void ShowHideGaugeDetail(bool _show)
        {
            if (_show)
            {
                PB_DetailsTogle.BackgroundImage = Properties.Resources.list_remove;
                ME_Log.Visible = true;
            }
            else
            {
                PB_DetailsTogle.BackgroundImage = Properties.Resources.list_add;
                ME_Log.Visible = false;
            }
        }

        /// <summary>
        /// Shows or hides the result details panel, with the same icon rule.
        /// </summary>
        private void ShowHideResultDetail(bool _show)
        {
            if (_show)
            {
                PB_TogleResultDetails.BackgroundImage = Properties.Resources.list_remove;
                P_ResultDetails.Visible = true;
            }
            else
            {
                PB_TogleResultDetails.BackgroundImage = Properties.Resources.list_add;
                P_ResultDetails.Visible = false;
            }
        }

        /// <summary>
        /// The Tag holds "0" or "1" as text; "0" comes from InitializeComponent, and comparing
        /// through ToString also accepts the integer 1.
        /// </summary>
        private void PB_DetailsTogle_Click(object sender, EventArgs e)
        {
            if (PB_DetailsTogle.Tag.ToString() == "1")
            {
                ShowHideGaugeDetail(false);
                PB_DetailsTogle.Tag = "0";
            }
            else
            {
                ShowHideGaugeDetail(true);
                PB_DetailsTogle.Tag = "1";
            }            
        }

        /// <summary>
        /// Same toggle for the configuration table; page_configuration_show first sets the Tag to
        /// 1, so the first click hides the table.
        /// </summary>
        private void PB_ConfigurationAdvanced_Click(object sender, EventArgs e)
        {
            if (PB_ConfigurationAdvanced.Tag.ToString() == "1")
            {
                ShowHideConfigurationDetail(false);
                PB_ConfigurationAdvanced.Tag = "0";
            }
            else
            {
                ShowHideConfigurationDetail(true);
                PB_ConfigurationAdvanced.Tag = "1";
            }
               
        }

        /// <summary>
        /// Same toggle for the result details.
        /// </summary>
        private void PB_TogleResultDetails_Click(object sender, EventArgs e)
        {
            if (PB_TogleResultDetails.Tag.ToString() == "1")
            {
                ShowHideResultDetail(false);
                PB_TogleResultDetails.Tag = "0";
            }
            else
            {
                ShowHideResultDetail(true);
                PB_TogleResultDetails.Tag = "1";
            }

        }
        #endregion

        #region callbacks

        /// <summary>
        /// Shows a server message in a box owned by this form.
        /// </summary>
        private void cUpdateServerMethods_ShowMessage(object sender, cUpdateServerMethods.ShowMessageEventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler<cUpdateServerMethods.ShowMessageEventArgs> eh = new EventHandler<cUpdateServerMethods.ShowMessageEventArgs>(cUpdateServerMethods_ShowMessage);
                // Invoke makes the raising thread wait until the message box is closed.
                Invoke(eh, sender, e);
                return;
            }

            XtraMessageBox.Show(this, e.Message, "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows the password page on the UI thread and blocks the calling thread until a button
        /// releases mre_WaitForPassword; it returns true only for Next.
        /// </summary>
        private bool AskForPassword(out string password)
        {
            if (InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(page_password_show);
                BeginInvoke(d);
            }
            else
            {
                page_password_show();
            }
            // The event is reset before waiting, so a Set from an earlier prompt does not release
            // this one.
            mre_WaitForPassword.Reset();
            mre_WaitForPassword.WaitOne();
            // After Cancel the box was cleared, so the password returned is empty; after Back it
            // is what was typed.
            password = TB_Password.Text;
            return lastUserButtonPressed == eButton.Next;            
        }        
      
        /// <summary>
        /// Shows the configuration page and blocks until a button releases
        /// mre_WaitForConfiguration; it returns that button.
        /// </summary>
        private eButton AskForConfiguration()
        {
            if (InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(page_configuration_show);
                BeginInvoke(d);
            }
            else
            {
                page_configuration_show();
            }
            mre_WaitForConfiguration.Reset();
            mre_WaitForConfiguration.WaitOne();
            // The worker maps Next to continue, Back to the welcome page and anything else to
            // cancel.
            return lastUserButtonPressed;            
        }
                
        #endregion

        #region logic

        #region UI buttons

        /// <summary>
        /// On the welcome page Cancel closes the form; on every other page it releases any waiting
        /// prompt and then cancels the run.
        /// </summary>
        private void SB_Cancel_Click(object sender, EventArgs e)
        {
            lastUserButtonPressed = eButton.Cancel;
            switch (TC_Main.SelectedTabPage.Name)
            {
                case "TP_Welcome":    
					this.Close();
                    return;
                case "TP_Password":
                    // The box is cleared so AskForPassword returns an empty password.
                    TB_Password.Text = "";
                    mre_WaitForPassword.Set();
                    break;
                // The wait handles are set before cancelUpdate; a worker still blocked in WaitOne
                // would never stop, and stopWorkThread would loop forever.
                case "TP_Configuration":
                    mre_WaitForConfiguration.Set();
                    break;
            }
            cancelUpdate();
        }

        /// <summary>
        /// Next starts a run from the welcome page, releases a waiting prompt, or closes the form
        /// on the result page.
        /// </summary>
        private void SB_Next_Click(object sender, EventArgs e)
        {
            lastUserButtonPressed = eButton.Next;
            switch (TC_Main.SelectedTabPage.Name)
            {
                case "TP_Welcome":
                    // Clears the log of any earlier run before the new one writes to it.
                    ME_Log.Lines = new string[] { };
                    showWaitState();  
                    startWorkThread();
                    break;
                case "TP_Password":
                    // Releasing the worker comes first; showWaitState then disables the buttons
                    // until the next page method runs.
                    mre_WaitForPassword.Set();
                    showWaitState();
                    break;
                case "TP_Result":
                    this.Close();
                    break;
                case "TP_Configuration":
                    mre_WaitForConfiguration.Set();
                    showWaitState();
                    break;
            }
        }
        
        /// <summary>
        /// Back releases a waiting prompt with eButton.Back; the worker then shows the welcome page
        /// instead of the result.
        /// </summary>
        private void SB_Previous_Click(object sender, EventArgs e)
        {
            lastUserButtonPressed = eButton.Back;
            switch (TC_Main.SelectedTabPage.Name)
            {
                // SB_Previous is disabled by page_welcome_show, so this branch runs only if the
                // button is enabled again.
                case "TP_Welcome":
                    this.Close();
                    break;
                case "TP_Password":
                    mre_WaitForPassword.Set();                  
                    break;
                case "TP_Configuration":
                    mre_WaitForConfiguration.Set();
                    break;
            }
        }

        #endregion


        #region Folder creation and files loading
        /// <summary>
        /// Reads every *.dat package file from the local data folder into the data store; it
        /// returns false only when the port operation was canceled, and true otherwise, including
        /// when the folder does not exist.
        /// </summary>
        public bool LoadLocalPackages()
        {
            // The same base path is used for downloads in step 6.
            string path = Application.LocalUserAppDataPath + @"\..\";

            if (!Directory.Exists(cFirmware.DATA_PATH(path)))
                return true;

            String[] paths = Directory.GetFiles(cFirmware.DATA_PATH(path), "*.dat");
            // With 8 files the reported percentages are 0, 12, 25, 38, 50, 62, 75 and 88;
            // Math.Round rounds 12.5 and 62.5 to the even neighbour.
            for (int i = 0; i < paths.Length; i++)
            {
                // The loop runs only while no download has started (the status cDataStore.Initialize
                // sets). With any other status it stops at the first file, and the method still
                // returns true.
                if (!(cDataStore.Instance.ProcessingStatusDownload == eProcessingStatus.INIT)) break;

                // A canceled port operation ends the load at once with false.
                if (cSerialPort.Instance.OperationState == eProcessingStatus.Canceled)
                    return false;

                try
                {
                    cPackageFile pf;
                    // The file is opened read-only and closed before the package is added.
                    using (Stream stream = new FileStream(paths[i],
                   FileMode.Open, FileAccess.Read))
                    {
                        pf = (cPackageFile)cPackageSerializer.Deserialize(stream, typeof(cPackageFile));
                    }
                    // The package is marked as coming from the local folder and keeps its full
                    // path.
                    pf.Location = ePackageLocation.UpdateToolFolder;
                    pf.FileNameAndPath = paths[i];
                    //User package list
                    cDataStore.Instance.Add2LocalPackages(pf);

                    //percentage progress
                    int percentage = (int)Math.Round(((double)i / paths.Length) * 100);
                    page_pb_updateLastStepStatus(eLastStepStatus.PROCESSING_PERCENTAGE, percentage);
                }
                catch (Exception e)
                {
                    // The exception is caught and dropped, so a file that cannot be opened or
                    // deserialized is skipped and the loop goes on.
                    e.ToString();
                }
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Returns false when no hardware identificators were read, or when the bootloader is not
        /// supported, in which case it also logs and shows a message box.
        /// </summary>
        private bool processIdentificators()
        {
            //identificators
            if (cDataStore.Instance.HwIdentificators == null)
                return false;

            //compatibility
            if (!cDataStore.Instance.IsBootloaderSupported)
            {
                cLogWriter.Instance.WriteLog("wrong bootloader protocol");
                MessageBox.Show(this, cResourceReader.Instance.GetText("UT0608"),
                    "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }                        

            return true;
        }

        #region Downloader.Update Config list

        /// <summary>
        /// Rebuilds the whole table on every call. Rows come in a fixed order, and firmware and
        /// hardware are always added. Next is enabled only when the configuration differs and
        /// either CE_ExpressUpdate is checked or newer software exists.
        /// </summary>
        private void initConfigurationTable()
        {
            // Without a Device identificator the column header shows the generic device name text.
            string deviceName = cDataStore.Instance.HwIdentificators[eIdentId.Device] == null
                ? cResourceReader.Instance.GetText("UT0419")
                : ((cIdent)cDataStore.Instance.HwIdentificators[eIdentId.Device]).Value2Show;
            L_DeviceName.Text = deviceName;

            // Next needs a changed configuration, and then either CE_ExpressUpdate checked or
            // newer software on the server.
            SB_Next.Enabled = cUpdateProcessMethods.DeviceUpdateConfigurationChanged(!CE_ExpressUpdate.Checked)
                && (CE_ExpressUpdate.Checked || newSoftwareExist);

            // The old rows are removed before the new ones are added, so repeated calls never
            // duplicate rows.
            SC_Updates.Controls.Clear();

            // The optional rows depend on level-2 identificators; with none at all, only firmware
            // and hardware rows are shown.
            cIdentificators il2ids = cDataStore.Instance.IdentificatorsLevel2;
           
            
            if (il2ids != null)
            {
                //order by ease of use
                if (il2ids[eIdentId.AudioMenu] != null)
                {
                    // Each row is added first and then found as the last control to attach its
                    // PackageChanged handler.
                    SC_Updates.Controls.Add(new UC_EasyUpdate(ePackageType.VOICEMENU));
                    ((UC_EasyUpdate)SC_Updates.Controls[SC_Updates.Controls.Count - 1]).PackageChanged += new UC_EasyUpdate.dPackageChanged(sw_PackageChanged);
                }

                if (il2ids[eIdentId.Language] != null)
                {
                    // A language change rebuilds the table at once, without a server query.
                    SC_Updates.Controls.Add(new UC_EasyUpdate(ePackageType.LANGUAGE));
                    ((UC_EasyUpdate)SC_Updates.Controls[SC_Updates.Controls.Count - 1]).PackageChanged += new UC_EasyUpdate.dPackageChanged(sw_LanguagePackageChanged);
                }

                if (il2ids[eIdentId.Picture] != null)
                {
                    SC_Updates.Controls.Add(new UC_EasyUpdate(ePackageType.Picture));
                    ((UC_EasyUpdate)SC_Updates.Controls[SC_Updates.Controls.Count - 1]).PackageChanged += new UC_EasyUpdate.dPackageChanged(sw_PackageChanged);
                }

                if (il2ids[eIdentId.DefaultStatusText] != null)
                {
                    // The status text row uses sw_AudioMenuPackageChanged, which also only
                    // rebuilds the table.
                    SC_Updates.Controls.Add(new UC_EasyUpdate(ePackageType.StatusText));
                    ((UC_EasyUpdate)SC_Updates.Controls[SC_Updates.Controls.Count - 1]).PackageChanged += new UC_EasyUpdate.dPackageChanged(sw_AudioMenuPackageChanged);
                }

                if (il2ids[eIdentId.DefaultInputForm] != null)
                {
                    SC_Updates.Controls.Add(new UC_EasyUpdate(ePackageType.InputForm));
                    ((UC_EasyUpdate)SC_Updates.Controls[SC_Updates.Controls.Count - 1]).PackageChanged += new UC_EasyUpdate.dPackageChanged(sw_PackageChanged);
                }

                if (il2ids[eIdentId.SignalStrength] != null)
                {
                    // The signal strength identificator selects the Patterns package type.
                    SC_Updates.Controls.Add(new UC_EasyUpdate(ePackageType.Patterns));
                    ((UC_EasyUpdate)SC_Updates.Controls[SC_Updates.Controls.Count - 1]).PackageChanged += new UC_EasyUpdate.dPackageChanged(sw_PackageChanged);
                }
            }

            //always    
            SC_Updates.Controls.Add(new UC_EasyUpdate(ePackageType.FIRMWARE));
            ((UC_EasyUpdate)SC_Updates.Controls[SC_Updates.Controls.Count - 1]).PackageChanged += new UC_EasyUpdate.dPackageChanged(sw_PackageChanged);

            // Hardware is added last, after firmware.
            SC_Updates.Controls.Add(new UC_EasyUpdate(ePackageType.HARDWARE));
            ((UC_EasyUpdate)SC_Updates.Controls[SC_Updates.Controls.Count - 1]).PackageChanged += new UC_EasyUpdate.dPackageChanged(sw_PackageChanged);

        }
        
        /// <summary>
        /// Aborts a running configuration query and waits for it; loadConfigurationMain catches the
        /// ThreadAbortException, so the thread ends without an error.
        /// </summary>
        private void stopUpdateConfigurationThread()
        {
            if (updateConfigurationThread != null && updateConfigurationThread.ThreadState == System.Threading.ThreadState.Running)
            {
                updateConfigurationThread.Abort();
                updateConfigurationThread.Join();
            }
        }

        private delegate void dDiableEnableConfiguration(bool _enable);
        /// <summary>
        /// Enables or disables the editing controls of every UC_EasyUpdate row in the configuration
        /// table.
        /// </summary>
        private void disableEnableConfiguration(bool _enable)
        {
            if (InvokeRequired)
            {
                dDiableEnableConfiguration d = new dDiableEnableConfiguration(disableEnableConfiguration);
                Invoke(d);
                return;
            }

            // Controls other than UC_EasyUpdate rows are skipped.
            foreach (Control c in SC_Updates.Controls)
            {
                if (c is UC_EasyUpdate)
                {
                    ((UC_EasyUpdate)c).ConfigurationEnabled = _enable;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread when a row changes: shows the marquee bar, locks the rows and
        /// Next, and starts the server query on its own thread.
        /// </summary>
        private void loadConfiguration(bool _showServerConnectionError, bool _automaticallySelectBestPackages, ePackageType _type)
        {
            MPBC_UpdatingConfiguration.Visible = true;
            disableEnableConfiguration(false);
            SB_Next.Enabled = false;

            updateConfigurationThread = new Thread(loadConfigurationMain);
            // The argument array order is showError, automatic selection, type;
            // loadConfigurationMain reads it by these indexes.
            updateConfigurationThread.Start(new object[] { _showServerConnectionError, _automaticallySelectBestPackages, _type });
        }

        private delegate void dLoadConfigurationFinished(bool _showServerConnectionError, eGetAvalablePackagesResult _result);
        /// <summary>
        /// Runs on the UI thread through BeginInvoke after the query ends: hides the marquee bar,
        /// rebuilds the table, sets Next and unlocks the rows.
        /// </summary>
        private void loadConfigurationFinished(bool _showServerConnectionError, eGetAvalablePackagesResult _result)
        {            
            if (InvokeRequired)
            {
                dLoadConfigurationFinished d = new dLoadConfigurationFinished(loadConfigurationFinished);
                BeginInvoke(d, _showServerConnectionError, _result);
                return;
            }
            
            MPBC_UpdatingConfiguration.Visible = false;
            // The table is rebuilt so the rows show the packages the query returned.
            initConfigurationTable();

            SB_Next.Enabled = cUpdateProcessMethods.DeviceUpdateConfigurationChanged(!CE_ExpressUpdate.Checked)
                && (CE_ExpressUpdate.Checked || newSoftwareExist);
            
            disableEnableConfiguration(true);

            // The error box appears only when the caller asked for it; sw_PackageChanged passes
            // false, so row changes never show it.
            if (_showServerConnectionError && _result == eGetAvalablePackagesResult.FAILED)
            {
                MessageBox.Show(this, cResourceReader.Instance.GetText("UT0407"),
                    "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }            
        }

        /// <summary>
        /// Thread body for loadConfiguration; index 1 is the automatic selection flag and index 2
        /// the package type, while index 0 goes to loadConfigurationFinished.
        /// </summary>
        private void loadConfigurationMain(object args)
        {
            try
            {
                eGetAvalablePackagesResult result = cUpdateServerMethods.GetAvailablePackages((bool)((object[])args)[1], (ePackageType)((object[])args)[2]);
                loadConfigurationFinished((bool)((object[])args)[0], result);
            }
            catch (ThreadAbortException) { }
        }
        
        /// <summary>
        /// A change of firmware, hardware, voice menu, picture, input form or patterns queries the
        /// server again for that type.
        /// </summary>
        private void sw_PackageChanged(ePackageType _type)
        {
            loadConfiguration(false, false, _type);
        }

        /// <summary>
        /// A language change only rebuilds the table from the data already held.
        /// </summary>
        private void sw_LanguagePackageChanged(ePackageType _type)
        {
            initConfigurationTable();
        }

   
        /// <summary>
        /// Wired to the status text row; it only rebuilds the table.
        /// </summary>
        private void sw_AudioMenuPackageChanged(ePackageType _type)
        {
            initConfigurationTable();
        }   
        
        #endregion

        /// <summary>
        /// Adds one result row per package type that has at least one selected package; the
        /// optional types also need their level-2 identificator, as in initConfigurationTable.
        /// </summary>
        private void initResultTable()
        {
            SC_Result.Controls.Clear();
            cIdentificators il2ids = cDataStore.Instance.IdentificatorsLevel2;
            if (il2ids != null)
            {
                //order by ease of use
                if (il2ids[eIdentId.AudioMenu] != null && cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].Count > 0)
                {
                    SC_Result.Controls.Add(new UC_EasyUpdateResult(ePackageType.VOICEMENU));
                }

                if (il2ids[eIdentId.Language] != null && cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Count > 0)
                {
                    SC_Result.Controls.Add(new UC_EasyUpdateResult(ePackageType.LANGUAGE));
                }

                if (il2ids[eIdentId.Picture] != null && cDataStore.Instance.SelectedPackages[ePackageType.Picture].Count > 0)
                {
                    SC_Result.Controls.Add(new UC_EasyUpdateResult(ePackageType.Picture));
                }

                if (il2ids[eIdentId.DefaultStatusText] != null && cDataStore.Instance.SelectedPackages[ePackageType.StatusText].Count > 0)
                {
                    SC_Result.Controls.Add(new UC_EasyUpdateResult(ePackageType.StatusText));
                }

                if (il2ids[eIdentId.DefaultInputForm] != null && cDataStore.Instance.SelectedPackages[ePackageType.InputForm].Count > 0)
                {
                    SC_Result.Controls.Add(new UC_EasyUpdateResult(ePackageType.InputForm));
                }

                if (il2ids[eIdentId.SignalStrength] != null && cDataStore.Instance.SelectedPackages[ePackageType.Patterns].Count > 0)
                {
                    SC_Result.Controls.Add(new UC_EasyUpdateResult(ePackageType.Patterns));
                }
            }

            //always
            if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count > 0)
            {
                // Firmware and hardware rows depend only on the selected package count.
                SC_Result.Controls.Add(new UC_EasyUpdateResult(ePackageType.FIRMWARE));
            }
            
            if (cDataStore.Instance.SelectedPackages[ePackageType.HARDWARE].Count > 0)
            {
                SC_Result.Controls.Add(new UC_EasyUpdateResult(ePackageType.HARDWARE));
            }
            
        }

        /// <summary>
        /// Refuses to close while the device is being written; closing from the password or
        /// configuration page acts as Cancel, so the blocked worker is released and stopped first.
        /// </summary>
        private void FEasyMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !closeApplicationEnabled;
            // Cancel is passed on only when the close was not refused.
            if (!e.Cancel && (TC_Main.SelectedTabPage == TP_Password || TC_Main.SelectedTabPage == TP_Configuration))
                SB_Cancel_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// The closed window leaves the update methods' events, so the update tool opened again in the same program does
        /// not report its steps to this one.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            cUpdateServerMethods.ShowMessage -= new EventHandler<cUpdateServerMethods.ShowMessageEventArgs>(cUpdateServerMethods_ShowMessage);
            cPackageDownloadMethods.PercentDone -= new EventHandler<cPackageDownloadMethods.PercentDoneEventArgs>(cPackageDownloadMethods_PercentDone);
            cUpdateProcessMethods.UpdateProcessFinished -= new EventHandler<cUpdateProcessMethods.UpdateProcessFinishedArgs>(cUpdateProcessMethods_UpdateProcessFinished);
            cUpdateProcessMethods.UpdateProcessPercentDone -= new EventHandler<cUpdateProcessMethods.UpdateProcessPercentDoneEventArgs>(cUpdateProcessMethods_UpdateProcessPercentDone);
            cUpdateProcessMethods.UpdateProcessStarted -= new EventHandler<cUpdateProcessMethods.UpdateProcessStartedArgs>(cUpdateProcessMethods_UpdateProcessStarted);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Builds the text lines for the details dialog and the report file: a heading and a column
        /// header per identificator group, then one tab-separated line per entry.
        /// </summary>
        private ArrayList getIdentificatorsDescription()
        {
            ArrayList text = new ArrayList();
            if (cDataStore.Instance.HwIdentificators != null)
            {
                //all indentificators
                ArrayList idents = new ArrayList(cDataStore.Instance.HwIdentificators.Values);
                // ArrayList.Sort relies on the entries' own comparison; each entry is then cast to
                // cIdentNew by the foreach loop.
                idents.Sort();//sort on id
                text.Add(cResourceReader.Instance.GetText("UT0411"));//hardware
                text.Add(cResourceReader.Instance.GetText("UT0413"));
                foreach (cIdentNew ident in idents)
                {
                    text.Add(string.Format("{0}\t{1}", ident.Id, ident.Value2Show));
                }
            }

            // Level-2 identificators follow the hardware group with their own heading.
            if (cDataStore.Instance.IdentificatorsLevel2 != null)
            {
                ArrayList idents = new ArrayList(cDataStore.Instance.IdentificatorsLevel2.Values);
                idents.Sort();//sort on id
                text.Add(cResourceReader.Instance.GetText("UT0412")); //firmware
                text.Add(cResourceReader.Instance.GetText("UT0413"));
                foreach (cIdentNew ident in idents)
                {
                    text.Add(string.Format("{0}\t{1}", ident.Id, ident.Value2Show));
                }
            }

            // Audio menu and language lines have four tab-separated fields each.
            if (cDataStore.Instance.AudioMenuList != null)
            {
                text.Add("Audio menu:"); //firmware audiomenu
                foreach (cAudioMenu audio in cDataStore.Instance.AudioMenuList)
                {
                    text.Add(string.Format("{0}\t{1}\t{2}\t{3}", audio.ISO, audio.Version, audio.UpdateCounter, audio.MemSize));
                }
            }

            if (cDataStore.Instance.Languages != null)
            {
                text.Add("Languages:"); // Firmware languages
                foreach (cVLang lang in cDataStore.Instance.Languages)
                {                    
                    text.Add(string.Format("{0}\t{1}\t{2}\t{3}", lang.ISO, lang.Id, lang.Name, lang.Location));
                }
            }
            // Returns an empty list when none of the four sources is present.
            return text;
        }

        /// <summary>
        /// A click with only Ctrl held opens the details dialog with the identificator lines; a
        /// plain click does nothing.
        /// </summary>
        private void LC_UpdateToolVersion_Click(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Control) //secret
            {
                // The dialog is modal and owned by this form.
                FEasyDetails fed = new FEasyDetails();
                ArrayList text = getIdentificatorsDescription();
                fed.FillList((string[])text.ToArray(typeof(string)));
                fed.ShowDialog(this);
            }
        }

        /// <summary>
        /// Writes a plain-text report of time, system, assembly and identificator data to a file
        /// and returns it, or null when writing fails.
        /// </summary>
        private FileInfo createUpdateInfo()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("CybeRa update info file");
            sb.AppendLine();
            
            // Local date and time in the short formats of the current culture.
            DateTime now = DateTime.Now;
            sb.AppendLine("Date and Time:\t" + now.ToShortDateString() + " " + now.ToShortTimeString());
            sb.AppendLine();
            sb.AppendLine("System info");
            // A failure in this section adds one error line instead of stopping the report.
            try
            {
                if (Environment.OSVersion != null)
                    sb.AppendLine("OS version:\t" + Environment.OSVersion);
                    
                if (Environment.MachineName != null)
                    sb.AppendLine("Machine name:\t" + Environment.MachineName);

                if (Environment.UserName != null)
                    sb.AppendLine("Current user:\t" + Environment.UserName);

                sb.AppendLine();

                if (AppDomain.CurrentDomain != null && AppDomain.CurrentDomain.FriendlyName != null)
                    sb.AppendLine("Application Domain:\t" + AppDomain.CurrentDomain.FriendlyName);

                // The code base, full name and version of the executing assembly are listed.
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                if (asm != null)
                {
                    sb.AppendLine("Assembly Codebase:\t" + asm.CodeBase.ToString());
                    sb.AppendLine("Assembly Full Name:\t" + asm.FullName);
                    sb.AppendLine("Assembly Version:\t" + asm.GetName().Version.ToString());
                }
             }
            catch (Exception exce)
            {
                sb.AppendLine("System log error: " + exce.Message);                
            }
            
            sb.AppendLine();

            sb.AppendLine("Device identificators info");
            // A failure while listing identificators also adds one error line.
            try
            {
                ArrayList text = getIdentificatorsDescription();
                foreach (string str in text) sb.AppendLine(str);
            }
            catch (Exception exce)
            {
                sb.AppendLine("Identificators log error: " + exce.Message);
            }

            //saving to file
            try
            {
                string info = sb.ToString();
                string fileName = Application.LocalUserAppDataPath + @"..\updatetoolinfo.txt";
                // FileMode.Create replaces any earlier report; FileShare.Read lets other processes
                // read it meanwhile.
                using (FileStream fs = new FileStream(fileName,
                   FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    StreamWriter sw = new StreamWriter(fs);
                    sw.Write(info);
                    sw.Flush();
                    sw.Close();
                }
                // The FileInfo is created after the file was written, so Exists reflects the new
                // file.
                return new FileInfo(fileName);
            }
            catch (Exception)
            {
            }
            // Any failure while writing gives null, which the caller treats as no attachment.
            return null;
        }

        /// <summary>
        /// Creates the report and starts a helper program from the executable's folder, passing
        /// recipient, subject, body and, when the report exists, its path, each in double quotes.
        /// </summary>
        private void L_AskSOLRITOR_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A null result only leaves out the last argument.
            FileInfo updateInfo = createUpdateInfo();
            
            string askTo = "support@vendor.example";
            string subject = "UpdateTool issue";
            string body = @"This email has been generated by UpdateTool. Information about your device and system has been added automatically to the email attachment. Please note that this email will be treated as confidental.

Add your comment here:";
          
            // The helper is looked up in the executable's folder, not in the current directory.
            FileInfo fileInfo = new FileInfo(Application.ExecutablePath);
            // The report path is added only when the file exists, so the helper gets three or four
            // quoted arguments.
            System.Diagnostics.Process.Start(fileInfo.DirectoryName + @"\CybeRa.TroubleShooter.exe",
                String.Format("\"{0}\" \"{1}\" \"{2}\" ", askTo, subject, body) 
                             + (updateInfo != null && updateInfo.Exists ? String.Format("\"{0}\"", updateInfo.FullName) : ""));
        }

        #endregion
    }
}
