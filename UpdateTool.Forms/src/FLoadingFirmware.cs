/*
 * Runs a device update on a worker thread while this modal progress form polls it. The constructor
 * starts loadAllInOne on an STA thread and starts a timer. The worker reports status text through
 * changeActionLabel and changeFileLabel, records its outcome in
 * cSerialPort.Instance.OperationState and sets finnished when it ends; the timer turns these into
 * a Yes or No dialog result and a percentage. Depending on the identificators and the card state,
 * the worker sends bootloader, language and firmware packages through the serial bootloader,
 * writes configuration, voice-menu, firmware and bootloader images into the SD card's hidden
 * section over OBEX, or does both in turn. Each SD slot sits at a position derived from the
 * level-2 identificators. Shared state lives in the cSerialPort and cDataStore singletons, the
 * finnished flag and the two progress counters.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using SOLRITOR.Utils;
using PO = UpdateTool.PackageObjectLibrary;
using System.IO;
using System.Reflection;
using UpdateTool.PackageObjectLibrary;
using System.Threading;
using UpdateTool.Library;
using DevExpress.XtraEditors;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.Interfaces;
using Microsoft.Win32;
using UpdateTool.Forms.PRODUCTION;
using System.Data;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.IO;
using UpdateTool.PackageObjectLibrary;
using System.Data.SqlClient;

namespace UpdateTool.Forms
{
    public partial class FLoadingFirmware : UpdateTool.Forms.FUpdateParent
    {
        /// <summary>
        /// Worker running loadAllInOne. It is created and started in startLoadingFirmware, and
        /// joined by stopLoadingFirmware and by the Cancel button handler.
        /// </summary>
        private Thread loadFirmwareThread;

        /// <summary>
        /// Guards the body of the timer tick through Monitor.TryEnter, so a tick that finds the
        /// lock held by another thread returns at once instead of queueing behind it.
        /// </summary>
        private object timerLock = new object();

        /// <summary>
        /// Size and running offset of the buffer currently being sent by
        /// write2HiddenSectionOnSDCard; ObexClient_OnProgress turns them into the percentage the
        /// timer shows.
        /// </summary>
        private int currentlyLoadingMemorySize = 0;
        private int currentlyLoadingMemoryPosition = 0;

        /// <summary>
        /// Cleared when the worker starts, and set when it ends or when Cancel is clicked. The
        /// timer closes the dialog on success only once it is set, the wait loops in
        /// waitBootProcess and connectBootloader give up when they see it, and FormClosing refuses
        /// to close while it is clear.
        /// </summary>
        private bool finnished = false;

		/// <summary>
		/// The handler instances are kept in fields so that the exact delegates added to the timer
		/// and to the device monitor can later be removed with -=.
		/// </summary>
		private System.Timers.ElapsedEventHandler timerHandler;
		private SOLRITOR.Communication.dMonitorWriteLineEventHandler monitorWriteLineHandler;
		

        /// <summary>
        /// Blanks every status label, hides the animation and the Cancel button, then starts the
        /// worker and the polling timer before the caller gets the form back; the worker refills
        /// the labels as it goes.
        /// </summary>
        public FLoadingFirmware()
        {
            this.InitializeComponent();

            // Captions are looked up in the resource reader by key.
            this.GB_LoadingFirmware.Text = cResourceReader.Instance.GetText("UT0701");
            this.BT_Cancel.Text = cResourceReader.Instance.GetText("UT0717");

            this.L_LoadingFirmwareDescription.Text = "";
            this.L_LoadingFirmware.Text = "";
            this.L_FirmwareName.Text = "";
            this.L_LoadingFirmwareBootloaderDriver.Text = "";
            this.L_Percentage.Text = "";
            this.PB_Progress.Visible = false;
            this.BT_Cancel.Visible = false;

            // The update begins here, inside the constructor, so it is already running when the
            // form is shown.
            this.startLoadingFirmware();

            // Stored in timerHandler so the success branch of the tick can detach this same
            // delegate.
            this.T_LoadingFirmware.Elapsed += this.timerHandler = new System.Timers.ElapsedEventHandler(this.T_LoadingFirmware_Elapsed);
        }

        /// <summary>
        /// The designer sets a 200 ms interval and a SynchronizingObject of this form, so the tick
        /// runs on the form's thread. Each tick maps the shared operation state to a dialog result
        /// or, when the form stays open, refreshes the percentage text and bar.
        /// </summary>
        private void T_LoadingFirmware_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A tick that finds the lock taken on another thread is dropped rather than waiting;
            // the finally block releases the lock only on the path that acquired it.
            if (!Monitor.TryEnter(this.timerLock))
                return;

            try
            {
                // The state is written by the worker and by cSerialPort. This switch closes with
                // Yes only for Successful and with No for every other ending.
                switch (cSerialPort.Instance.OperationState)
                {
                    // NA together with finnished means the worker returned without recording
                    // either success or failure, and the form closes with No. While the worker is
                    // still running, NA falls through to the progress update.
                    case eProcessingStatus.NA:
                        //Upgrade is still running
                        if (this.finnished)
                        {
                            this.T_LoadingFirmware.Stop();

                            this.stopLoadingFirmware();

                            cSerialPort.Instance.ClosePort();

                            this.DialogResult = DialogResult.No;

                            this.Close();
                        }
                        break;
                    // A failure closes at once, without waiting for finnished: stopLoadingFirmware
                    // marks the state Cancel and joins the worker before the port is closed.
                    case eProcessingStatus.Timeout:
                    case eProcessingStatus.Error:
                        //Error occured
                        this.T_LoadingFirmware.Stop();

                        this.stopLoadingFirmware();

                        cSerialPort.Instance.ClosePort();

                        this.DialogResult = DialogResult.No;

                        this.Close();
                        break;
                    // Cancel gets the same teardown as an error and also ends with No.
                    case eProcessingStatus.Cancel:
                        //Cancel
                        this.T_LoadingFirmware.Stop();

                        this.stopLoadingFirmware();

                        cSerialPort.Instance.ClosePort();

                        this.DialogResult = DialogResult.No;

                        this.Close();
                        break;
                    // Success alone is not enough to close. loadAllInOne sets Successful after the
                    // SD writes and may still reconnect the bootloader afterwards, so the form
                    // waits for finnished before closing with Yes.
                    case eProcessingStatus.Successful:
                        //Upgrade succesfull
                        if (this.finnished)
                        {
                            this.T_LoadingFirmware.Stop();
                            // Only this branch detaches the handler. It returns so the progress
                            // controls are not touched after Close.
                            this.T_LoadingFirmware.Elapsed -= this.timerHandler;
                            cSerialPort.Instance.ClosePort();

                            this.DialogResult = DialogResult.Yes;

                            this.Close();
                            return;
                        }
                        break;
                }

                // While a serial package is being sent (Package2Load is set), progress comes from
                // cSerialPort. The SD-card path clears Package2Load and reports through
                // cDataStore.Percentage instead, which ObexClient_OnProgress fills.
                double percentageTotal;

                if (cDataStore.Instance.Package2Load != null)
                    percentageTotal = cSerialPort.Instance.Progress;
                else
                    percentageTotal = cDataStore.Instance.Percentage;

                // Values above 100 are capped to match the bar's default Maximum of 100, which the
                // designer leaves unchanged. Convert.ToInt32 rounds, so 99.6 shows as 100.
                if (percentageTotal > 100) percentageTotal = 100;
                this.L_Percentage.Text = string.Format(cResourceReader.Instance.GetText("UT0702"), Convert.ToInt32(percentageTotal));
                this.PB_Status.Value = Convert.ToInt32(percentageTotal);
            }
            finally
            {
                Monitor.Exit(this.timerLock);
            }
        }

        /// <summary>
        /// Stops a worker that has not finished. Setting OperationState to Cancel is what
        /// connectBootloader's wait loops check, and Join blocks the calling thread until
        /// loadAllInOne returns. A null or already stopped thread is left alone.
        /// </summary>
        private void stopLoadingFirmware()
        {
            if (this.loadFirmwareThread != null && this.loadFirmwareThread.ThreadState != ThreadState.Stopped)
            {
                cSerialPort.Instance.OperationState = eProcessingStatus.Cancel;

                this.loadFirmwareThread.Join();
            }
        }

        #region Dialog change events

		/// <summary>
		/// Signature shared by changeActionLabel and changeFileLabel, so either can re-post itself
		/// to the UI thread through BeginInvoke.
		/// </summary>
		private delegate void SetCallback(object _value);

        /// <summary>
        /// Expects newline-separated text. Part 0 is TRUE or FALSE (any case) for the Cancel
        /// button, followed by the action, description and bootloader-driver lines. For example,
        /// "TRUE\nA\n\nB" splits into four parts: Cancel shown, action A, an empty description and
        /// driver line B. Parts after the fourth are ignored.
        /// </summary>
        private void changeActionLabel(object _value)
        {
            // Called from the worker, it posts itself asynchronously and returns at once, so the
            // worker never waits for the UI thread and the DoEvents call below runs only on the UI
            // thread.
            if (this.L_LoadingFirmware.InvokeRequired)
            {
                SetCallback ChangeActionLabel = this.changeActionLabel;
                this.BeginInvoke(ChangeActionLabel, new Object[] { _value });
                return;
            }
            else
            { //edge situation when user does not press cancel button before dialog is closed
                this.BT_Cancel.Visible = false;

                //Split string value
                string[] valueArr = _value.ToString().Split(new char[] { '\n' });
                // Parts that are missing clear their labels, so a shorter message also wipes text
                // left by an earlier, longer one.
                switch (valueArr.Length)
                {
                    case 0:
                        this.BT_Cancel.Visible = false;
                        this.L_LoadingFirmware.Text = "";
                        this.L_LoadingFirmwareDescription.Text = "";
                        this.L_LoadingFirmwareBootloaderDriver.Text = "";
                        break;
                    case 1:
                        this.BT_Cancel.Visible = valueArr[0].ToUpper() == "TRUE";
                        this.L_LoadingFirmware.Text = "";
                        this.L_LoadingFirmwareDescription.Text = "";
                        this.L_LoadingFirmwareBootloaderDriver.Text = "";
                        break;
                    case 2:
                        this.BT_Cancel.Visible = valueArr[0].ToUpper() == "TRUE";
                        this.L_LoadingFirmware.Text = valueArr[1];
                        this.L_LoadingFirmwareDescription.Text = "";
                        this.L_LoadingFirmwareBootloaderDriver.Text = "";
                        break;
                    case 3:
                        this.BT_Cancel.Visible = valueArr[0].ToUpper() == "TRUE";
                        this.L_LoadingFirmware.Text = valueArr[1];
                        this.L_LoadingFirmwareDescription.Text = valueArr[2];
                        this.L_LoadingFirmwareBootloaderDriver.Text = "";
                        break;
                    default:
                        this.BT_Cancel.Visible = valueArr[0].ToUpper() == "TRUE";
                        this.L_LoadingFirmware.Text = valueArr[1];
                        this.L_LoadingFirmwareDescription.Text = valueArr[2];
                        this.L_LoadingFirmwareBootloaderDriver.Text = valueArr[3];
                        break;
                }
            }

            // Pumps pending window messages so the label changes are painted immediately.
            Application.DoEvents();
        }

        /// <summary>
        /// Switches between two display modes. An empty name hides the bar, name and percentage and
        /// shows the animated picture; the callers pass an empty name for waiting, connecting and
        /// formatting steps. A non-empty name resets the progress to zero and shows the bar with
        /// that name.
        /// </summary>
        private void changeFileLabel(object _value)
        {
            if (this.L_FirmwareName.InvokeRequired)
            {
                SetCallback ChangeFileLabel = this.changeFileLabel;
                // BeginInvoke does not wait for the label update, so a UI thread joining the
                // worker (Cancel) cannot hold it here.
                this.BeginInvoke(ChangeFileLabel, new Object[] { _value });
                return;
            }
            else
            {
                string value = _value.ToString();
                if (value.Length == 0)
                {
                    this.L_FirmwareName.Visible = false;
                    this.PB_Status.Visible = false;
                    this.L_Percentage.Visible = false;
                    this.PB_Progress.Visible = true;
                    this.PB_Progress.Refresh();
                }
                else
                {
                    // Progress is zeroed in cSerialPort as well, so the timer does not show the
                    // previous package's value next to the new name.
                    cSerialPort.Instance.Progress = 0;
                    this.PB_Status.Value = 0;
                    this.L_Percentage.Text = "";
                    this.PB_Progress.Visible = false;
                    this.L_Percentage.Visible = true;
                    this.L_FirmwareName.Visible = true;
                    this.PB_Status.Visible = true;

                    this.L_FirmwareName.Text = _value.ToString();
                }
            }

            Application.DoEvents();
        }

        #endregion

        #region Custom functions

        /// <summary>
        /// After a reboot, waits until a device is found again and stores its port in
        /// cSerialPort.PortInfo. A match returns true with ProcessingStatusDownload set to
        /// Successful. Otherwise it returns false, with the status set to Cancel after 60 seconds,
        /// or left at NA when finnished is set.
        /// </summary>
        private bool waitBootProcess(bool _bootloaderUpdateFinnalization)
        {
            this.changeActionLabel("TRUE\n" + cResourceReader.Instance.GetText("UT0703"));

            // With _bootloaderUpdateFinnalization set, a missing bootloader driver adds a fourth
            // label line after an empty description.
            if (_bootloaderUpdateFinnalization)
                if (!this.isBootloaderDriverInstalled(true))
                    this.changeActionLabel("TRUE\n" + cResourceReader.Instance.GetText("UT0703") + "\n\n" + cResourceReader.Instance.GetText("UT0704"));

            // zatvorim seriovy port - s novym solritorem nebude potom fungovat automaticky port enumeration, takze to zkusim zjednodusit
            if (cDataStore.Instance.DeviceInterface != null)
            {
                cDataStore.Instance.DeviceInterface.Close();
                cDataStore.Instance.DeviceInterface = null;
            }

            // Both the device interface and the serial port are closed, and the 3 s pause runs
            // before the first enumeration.
            cSerialPort.Instance.SerialPort.Close();

            Thread.Sleep(3000);

            // The 60-second limit counts from here, after the pause.
            DateTime dtStart = DateTime.Now;
            cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.NA;

            while (!this.finnished)
            {
                //Check whether selected port is still connected - If not, switch to AllPorts and wait for device appearance
                iSolriTorPortInfo[] ppijPortInfos = cDeviceEnum.GET_CONNECTED_DEVICES(eDeviceProtocol.NA);
                // The first device returned by GET_CONNECTED_DEVICES is taken at once, without the
                // serial-number check that is applied to the USB IO devices below.
                iSolriTorPortInfo pijPortInfo = (ppijPortInfos.Length > 0 ? ppijPortInfos[0] : null);

                if (pijPortInfo != null)
                {
                    //The port exists
                    cSerialPort.Instance.PortInfo = pijPortInfo;
                    cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Successful;

                    return true;
                }

                // toto by na USB nemalo byt...
                //Check all stores
                iSolriTorPortInfo[] comPorts = SOLRITOR.IO.USBIOPort.cCybeRaUSBIOPortInfo.EnumCybeRaDevices(eDeviceProtocol.NenaCybeRaUSB);
                // Each candidate gets a fresh cBasicDriver. An init failure or an exception while
                // reading device info is logged, and the loop moves on to the next candidate.
                foreach (iSolriTorPortInfo pijPortInfo2 in comPorts)
                {
                    //Look for connceted port which matches PortName or Struct
                    cBasicDriver basicDriver = new cBasicDriver();

                    try
                    {
                        if (!basicDriver.Initialize(pijPortInfo2, false, false))
                        {
                            cLogWriter.Instance.WriteLog("waitBootProcess serial - init error");
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        cLogWriter.Instance.WriteLog("waitBootProcess serial - init error - " + ex.Message);
                        continue;
                    }

                    cDeviceInfo devInfo;

                    try
                    {
                        devInfo = basicDriver.GetDeviceInfo();
                    }
                    catch (Exception ex)
                    {
                        cLogWriter.Instance.WriteLog("waitBootProcess serial - get devinfo error - " + ex.Message);
                        continue;
                    }

                    // Outcome for each device: null info is skipped. With no stored serial number,
                    // a device is accepted only when it is the sole one enumerated. Otherwise both
                    // serials have their dashes removed before CompareSerialNumbers, so a reported
                    // 12-34 and a stored 1234 are both compared as 1234.
                    if(devInfo == null)
                    {
                        cLogWriter.Instance.WriteLog("waitBootProcess serial - devinfo null");
                        basicDriver.Close();
                    }
                    else if (cDataStore.Instance.DevInfo[eDevParamId.SerialNumber] == null)
                    {
                        if (comPorts.Length == 1)
                        {
                            basicDriver.Close();

                            cSerialPort.Instance.PortInfo = pijPortInfo2;
                            cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Successful;
                            return true;
                        }
                        else
                        {
                            cLogWriter.Instance.WriteLog("waitBootProcess serial - empty - connected device count = " + comPorts.Length);
                        }
                    }
                    else if (!cSerialPort.Instance.CompareSerialNumbers(devInfo.SerialNumber.ToString().Replace("-", ""),
                       cDataStore.Instance.DevInfo[eDevParamId.SerialNumber].ToString().Replace("-", "")))
                    {
                        cLogWriter.Instance.WriteLog("waitBootProcess serial not the same - " + devInfo.SerialNumber + " - " + (cDataStore.Instance.DevInfo[eDevParamId.SerialNumber] == null ? "empty" : cDataStore.Instance.DevInfo[eDevParamId.SerialNumber]));

                        basicDriver.Close();
                    }
                    else
                    {
                        cLogWriter.Instance.WriteLog("waitBootProcess serial found - " + devInfo.SerialNumber + " - " + (cDataStore.Instance.DevInfo[eDevParamId.SerialNumber] == null ? "empty" : cDataStore.Instance.DevInfo[eDevParamId.SerialNumber]));

                        basicDriver.Close();

                        cSerialPort.Instance.PortInfo = pijPortInfo2;
                        cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Successful;
                        return true;
                    }
                }

                // The limit is checked after each full pass over the devices, and the loop sleeps
                // 200 ms between passes.
                if (dtStart.AddSeconds(60) < DateTime.Now)
                {
                    cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Cancel;
                    return false;
                }

                Thread.Sleep(200);
            }

            return false;
        }

        /// <summary>
        /// Opens the device through cSerialPort.ConnectDevice. loadAllInOne uses it before the SD
        /// writes when the serial phase has already run, and pairs it with closeFakeBootloader in a
        /// finally block.
        /// </summary>
        private bool connectFakeBootloader() {
            return cSerialPort.Instance.ConnectDevice();
        }

        /// <summary>
        /// Leaves the mode opened by connectFakeBootloader. It sends AT^JBOOTQ on the connected
        /// interface, waits 3 s and closes the interface. An exception is swallowed, so a broken
        /// link shows up as a null response and records ERR_SD_003. With no connected interface it
        /// does nothing and returns true.
        /// </summary>
        private bool closeFakeBootloader() {
            if (cDataStore.Instance.DeviceInterface != null && cDataStore.Instance.DeviceInterface.Connected) {
                iATCommands atIf = cDataStore.Instance.DeviceInterface as iATCommands;
                cATResponse resp = null;
                try {
                    resp = atIf.SendATCommand("AT^JBOOTQ", eATResponse.OK, eATResponse.ERROR, 2000, 5);
                }
                catch {
                    //Communication is broken -> exit bootloader
                }
                if (resp == null) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_003);
                    return false;
                }
                System.Threading.Thread.Sleep(3000);
                cDataStore.Instance.DeviceInterface.Close();
            }
            return true;
        }

        /// <summary>
        /// Uses OBEX to check that a card is inserted and formatted, and formats it when it is not.
        /// Each failure sets OperationState to Error with an error text and returns false, after
        /// which loadAllInOne stops.
        /// </summary>
        private bool testSDCardFormated() {
            if (cDataStore.Instance.DeviceInterface == null || !cDataStore.Instance.DeviceInterface.Connected) {
                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_005);
                return false;
            }
            // FALSE hides Cancel during the check, and the empty file name switches the display to
            // the animation.
            this.changeActionLabel("FALSE\n" + cResourceReader.Instance.GetText("JT_UT_SDFORMATCheck"));
            this.changeFileLabel("");
            iObexClientInterface obexIf = cDataStore.Instance.DeviceInterface as iObexClientInterface;
            try {
                if (!obexIf.StartObex()) {
                    cLogWriter.Instance.WriteLog("Failed to test SD card: failed to start obex");
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_005);
                    return false;
                }
                try {
                    cVDataDiskState vdDisk = obexIf.ObexClient.GetDataDiskState();
                    if (!vdDisk.Inserted) {
                        cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                        cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("JT_UT_ERROR_NOSDCARD");
                        return false;
                    }
                    // The listener for the ^JFORMATDONE response is registered and mreFormat is
                    // reset before any command is sent, so a completion that arrives quickly is
                    // still caught.
                    if (vdDisk.Formated != cVDataDiskState.eFormated.Successfull) {
                        this.changeActionLabel("FALSE\n" + cResourceReader.Instance.GetText("JT_UT_SDFORMATProgress"));
                        this.changeFileLabel("");
                        cLogWriter.Instance.WriteLog("SD card format start");
                        iATCommands atIf = cDataStore.Instance.DeviceInterface as iATCommands;
                        cATResponse atResp = null;
                        atIf.ATClient.RequestedResponses.Add("^JFORMATDONE");
                        SOLRITOR.Communication.ATCOMMANDS.dRequestedResponseReceivedEventHandler atFormatDoneHandler;
                        atIf.ATClient.OnRequestedResponseReceived += atFormatDoneHandler = new SOLRITOR.Communication.ATCOMMANDS.dRequestedResponseReceivedEventHandler(this.ATClient_OnRequestedResponseReceived);
                        this.mreFormat.Reset();
                        try {
                            // The first command must answer OK, otherwise ERR_SD_005 is recorded;
                            // only then is the format command sent.
                            atResp = atIf.SendATCommand("AT^JSIGNAL1", eATResponse.OK, eATResponse.ERROR, 1000, 3);
                            if (atResp == null || atResp.Result != eATResponse.OK) {
                                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                                cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_005);
                                return false;
                            }
                            atResp = atIf.SendATCommand("AT^JFORMAT", eATResponse.OK, eATResponse.ERROR, 1000, 1);
                        }
                        catch {
                            //zachytit a ignorovat tusim to kvuli Timeoutu
                        }
                        // atResp is null here when the first command threw or the format command
                        // returned null. If the format command throws, atResp still holds the
                        // first command's response and the code goes on to wait.
                        if (atResp == null) {
                            cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                            cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_007);
                            return false;
                        }
                        // Waits up to 60 s for ATClient_OnRequestedResponseReceived to set
                        // mreFormat; a timeout records ERR_SD_006.
                        if (!this.mreFormat.WaitOne(60000, false)) {
                            cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                            cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_006);
                            return false;
                        }
                        atIf.ATClient.OnRequestedResponseReceived -= atFormatDoneHandler;
                    }
                }
                finally {
                    // OBEX is stopped on every way out of the inner block, including the early
                    // returns.
                    obexIf.StopObex();
                }
            }
            catch (Exception exc) {
                cLogWriter.Instance.WriteLog("Failed to test SD card: " + exc.Message);
                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_005);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Manual-reset event set by the AT response handler when formatting completes;
        /// testSDCardFormated resets it before each format.
        /// </summary>
        private System.Threading.ManualResetEvent mreFormat = new ManualResetEvent(false);

        /// <summary>
        /// Ignores every requested response except ^JFORMATDONE.
        /// </summary>
        private void ATClient_OnRequestedResponseReceived(object sender, cRequestedResponseEventArgs e) {
            if (e.Id == "^JFORMATDONE") {
                this.mreFormat.Set();
            }
        }

        /// <summary>
        /// Writes one buffer at the given hidden-section address in its own OBEX session. It resets
        /// the progress counters to this buffer and optionally hooks OBEX progress. On failure it
        /// returns false without touching OperationState, so each caller records its own error
        /// code.
        /// </summary>
        private bool write2HiddenSectionOnSDCard(byte[] _data, uint _memPosition, bool _showProgress) {
            if (cDataStore.Instance.DeviceInterface == null || !cDataStore.Instance.DeviceInterface.Connected) {
                return false;
            }
            iObexClientInterface obexIf = cDataStore.Instance.DeviceInterface as iObexClientInterface;
            if (!obexIf.StartObex()) {
                cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: failed to start obex");
                return false;
            }
            this.currentlyLoadingMemoryPosition = 0;
            this.currentlyLoadingMemorySize = _data.Length;
            SOLRITOR.Communication.Interfaces.dCommunicationProgressEventHandler onPutProgressHandler = null;
            cDataStore.Instance.Percentage = 0;
            if (_showProgress) {
                obexIf.ObexClient.OnProgress += onPutProgressHandler = new SOLRITOR.Communication.Interfaces.dCommunicationProgressEventHandler(ObexClient_OnProgress);
            }
            try {
                try {
                    // Only the first 100 bytes, or fewer for short buffers, are decoded as UTF-8
                    // for the log, with newlines replaced by '?'.
                    int length = _data.Length > 100 ? 100 : _data.Length;
                    cLogWriter.Instance.WriteLog(string.Format("Address:{0} Length:{1} Data:{2}", _memPosition, _data.Length, System.Text.Encoding.UTF8.GetString(_data, 0, length).Replace('\n', '?').Replace('\n', '?')));
                    if (!obexIf.ObexClient.WriteSDHiddenSection(_data, _memPosition)) {
                        cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: send obex paket failed");
                        return false;
                    }
                    cLogWriter.Instance.WriteLog(string.Format("OK - Address:{0} Length:{1} Data:{2}", _memPosition, _data.Length, System.Text.Encoding.UTF8.GetString(_data, 0, length).Replace('\n', '?').Replace('\n', '?')));
                }
                catch (Exception exc) {
                    cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: " + exc.Message);
                    return false;
                }
            }
            finally {
                // StopObex runs whether the write succeeds, fails or throws.
                obexIf.StopObex();
            }
            if (_showProgress) {
                obexIf.ObexClient.OnProgress -= onPutProgressHandler;
            }
            return true;
        }

        /// <summary>
        /// Writes the data blocks of one memory one after another. Blocks of 256 and 128 bytes
        /// starting at 1000 are written at 1000 and 1256, each with progress shown.
        /// </summary>
        private bool write2HiddenSectionOnSDCard(cMemory _mem, uint _memPosition) {
            try {
                uint localMemPosition = _memPosition;
                // every datablock must be a separate file as IS reads only the first block
                foreach (cDataBlock dataBlock in _mem.DataBlocks) {
                    if (!this.write2HiddenSectionOnSDCard(dataBlock.EData, localMemPosition, true)) {
                        cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: false");
                        return false;
                    }
                    localMemPosition += (uint)dataBlock.EData.Length;
                }
            }
            catch (Exception exc) {
                cLogWriter.Instance.WriteLog("Failed to write SD card hidden section: " + exc.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the bytes OBEX reports and converts the total to a percentage of the current
        /// buffer. For example, 512 of 2048 bytes gives 25. The cast to byte drops the fraction.
        /// </summary>
        private void ObexClient_OnProgress(object sender, SOLRITOR.Communication.Interfaces.cCommunicationProgressEventArgs e) {
            this.currentlyLoadingMemoryPosition += e.Value;
            cDataStore.Instance.Percentage = (byte)((this.currentlyLoadingMemoryPosition / (double)this.currentlyLoadingMemorySize) * 100);
        }

        /// <summary>
        /// Puts the device into bootloader mode and records its port. For NenaCybeRaUSB it sends
        /// AT^JBOOT, waits for the device to drop off and return as a bootloader, reopens it and
        /// checks its serial number. For other protocols it only makes sure the port is open and,
        /// with _forceConnect, searches for the bootloader. Each failure sets OperationState to
        /// Error with an error text.
        /// </summary>
        private bool connectBootloader(bool _forceConnect)
        {
            if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.NenaCybeRaUSB)
            {
                this.changeActionLabel("TRUE\n" + cResourceReader.Instance.GetText("UT0708"));
                this.changeFileLabel("");

                // uzavřu seriáky i slevím, že to byl jeden USB port - bůh ví odkud to chodí duplexně asi od loarderu a shoduje se to s logikou
                if (cSerialPort.Instance.SerialPort != null && cSerialPort.Instance.SerialPort.IsOpen)
                    cSerialPort.Instance.ClosePort();
                if (cDataStore.Instance.DeviceInterface != null)
                    cDataStore.Instance.DeviceInterface.Close();

                // Reopens the application port that was closed just above.
                if (!cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false))
                {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0603");
                    return false;
                }

                if (!this.isBootloaderDriverInstalled(false))
                    this.changeActionLabel("TRUE\n" + cResourceReader.Instance.GetText("UT0708") + "\n"
                        + cResourceReader.Instance.GetText("UT0709") + "\n" + cResourceReader.Instance.GetText("UT0704"));

                // A temporary AT client on the raw serial port sends the command, and it is closed
                // in finally even if the send throws.
                cATClient atClient = new cATClient(cSerialPort.Instance.SerialPort, null);

                atClient.Enabled = eATClientState.ENABLED_FULL_CONTROL;
                try
                {
                    cLogWriter.Instance.WriteLog(">> AT^JBOOT");
                    atClient.SendATCommandRepeated("AT^JBOOT", eATClientAccessLevel.FULL_CONTROL, eATResponse.OK, eATResponse.ERROR,
                        5000, true, 3);
                }
                finally
                {
                    atClient.Close();
                }

                cSerialPort.Instance.ClosePort();

                // The old device path is kept so the change after the restart can be detected.
                string lastDevicePath = cSerialPort.Instance.PortInfo.DevicePath;

                //Whait until port is closed
                iSolriTorPortInfo selectedDevicePath;

                selectedDevicePath = cSerialPort.Instance.PortInfo;

                // First loop, polling every 10 ms: wait until the old port no longer exists, its
                // path has changed, or a bootloader is already listed. Either finnished or a
                // Cancel state ends the method with false.
                while (true)
                {
                    //Wait until the port is disconnected
                    if (this.finnished) return false;
                    if (cSerialPort.Instance.OperationState == eProcessingStatus.Cancel) return false;
                    // zase radsi zde, muze se totiz stat, ze pri rychlosti reagovani OS se timeout objevi znova nez se najde
                    // jak device zmizi a znova se objevi... v tom pripade by se to zaseklo zde.
                    if (!selectedDevicePath.Exist || selectedDevicePath.DevicePath != lastDevicePath || cDeviceEnum.GET_CONNECTED_BOOTLOADER_UT() != null)
                        break;
                    Thread.Sleep(10);
                }

                // Second loop, polling every 100 ms: wait until a bootloader is enumerated and
                // take its port info. finnished or Cancel also stops it.
                while (true)
                {
                    //After reconnecting the device, actualize its port
                    if (this.finnished) return false;
                    if (cSerialPort.Instance.OperationState == eProcessingStatus.Cancel) return false;
                    selectedDevicePath = cDeviceEnum.GET_CONNECTED_BOOTLOADER_UT();
                    if (selectedDevicePath != null)
                        break;
                    Thread.Sleep(100);
                }

                cSerialPort.Instance.PortInfo = selectedDevicePath;


                if (!cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false))
                {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cLogWriter.Instance.WriteLog("Failed to open communication port in bootloader mode.");

                    cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0710");
                    return false;
                }

                // SearchDevice(16) must report Successful; on failure the port is closed and
                // UT0711 is recorded.
                eProcessingStatus status = cSerialPort.Instance.SearchDevice(16);
                if (status != eProcessingStatus.Successful)
                {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cLogWriter.Instance.WriteLog("Failed connecting bootloader.");

                    cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0711");
                    cSerialPort.Instance.ClosePort();
                    return false;
                }

                // Serial check outcomes: a readable serial that matches the stored one returns
                // true, and an unreadable serial returns true only below Protocol7. Every other
                // case ends in the UT0718 error, including a readable serial with no stored serial
                // and a mismatch on an older protocol.
                string bootloaderSerialNumber;
                if (cSerialPort.Instance.GetSerial(out bootloaderSerialNumber))
                {
                    if (cDataStore.Instance.DevInfo[eDevParamId.SerialNumber] != null && cSerialPort.Instance.CompareSerialNumbers(bootloaderSerialNumber, cDataStore.Instance.DevInfo[eDevParamId.SerialNumber].ToString().Replace("-", "")))
                    {
                        //All ok - this bootloader is already opened.
                        return true;
                    }
                    else if (cDataStore.Instance.BootloaderProtocol >= eBootloaderProtocol.Protocol7)
                    {
                        cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                        cLogWriter.Instance.WriteLog("Serial number error.");

                        cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0718");
                        cSerialPort.Instance.ClosePort();

                        return false;
                    }
                }
                else if (cDataStore.Instance.BootloaderProtocol < eBootloaderProtocol.Protocol7)
                {
                    //Old protocol does not return serial numbers . Skip this check.
                    return true;
                }

                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cLogWriter.Instance.WriteLog("Serial number error.");

                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0718");
                cSerialPort.Instance.ClosePort();

                return false;
            }
            else
            {
                // For other protocols the current port is reused, and it is opened only if it is
                // closed.
                if (cSerialPort.Instance.SerialPort == null || !cSerialPort.Instance.SerialPort.IsOpen)
                {
                    if (!cSerialPort.Instance.ConnectPort(cSerialPort.Instance.PortInfo, false))
                    {
                        cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                        cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0603");
                        return false;
                    }
                }

                if (_forceConnect)
                {
                    this.changeActionLabel("TRUE\n" + cResourceReader.Instance.GetText("UT0712"));
                    this.changeFileLabel("");

                    // When SynPacket is present it fills BootloaderProtocol before the status is
                    // checked, so the protocol is updated even when the search fails.
                    eProcessingStatus status = cSerialPort.Instance.SearchDevice(16);

                    // load asi synpacket (pro starsi bootloadery tam nebude, takze se obejdu bez chyby)
                    if (cDataStore.Instance.SynPacket != null)
                    {
                        cDataStore.Instance.FillBootloaderProtocol(cDataStore.Instance.SynPacket.GetIdentificators());
                    }

                    if (status != eProcessingStatus.Successful)
                    {
                        cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                        cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0711");
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Sends the first selected BOOTLOADER package over serial, waits for the device to restart
        /// and reconnects to the new bootloader. If no bootloader package is selected it returns
        /// true and does nothing.
        /// </summary>
        private bool loadBootloader()
        {

            if (cDataStore.Instance.SelectedPackages[ePackageType.BOOTLOADER].Count > 0)
            {
                cPackageFile package2Load = cDataStore.Instance.SelectedPackages[ePackageType.BOOTLOADER][0];


                // The state is reset so the outcome of LoadFirmware can be read from it right
                // afterwards.
                cSerialPort.Instance.OperationState = eProcessingStatus.NA;
                this.changeActionLabel("FALSE\n" + cResourceReader.Instance.GetText("UT0705"));
                this.changeFileLabel(package2Load.Text);

                // A non-null Package2Load makes the timer show cSerialPort.Progress while the
                // package is being sent.
                cDataStore.Instance.Package2Load = package2Load;
                cDataStore.Instance.Package2LoadIndetificators = cDataStore.Instance.HwIdentificators; // the bootloader has the same identificators as the device


                cSerialPort.Instance.LoadFirmware();

                // Any outcome other than Successful is recorded as Error with UT0706.
                if (cSerialPort.Instance.OperationState != eProcessingStatus.Successful)
                {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0706");
                    return false;
                }

                // true makes waitBootProcess add the driver note when the bootloader driver is
                // missing.
                if (!this.waitBootProcess(true))
                {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0707");
                    return false;
                }

                // _forceConnect true makes connectBootloader search for the bootloader on non-USB
                // ports too.
                return this.connectBootloader(true);
            }

            return true;
        }

        /// <summary>
        /// Marks a voice-menu slot as deleted by writing, at _memPos, a short zero-terminated
        /// identificator that holds the same XXX marker used for deleted entries and the slot
        /// length. It then moves _memPos past the whole slot by _memLen, not by the bytes written,
        /// so deleting a 300000-byte slot at 1000 leaves _memPos at 301000.
        /// </summary>
        private bool sdCardDeleteVoiceMenu(ref uint _memPos, uint _memLen)
        {
            string memoryIdentificator = String.Format("3.XXX,0.0,{0},0", _memLen);

            // The UTF-8 bytes are copied into an array one byte longer, and that extra last byte
            // is the zero terminator.
            byte[] dataArr = System.Text.Encoding.UTF8.GetBytes(memoryIdentificator.ToCharArray());
            byte[] dataArr1 = new byte[dataArr.Length + 1];

            Array.Copy(dataArr, dataArr1, dataArr.Length);
            dataArr1[dataArr1.Length - 1] = 0;

            if (!write2HiddenSectionOnSDCard(dataArr1 , _memPos, false))
            {
                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_010);
                return false;
            }

            _memPos += _memLen;

            return true;
        }

        /// <summary>
        /// Builds a header from the identificators' memory identificator for a given update
        /// counter; the overload below passes the empty flag instead.
        /// </summary>
        private byte[] createSDCardPackageHeader(int updateCounter, ePackageType _packageType, cIdentificators _idents) {
            string memoryIdentificator = _idents.GetMemoryIdentificator(_packageType, updateCounter);
            return this.createSDCardPackageHeader(memoryIdentificator);
        }


        private byte[] createSDCardPackageHeader(bool empty, ePackageType _packageType, cIdentificators _idents) {
            string memoryIdentificator = _idents.GetMemoryIdentificator(_packageType, empty);
            return this.createSDCardPackageHeader(memoryIdentificator);

        }

        /// <summary>
        /// Turns an identificator string into a fixed 512-byte header: the UTF-8 text padded with
        /// spaces, with byte 511 forced to zero. A 20-byte text fills bytes 0-19 and spaces fill
        /// 20-510. Text longer than 511 bytes is cut, and its byte at 511 is replaced by the zero.
        /// </summary>
        private byte[] createSDCardPackageHeader(string _memoryIdentificator) {
            byte[] headerArr = new byte[512];

            int headerArrLen = 0;
            string memoryIdentificator = _memoryIdentificator;
            byte[] dataArr = System.Text.Encoding.UTF8.GetBytes(memoryIdentificator.ToCharArray());

            headerArrLen = dataArr.Length;

            if (headerArrLen > 512)
                headerArrLen = 512;

            //Page header and backup header - copy identificator
            Array.Copy(dataArr, 0, headerArr, 0, headerArrLen);

            //Page header and backup header  - fill with character SPACE (0x20)
            for (int i = headerArrLen; i < 512; i++)
                headerArr[i] = 0x20;

            headerArr[511] = 0;

            return headerArr;
        }



        /// <summary>
        /// The overloads differ only in where the identificator comes from: the hardware
        /// identificators for a type (with the empty flag or an update counter), a package's own
        /// identificators, or a literal string. All of them end in the byte[] overload.
        /// </summary>
        private bool writeSDCardPackageHeader(PO.ePackageType _packageType, bool _clearUpdateCounter, ref uint _memPos) {
            byte[] headerArr = this.createSDCardPackageHeader(_clearUpdateCounter, _packageType, cDataStore.Instance.HwIdentificators);
            return this.writeSDCardPackageHeader(headerArr, ref _memPos);
        }

        private bool writeSDCardPackageHeader(PO.ePackageType _packageType, int _updateCounter, ref uint _memPos) {
            byte[] headerArr = this.createSDCardPackageHeader(_updateCounter, _packageType, cDataStore.Instance.HwIdentificators);
            return this.writeSDCardPackageHeader(headerArr, ref _memPos);
        }

        private bool writeSDCardPackageHeader(cPackageFile _package, bool _clearUpdateCounter, ref uint _memPos) {
            byte[] headerArr = this.createSDCardPackageHeader(_clearUpdateCounter, _package.Type, _package.Identificators);
            return this.writeSDCardPackageHeader(headerArr, ref _memPos);
        }
        private bool writeSDCardPackageHeader(string _memoryIdentificator , ref uint _memPos) {
            byte[] headerArr = this.createSDCardPackageHeader(_memoryIdentificator);
            return this.writeSDCardPackageHeader(headerArr, ref _memPos);
        }

        /// <summary>
        /// Writes the header at _memPos and advances it by the header length, which is 512 for
        /// every header built by createSDCardPackageHeader; a failure records ERR_SD_012.
        /// </summary>
        private bool writeSDCardPackageHeader(byte[] _memIdentificatorBytes, ref uint _memPos) {
            if (!this.write2HiddenSectionOnSDCard(_memIdentificatorBytes, _memPos, false)) {
                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_012);
                return false;
            }
            _memPos += (uint)_memIdentificatorBytes.Length;
            return true;
        }


        /// <summary>
        /// Fills one fixed-size firmware or bootloader slot. It writes a header with the empty
        /// flag, then a length-prefixed buffer of data packets and a fin packet, then four zero
        /// bytes, and finally rewrites the header with update counter 1. With a slot at 1000:
        /// header 1000-1511, buffer from 1512, zeros right after it, header rewritten at 1000, and
        /// _memPos returned as 1000 + _memSize.
        /// </summary>
        private bool loadFWOrBoot2SDCard(int _memSize, ref uint _memPos, cPackageFile packageFile) // uint for memory position!!!
        {
            uint memPos = _memPos;
            // Until the final rewrite, the slot carries the header built with the empty flag.
            if (!this.writeSDCardPackageHeader(packageFile.Type, true, ref _memPos)) {
                return false;
            }
            // A package with no memories only claims the slot: progress is set to 100 and the
            // position moves past the slot, leaving the empty header in place.
            if (packageFile.MemoryArray.Count == 0) {
                cDataStore.Instance.Percentage = 100;
                _memPos = memPos + (uint)_memSize;
                return true;
            }

            cComPacket memPacket;
            int dataBlockIndex = 0;
            // All packets are collected in memory and written as one buffer, so a single OBEX
            // write carries the whole image.
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                // The first 4 bytes are the length of the rest of the packet
                // it will be filled up later
                ms.Write(new byte[4], 0, 4);
                
                foreach (cMemory mem in packageFile.MemoryArray) {
                    cDataStore.Instance.Percentage = 0;
                    dataBlockIndex = 0;
                    while (dataBlockIndex < mem.DataBlocks.Count) {

                        cDataBlock dataBlock = mem.DataBlocks[dataBlockIndex];
                        // Data packets are built with Protocol5; the fin packet below uses
                        // cDataStore.BootloaderProtocol.
                        memPacket = cComPacket.CreateDataPacket(dataBlock, eBootloaderProtocol.Protocol5);
                        dataBlockIndex++;
                        ms.Write(memPacket.Packet1, 0, memPacket.Packet1.Length);
                    }
                }
                
                memPacket = cComPacket.CreateFinPacket(cDataStore.Instance.HwIdentificators, packageFile != null ? packageFile.Identificators : null, cDataStore.Instance.BootloaderProtocol, true);
                ms.Write(memPacket.Packet1, 0, memPacket.Packet1.Length);

                byte[] ret = ms.ToArray();
                // The first four bytes receive the length without the prefix, in BitConverter's
                // machine byte order. A 1004-byte buffer gets the value 1000.
                byte[] length = BitConverter.GetBytes(ret.Length - 4);
                length.CopyTo(ret, 0);
                
                if (!this.write2HiddenSectionOnSDCard(ret, _memPos, true)) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_013);
                    return false;
                }
                _memPos += (uint)ret.Length;
            }
            // Four zero bytes are written right after the buffer.
            byte[] memData = new byte[4];
            if (!this.write2HiddenSectionOnSDCard(memData, _memPos, false)) {
                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_011);
                return false;
            }

            // Goes back to the slot start to overwrite the header with update counter 1 now that
            // the data is in place. The caller's position then jumps to the slot end however much
            // data was written, so a 65536-byte slot at 1000 ends at 66536.
            _memPos = memPos;
            // write header with incremented upper counter
            if (!this.writeSDCardPackageHeader(packageFile.Type, 1, ref _memPos)) {
                return false;
            }
            
            _memPos = memPos + (uint)_memSize;

            return true;
        }

        /// <summary>
        /// Handles the firmware slot, whose size comes from the level-2 identificators. A negative
        /// size means there is no slot, so nothing is written and _memPos stays put. With no
        /// firmware selected, or with _useSDCard2Load false, only an empty header is written and
        /// the position skips the slot.
        /// </summary>
        private bool loadFirmware2SDCard(ref uint _memPos, bool _useSDCard2Load) {
            int _memSize;
            uint origMemoryPosition = _memPos;

            if ((_memSize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.FIRMWARE)) < 0)
                return true; // no FW for this device
            
            if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count == 0 || !_useSDCard2Load) {
                if (!this.writeSDCardPackageHeader(ePackageType.FIRMWARE, true, ref _memPos))
                    return false;
                _memPos = origMemoryPosition + (uint)_memSize;
                return true;
            }

            cPackageFile package = cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0];
            this.changeActionLabel("FALSE\n" + cResourceReader.Instance.GetText("JT_UT_LOADINGSDPackage") + "\n" + ePackageType.FIRMWARE);
            this.changeFileLabel(package.Text);
            return this.loadFWOrBoot2SDCard(_memSize, ref _memPos, package);
        }

        /// <summary>
        /// Same slot rule for the GSM module firmware, without the _useSDCard2Load switch, and the
        /// data goes through loadSDCardPackage. That call takes the position by value, so this
        /// method moves _memPos to the slot end itself, whether the load succeeded or not.
        /// </summary>
        private bool loadGSMModuleFirmware2SDCard(ref uint _memPos) {
            int _memSize;
            uint origMemoryPosition = _memPos;

            if ((_memSize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.GSMMODULEFW)) < 0)
                return true; // no gsm FW for this device

            if (cDataStore.Instance.SelectedPackages[ePackageType.GSMMODULEFW].Count == 0) {
                if (!this.writeSDCardPackageHeader(ePackageType.GSMMODULEFW, true, ref _memPos))
                    return false;
                _memPos = origMemoryPosition + (uint)_memSize;
                return true;
            }

            bool result = this.loadSDCardPackage(ePackageType.GSMMODULEFW, true, _memPos);
            origMemoryPosition += (uint)_memSize;
            _memPos = origMemoryPosition;
            return result;
        }

        /// <summary>
        /// Same slot rule as loadFirmware2SDCard, applied to the bootloader slot.
        /// </summary>
        private bool loadBootloader2SDCard(ref uint _memPos, bool _useSDCard2Load) {
            int _memSize;
            uint origMemoryPosition = _memPos;

            if ((_memSize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.BOOTLOADER)) < 0)
                return true; // no BOOT for this device

            if (cDataStore.Instance.SelectedPackages[ePackageType.BOOTLOADER].Count == 0 || !_useSDCard2Load) {
                if (!this.writeSDCardPackageHeader(ePackageType.BOOTLOADER, true, ref _memPos))
                    return false;

                _memPos = origMemoryPosition + (uint)_memSize;
                return true;
            }
            cPackageFile package = cDataStore.Instance.SelectedPackages[ePackageType.BOOTLOADER][0];
            this.changeActionLabel("FALSE\n" + cResourceReader.Instance.GetText("JT_UT_LOADINGSDPackage") + "\n" + ePackageType.BOOTLOADER);
            this.changeFileLabel(package.Text);
            return this.loadFWOrBoot2SDCard(_memSize, ref _memPos, package);
        }

        /// <summary>
        /// Writes one configuration or voice-menu package into its slot. It writes a header with
        /// the empty flag, then each memory, checked against the level-2 slot size, then four zero
        /// bytes. Only then does it rewrite the header with the flag cleared. _memPos ends at the
        /// start plus the size taken from the package's own identificators.
        /// </summary>
        private bool loadSDCardPackage(PO.cPackageFile _pf, ref uint _memPos) {
            uint origMemoryPosition = _memPos;

            int _memSize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(_pf.Type);
            cPackageFile package = _pf;
            string title = "";

            // The title appears only in the action label; any other type leaves it empty.
            switch (_pf.Type) {
                case ePackageType.Config:
                    title = cResourceReader.Instance.GetText("UT0406");
                    break;
                case ePackageType.IsFwConfig:
                    title = cResourceReader.Instance.GetText("JT_UT_GSMCFG");
                    break;
                case ePackageType.VOICEMENU:
                    title = cResourceReader.Instance.GetText("JT_UT_AudioMenu");
                    break;
            }

            this.changeActionLabel("FALSE\n" + cResourceReader.Instance.GetText("JT_UT_LOADINGSDPackage") + "\n" + title);
            this.changeFileLabel(package.Text);



            // If anything below fails, the card keeps the header written with the empty flag.
            if (!this.writeSDCardPackageHeader(_pf, true, ref _memPos))
                return false;

            
            // sum tracks the bytes already written, so each memory is checked against the space
            // left. In a 4096-byte slot, memories of 1000 and 3500 bytes fail on the second one,
            // with only 3096 bytes left, giving ERR_SD_001.
            int sum = 0;
            foreach (cMemory mem in package.MemoryArray) {
                if (_memSize - sum < mem.Size) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_001);
                    return false;
                } else if (!this.write2HiddenSectionOnSDCard(mem, _memPos)) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_004);
                    return false;
                }
                sum += mem.Size;
                _memPos += (uint)mem.Size;
            }

            // The final position uses the package's own identificator size, which must not be
            // negative (ERR_SD_008).
            int identificatorMemSize = package.Identificators.GetMemorySize(package.Type);
            if (identificatorMemSize < 0) {
                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_008);
                return false;
            }

            // Four zero bytes end the data.
            byte[] memData = new byte[4];
            if (!this.write2HiddenSectionOnSDCard(memData, _memPos, false)) {
                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_011);
                return false;
            }
            _memPos = origMemoryPosition;
            if (!this.writeSDCardPackageHeader(_pf, false, ref _memPos))
                return false;

            // For a package at 5000 whose identificators give 8192, the caller's position becomes
            // 13192.
            _memPos = origMemoryPosition + (uint)identificatorMemSize;
            return true;
        }

        /// <summary>
        /// Loads the selected packages of one type starting at _memPos, only the first one when
        /// _onlyOne is set. _memPos is passed by value, so callers advance their own position by
        /// the slot size afterwards.
        /// </summary>
        private bool loadSDCardPackage(PO.ePackageType _packageType, bool _onlyOne, uint _memPos) {
            int count;

            // With nothing selected, the slot is left untouched unless the hardware update counter
            // for the type is 0; in that case an empty header is written.
            if (cDataStore.Instance.SelectedPackages[_packageType].Count == 0) {
                int updateCounter = cDataStore.Instance.HwIdentificators.GetUpdateCounter(_packageType);
                if (updateCounter == 0) { // !!! bootloader verion < 3.0.0 does always empty update - we must tell it version 3.xxx already in SD card header
                    if (!this.writeSDCardPackageHeader(_packageType, true, ref _memPos)) {
                        return false;
                    }

                }
                return true;
            }

            if (cDataStore.Instance.SelectedPackages[_packageType].Count > 0) {


                if (_onlyOne) {
                    count = 1;
                } else {
                    count = cDataStore.Instance.SelectedPackages[_packageType].Count;
                }

                uint origMemoryPosition = _memPos;
                // Packages are written back to back. The local position is advanced by
                // loadSDCardPackage, and the first failure stops the loop.
                for (int i = 0; i < count; i++) {
                    PO.cPackageFile package = cDataStore.Instance.SelectedPackages[_packageType][i];
                    if (!this.loadSDCardPackage(package, ref origMemoryPosition)) {
                        // error when loading package file to SD card ...
                        return false;
                    }
                }
            }
            return true;
        }

        /* rather complex logic... Packages in extra SD card storage are replaced n, inserted and deleted, to fill in selected packages for 
         * loading. 
         * version of audiomenu is in its structure. But memory total size is stored in the obex package identificator.
         * it means that we have to load all audio package to SD card and then we learn their total size
        */
        private bool loadVoiceMenuPackages(ref uint _sdMemoryPosition) {
            // origMemoryPosition is the moving write position inside the voice-menu area. Each
            // pass below restarts it at _sdMemoryPosition, and the area's total size comes from
            // the level-2 identificators.
            uint origMemoryPosition = _sdMemoryPosition;
            int externalMemSize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.VOICEMENU);

            // The production build writes the selected packages in order from the area start and
            // does not reconcile them with the languages already on the card.
            if (cDataStore.PRODUCTION_VERSION) {
                if (cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].Count > 0) {
                    // firmware is programmed, load them and update total memory size, we are not interested in finding the right place in audio archive
                    // it is not possible in a prduction environment

                    foreach (PO.cPackageFile package in cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU]) {
                        // A package is rejected when the bytes used so far plus its size exceed
                        // externalMemSize.
                        if (externalMemSize < (long)(origMemoryPosition - _sdMemoryPosition) + (package.Identificators.GetMemorySize(ePackageType.VOICEMENU))) {
                            // too much audio data (really extremely unlikely)
                            return false;
                        }
                        if (!loadSDCardPackage(package, ref origMemoryPosition)) {
                            // error when loading package files to SD card ...
                            return false;
                        }
                    }
                } else {
                    // it seems that firmware is not programmed already, so we need to calculate total memory length
                    if (cDataStore.Instance.AudioMenuList != null) {
                        // With nothing selected, only the sizes of the existing menus are summed,
                        // so the filler header at the end covers just the unused rest.
                        foreach (cAudioMenu lan in cDataStore.Instance.AudioMenuList) {
                            origMemoryPosition += lan.MemSize;
                        }
                    }
                }
            } else {
                //Calculates total filesize of all selected AudioMenu files - not used by Production
                if (cDataStore.Instance.AudioMenuList != null) {
                    // Pass one: each existing menu gets a temporary package with its ISO and
                    // version. A menu whose major version fails the level-2 check is marked XXX
                    // and its slot is overwritten with a delete header at its own position.
                    foreach (cAudioMenu lan in cDataStore.Instance.AudioMenuList) {
                        cPackageFile pf = new cPackageFile();
                        pf.Text = lan.Version;
                    
                        pf.Identificators.Add(new cIdentNew(eIdentId.LanguageId, lan.ISO, "","", eIdentStatus.Allowed));
                        pf.Identificators.Add(new cIdentNew(eIdentId.FullPackageId, String.Format("3.{0},{1},0,0", lan.ISO, lan.Version), "", "", eIdentStatus.Allowed));
                    
                        if (!cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(pf.Identificators, ePackageType.VOICEMENU)) {
                            //Change the existing language to change the version to install. All larger versions will be deleted
                            lan.ISO = "XXX";
                            if (!sdCardDeleteVoiceMenu(ref origMemoryPosition, lan.MemSize)) {
                                return false;
                            }
                        } else {
                            origMemoryPosition += lan.MemSize;
                        }
                    }

                    // Pass two drops duplicate languages and restarts the position at the area
                    // start.
                    origMemoryPosition = _sdMemoryPosition;
                    
                    //Check whether installation contains language more than once - Delete obsolete files
                    for (int i = 0; i < cDataStore.Instance.AudioMenuList.Count; i++) {
                        cAudioMenu activeLan = cDataStore.Instance.AudioMenuList[i];

                        // Example: entries EN (counter 1, 100 bytes), DE (200 bytes) and EN
                        // (counter 3, 100 bytes) from 0. With the first EN active, the scan meets
                        // the second EN at 300, and since 1 < 3 the active EN at 0 is deleted.
                        if (activeLan.ISO != "XXX") {
                            // ppObject.UpdateCounter will always be 0 => doesn't matter which file I delete here
                            uint iteratedLanguageMemPosition = _sdMemoryPosition;
                        
                            // Counts matches of the active ISO, including the active entry itself,
                            // so a delete happens from the second match on.
                            int testedFileISOCount = 0;

                            foreach (cAudioMenu iteratedLan in cDataStore.Instance.AudioMenuList) {
                                if (iteratedLan.ISO == activeLan.ISO) {
                                    testedFileISOCount++;
                                    if (testedFileISOCount > 1) {
                                        uint deleteMemPos;
                                        cAudioMenu toDelete;
                                    
                                        //There can be a potential problem with version - what happens when someone uploads
                                        //version 3 AudioMenu and then load the old one for instance. zo check versions here too
                                        if (activeLan.UpdateCounter < iteratedLan.UpdateCounter) {
                                            // The entry with the lower UpdateCounter is deleted,
                                            // each at its own position: the active one at
                                            // origMemoryPosition, or the iterated one at
                                            // iteratedLanguageMemPosition.
                                            toDelete = activeLan;
                                            deleteMemPos = origMemoryPosition;
                                        } else {
                                            toDelete = iteratedLan;
                                            deleteMemPos = iteratedLanguageMemPosition;
                                        }
                                        // Marked entries count as free slots in pass four.
                                        toDelete.ISO = "XXX";
                                        if (!sdCardDeleteVoiceMenu(ref deleteMemPos, toDelete.MemSize)) {
                                            return false;
                                        }
                                    }
                                
                                    // Once the active entry itself is deleted there is nothing
                                    // left to compare against, so the scan stops.
                                    if (activeLan.ISO == "XXX")
                                        break;
                                }
                                iteratedLanguageMemPosition += iteratedLan.MemSize;
                            }
                        }
                        origMemoryPosition += activeLan.MemSize;
                    }

                    // Pass three overwrites each existing language in place with the last selected
                    // package of the same ISO; slots without a match are skipped.
                    origMemoryPosition = _sdMemoryPosition;

                    // find out if already installed files can be replaces or the data of new file must be inserted or replaced by deleted
                    // data of another language files
                    foreach (cAudioMenu lan in cDataStore.Instance.AudioMenuList) {

                        // loop backwards to find the last instance of a file, cDataStore.Instance.Package is LiFo queue
                        bool found = false;
                        for (int i = cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].Count - 1; i >= 0; i--) {
                            PO.cPackageFile pp = cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU][i];

                            // The package's ISO comes from its LanguageId identificator, or is
                            // empty when that identificator is missing.
                            string ppiso = (pp.Identificators[eIdentId.LanguageId] != null) ? ((cIdent)pp.Identificators[eIdentId.LanguageId]).Value : "";
                            int ppMemSize = pp.Identificators.GetMemorySize(pp.Type);

                            //Search for an existing language matches
                            if (lan.ISO == ppiso) {

                                //Found overwritable language
                                if (!this.loadSDCardPackage(pp, ref origMemoryPosition))
                                    return false;

                                // Removing the written package keeps the later passes from writing
                                // it again.
                                cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].RemoveAt(i);

                                found = true;
                                break;
                            }
                        }
                        // An unmatched entry keeps its data, and the position moves past its slot.
                        if (!found) {
                            origMemoryPosition += lan.MemSize;
                        }
                    }


                    // Pass four tries to refill deleted slots with the remaining selected
                    // packages, always taking the first one in the list.
                    origMemoryPosition = _sdMemoryPosition;
                
                    //Try to replace deleted language with new language  
                    foreach (cAudioMenu lan in cDataStore.Instance.AudioMenuList) {
                    
                        //Deleted language found
                        if (lan.ISO == "XXX") {
                        
                            //If there is nor enough languages to force - sorry folks no languagess 2 install :-/
                            if (cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].Count == 0) {
                                // With no packages left, deleted slots are just skipped.
                                origMemoryPosition += lan.MemSize;
                                continue;
                            }

                            //Only languages with same size can be replaced, if not - sorry folks no languages here
                            int len = cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU][0].Identificators.GetMemorySize(ePackageType.VOICEMENU);
                        
                            // A deleted slot is reused only by a package of exactly the same size;
                            // the first size mismatch ends this pass.
                            if (lan.MemSize != len) {
                                break;
                            }

                            if (!this.loadSDCardPackage(cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU][0], ref origMemoryPosition))
                                return false;

                            cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].RemoveAt(0);

                        } else {
                            origMemoryPosition += lan.MemSize;
                        }
                    }
                }

                // Still is not all pris loaded, load all REMAINING new languages
                //When replacing LansToDelete and there is enough new files to fill the gap
                foreach (cPackageFile package in cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU]) {
                    // Remaining packages are appended from the current position, each checked
                    // against the space left in the area.
                    if (externalMemSize < (long)(origMemoryPosition - _sdMemoryPosition) + (package.Identificators.GetMemorySize(ePackageType.VOICEMENU))) {
                        // too much audio data (really extremely unlikely)
                        return false;
                    }
                    if (!this.loadSDCardPackage(package, ref origMemoryPosition)) {
                        // error when loading package files to SD card ...
                        return false;
                    }
                }
            }
           
            
            // Unused space is covered by one filler header. With an area of 10000 bytes and 7000
            // used, the header at 7000 declares 3000 bytes.
            if ((long)(origMemoryPosition - _sdMemoryPosition) < externalMemSize) {
                int memorySize =  externalMemSize - (int)(origMemoryPosition - _sdMemoryPosition);

                string memoryIdentificator = String.Format("3.XXX,1.0,{0},0", memorySize);
                if (!this.writeSDCardPackageHeader(memoryIdentificator, ref origMemoryPosition)) {
                    return false;
                }
            
            }

            // On success the caller's position moves by the full area size, however much of it was
            // written.
            _sdMemoryPosition += (uint)externalMemSize;
            return true;
        }
        
        /// <summary>
        /// Sends the first selected FIRMWARE package through the serial bootloader. With none
        /// selected it only finishes the bootloader, so the device keeps its current firmware. A
        /// result other than Successful records Error with UT0714.
        /// </summary>
        private bool loadFirmware() {

            if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count > 0) {
                PO.cPackageFile package16k = cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0];
                this.changeActionLabel("FALSE\n" + cResourceReader.Instance.GetText("UT0713"));
                this.changeFileLabel(package16k.Text);
                cDataStore.Instance.Package2Load = package16k;
                cDataStore.Instance.Package2LoadIndetificators = cDataStore.Instance.IdentificatorsLevel1; // during firmware update we can't yet use level2 identificators!!!

                // The production build passes FProductionMain.WRITE_DEVICE_IDENTS as an extra
                // argument to LoadFirmware.
                if (cDataStore.PRODUCTION_VERSION) {
                    cSerialPort.Instance.LoadFirmware(true, FProductionMain.WRITE_DEVICE_IDENTS);
                } else {
                    cSerialPort.Instance.LoadFirmware(true);
                }
                if (cSerialPort.Instance.OperationState != eProcessingStatus.Successful) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0714");
                    return false;
                }
            } else {
                cSerialPort.Instance.SendFinPacket(false); // finish bootloader with the original firmware loaded
                Thread.Sleep(1000);
            }
            return true;
        }

        /// <summary>
        /// Quiet form of the card check, used only to choose the update path. A missing interface,
        /// an OBEX failure, an exception, a missing card or an unformatted card all give false, and
        /// no error state is set.
        /// </summary>
        private bool isSDCardFormated() {
            if (cDataStore.Instance.DeviceInterface == null || !cDataStore.Instance.DeviceInterface.Connected) {
                return false;
            }
            iObexClientInterface obexIf = cDataStore.Instance.DeviceInterface as iObexClientInterface;
            try {
                if (!obexIf.StartObex()) {
                    return false;
                }
                try {
                    cVDataDiskState vdDisk = obexIf.ObexClient.GetDataDiskState();
                    if (!vdDisk.Inserted) {
                        return false;
                    }
                    return (vdDisk.Formated == cVDataDiskState.eFormated.Successfull);
                }
                catch {
                    return false;
                }
            }
            catch {
                return false;
            }
        }
        
        /// <summary>
        /// Writes the selected LANGUAGE packages into the language area reported by the level-2
        /// identificators, steering each write with offset packets. It closes the area with an end
        /// marker when room is left, then resets the offset to 0. Each failure records UT0716 with
        /// its own ERR_LANG code.
        /// </summary>
        private bool loadLanguages()
        {
            int start, len;

            // old bootloaders do not support languages ... they are already voiceMenu capable (do not have voiceMenu sounds built in the FW)
            // so skip the language loading in such cases  
            if (cDataStore.Instance.BootloaderProtocol < eBootloaderProtocol.Protocol6)  return true;

            // start and len come back as out values; len 0 means there is no language area and
            // nothing to do.
            cDataStore.Instance.IdentificatorsLevel2.GetExternalMemoryAddressAndSize(ePackageType.LANGUAGE, out start, out len);
            if (len == 0) {
                //No languages in the summary block - no programming for languages, this is possible
                return true;
            }
            // Example: start 4096 and len 2048 give end 6144.
            int end = start + len;

            this.changeActionLabel("FALSE\n" + cResourceReader.Instance.GetText("UT0715"));

            // An offset packet for the area start is sent once before the loop too (ERR_LANG_001).
            cComPacket pkLanUpsTitle = cComPacket.CreateOffsetPacket(start, cDataStore.Instance.BootloaderProtocol);

            if (!cSerialPort.Instance.SendOptionPacket(pkLanUpsTitle)) {
                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_001);
                return false;
            }

            foreach (cPackageFile lanPkg in cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE]) {
                this.changeFileLabel(lanPkg.Text);

                // Each language is preceded by an offset packet for its own start address.
                pkLanUpsTitle = cComPacket.CreateOffsetPacket(start, cDataStore.Instance.BootloaderProtocol);

                if (!cSerialPort.Instance.SendOptionPacket(pkLanUpsTitle)) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_002);
                    return false;
                }

                cDataStore.Instance.Package2Load = lanPkg;
                cDataStore.Instance.Package2LoadIndetificators = cDataStore.Instance.IdentificatorsLevel1;

                cSerialPort.Instance.LoadFirmware(false);
                if (cSerialPort.Instance.OperationState != eProcessingStatus.Successful) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_003);
                    return false;
                }

                // The next language starts right after this one's memories. With start 4096 and a
                // 1792-byte language, the next start is 5888.
                foreach (cMemory mem in lanPkg.MemoryArray) {
                    start += mem.Size;
                }
            }
                        

            // The end marker needs at least 4 bytes. With end 6144, start 5888 passes (6144 >=
            // 5892); start 6142 is skipped (6144 < 6146).
            if (end >= start + 4) {
                pkLanUpsTitle = cComPacket.CreateOffsetPacket(start, cDataStore.Instance.BootloaderProtocol);
                if (!cSerialPort.Instance.SendOptionPacket(pkLanUpsTitle)) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_004);
                    return false;
                }

                // The marker package is deserialized from the resource LANG_END.dat embedded in
                // this assembly.
                Assembly assembly = Assembly.GetAssembly(typeof(UpdateTool.Forms.FLoadingFirmware));
                Stream resource = assembly.GetManifestResourceStream("UpdateTool.Forms.Resources.LANG_END.dat");

                cPackageFile pkTitle = (cPackageFile)PO.cPackageSerializer.Deserialize(resource, typeof(cPackageFile));
                cDataStore.Instance.Package2Load = pkTitle;

                cSerialPort.Instance.LoadFirmware(false);

                cDataStore.Instance.Package2LoadIndetificators = cDataStore.Instance.IdentificatorsLevel1;

                if (cSerialPort.Instance.OperationState != eProcessingStatus.Successful) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_005);
                    return false;
                }
            }

            // The offset is reset to 0 so later loads start at the default address.
            pkLanUpsTitle = cComPacket.CreateOffsetPacket(0, cDataStore.Instance.BootloaderProtocol);

            if (!cSerialPort.Instance.SendOptionPacket(pkLanUpsTitle)) {
                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_006);
                return false;
            }

            // With no firmware selected, this method also sends the fin packet with true and marks
            // the operation Successful.
            if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count == 0) {
                if (!cSerialPort.Instance.SendFinPacket(true)) {
                    cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                    cDataStore.Instance.ErrorMessage = String.Format(cResourceReader.Instance.GetText("UT0716"), eErrorCodes.ERR_LANG_007);
                    return false;
                }

                cSerialPort.Instance.OperationState = eProcessingStatus.Successful;
            }

            return true;
        }
        
        /// <summary>
        /// Reads the bootloader driver service from the registry under HKLM. It returns true for
        /// NenaUSB ports unless _suppressProtocol is set. A missing key or Service value gives
        /// false, and otherwise the value must equal JUSB after trimming, in any case.
        /// </summary>
        private bool isBootloaderDriverInstalled(bool _suppressProtocol)
        {
            if (cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.NenaUSB && !_suppressProtocol)
                return true;

            try
            {
                RegistryKey subKey = Registry.LocalMachine.OpenSubKey
                    (@"SYSTEM\CurrentControlSet\Enum\USB\Vid_16d6&Pid_8004\Bootloader");

                if (subKey == null) return false;

                object result;
                if ((result = subKey.GetValue("Service")) == null) return false;

                return result.ToString().ToUpper().Trim() == "JUSB";
            }
            catch (SecurityException)
            {
                return true; // provide backward compatibility, because sometimes it is not possible
            }
        }

        /// <summary>
        /// Sends the device interface monitor's lines to the log, with a write limit of 4096. The
        /// handler kept in monitorWriteLineHandler lets deregisterDeviceInterfaceLog remove this
        /// same delegate.
        /// </summary>
        private void registerDeviceInterfaceLog() {
            if (cDataStore.Instance.DeviceInterface != null) {
                cDataStore.Instance.DeviceInterface.Monitor.WriteBytesLimit = 4096;
                cDataStore.Instance.DeviceInterface.Monitor.MonitorWriteLine += this.monitorWriteLineHandler = new SOLRITOR.Communication.dMonitorWriteLineEventHandler(this.Monitor_MonitorWriteLine);
            }
        }

        private void deregisterDeviceInterfaceLog() {
            if (cDataStore.Instance.DeviceInterface != null) {
                cDataStore.Instance.DeviceInterface.Monitor.MonitorWriteLine -= this.monitorWriteLineHandler;
            }
        }

        /// <summary>
        /// Data lines are logged as direction, error level, mode and text; other groups as error
        /// level and text, all tab-separated.
        /// </summary>
        private void Monitor_MonitorWriteLine(object sender, SOLRITOR.Communication.cMonitorWriteLineEventArgs e) {
            string logMessage;

            if (e.Group == SOLRITOR.Communication.eSyviRexMonitorGroup.Data) {
                logMessage = string.Format("{0}\t{1}\t{2}\t{3}", e.Direction.ToString(), e.ErrorLevel.ToString(), e.Mode.ToString(), e.Text);
            }
            else {
                logMessage = string.Format("{0}\t{1}", e.ErrorLevel.ToString(), e.Text);
            }

            cLogWriter.Instance.WriteLog(logMessage);
        }
        #endregion

        #region thread

        /// <summary>
        /// Worker body. It picks the identificators, decides whether the serial bootloader phase
        /// runs, then optionally writes the SD hidden section. Any step that fails returns early
        /// after setting its own error state, and finnished is set on every exit so the timer can
        /// close the form.
        /// </summary>
        private void loadAllInOne() {
            this.finnished = false;
            try {
                PO.cIdentificators pi;
                // The first selected firmware package's identificators win; otherwise the level-2
                // identificators are used.
                if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count > 0) {
                    pi = cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0].Identificators;
                } else {
                    pi = cDataStore.Instance.IdentificatorsLevel2;
                }
                bool skipBootloaderPhase;
                // With SWITCH_USD, the SD path replaces the serial phase only when an Md5FW
                // identificator exists, the port protocol is known and the card is already
                // formatted. Without SWITCH_USD the serial phase always runs.
                if (cSerialPort.Instance.SWITCH_USD) {
                    // InternalMemSize returns -1 if the package header is missing (fat level 2 identificators didn't come with a firmware package)
                    // we image that identificators must include languages if audiomenu is present and are both unknown otherwise
                    // also we image that md5 of FW must be present to be able using SD
                    if (pi[eIdentId.Md5FW] == null
                            || cSerialPort.Instance.PortInfo.Protocol == eDeviceProtocol.NA 
                            || !this.isSDCardFormated()) { // this is a very simple and fast test and it works when loading preselected FW and onlyboot2
                        skipBootloaderPhase = true;
                    } else {
                        // fully update boot,FW,menu,...
                        skipBootloaderPhase = false;
                        this.registerDeviceInterfaceLog();
                    }
                } else {
                    skipBootloaderPhase = true; // in the case of GSM do not use SD card and upgrade the bootloader only during the full upgrade
                }
                // Serial phase: connect the bootloader, then load the bootloader, languages and
                // firmware, then wait for the device to come back. Each step's false ends the
                // worker.
                if (skipBootloaderPhase) {
                    if (!this.connectBootloader(false))
                        return;//No errors setting is set, because it is always supposed to be set before

                    if (!this.loadBootloader())
                        return;

                    if (!this.loadLanguages())
                        return;

                    if (!this.loadFirmware())
                        return;

                    if (!this.waitBootProcess(false)) {
                        cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                        cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0707");
                        return;
                    }
                }
                // SD phase. It runs after the serial phase when Md5FW is present, or on its own
                // when the serial phase was skipped.
                if (pi[eIdentId.Md5FW] != null) { // load via SD card
                    cDataStore.Instance.Package2Load = null; // pri nahravani by se to chtelo odstranit, protoze commsBox ukazuje progress bar, takze nezlobit...
                    // after the previous part (bootloader and upper menu) the device is in bootloader mode... but we need to open it in AT mode with multiple device protocol only...
                    if (skipBootloaderPhase) {
                        // After the serial phase the interface must be opened again, logged, and
                        // the card checked and formatted if needed.
                        if (!this.connectFakeBootloader()) {
                            return;
                        }
                        this.registerDeviceInterfaceLog();

                        // i need FAT32 SD to verify that the data card has been formated (new DColnky 256MB have extra FAT12 volume plus hidden sectiona)
                        if (!this.testSDCardFormated()) {
                            return; // error state already set in the called function
                        }
                    }
                    try {
                        int memorySize;

                        uint _memPos = 0; // 0 is the first address in the hidden sector

                        // Fixed layout from address 0: IsFwConfig, optional BluetoothConfig,
                        // Config, voice menus, firmware, GSM module firmware and bootloader. Each
                        // configuration slot is advanced by its level-2 size, which must be
                        // positive (ERR_SD_008).
                        if (!this.loadSDCardPackage(ePackageType.IsFwConfig, true, _memPos)) {
                            return;
                        }
                        if ((memorySize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.IsFwConfig)) > 0) {
                            _memPos += (uint)memorySize;
                        } else {
                            cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                            cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_008);
                            return;
                        }

                        // BluetoothConfig gets a slot only when the level-2 identificators report
                        // a size other than -1.
                        if (-1 != cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.BluetoothConfig)) {
                            if (!this.loadSDCardPackage(ePackageType.BluetoothConfig, true, _memPos)) {
                                return;
                            }
                            if ((memorySize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.BluetoothConfig)) > 0) {
                                _memPos += (uint)memorySize;
                            } else {
                                cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                                cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_008);
                                return;
                            }
                        }

                        if (!this.loadSDCardPackage(ePackageType.Config, true, _memPos)) {
                            return;
                        }
                        if ((memorySize = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.Config)) > 0) {
                            _memPos += (uint)memorySize;
                        } else {
                            cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                            cDataStore.Instance.ErrorMessage = string.Format(cResourceReader.Instance.GetText("JT_UT_ERROR"), eErrorCodes.ERR_SD_008);
                            return;
                        }


                        if (!this.loadVoiceMenuPackages(ref _memPos)) {
                            return;
                        }
                        // _useSDCard2Load is true only when the serial phase was skipped. After a
                        // serial load, the firmware and bootloader slots get empty headers instead
                        // of images.
                        if (!this.loadFirmware2SDCard(ref _memPos, !skipBootloaderPhase)) {
                            return;
                        }
                        if (!this.loadGSMModuleFirmware2SDCard(ref _memPos)) {
                            return;
                        }
                        if (!this.loadBootloader2SDCard(ref _memPos, !skipBootloaderPhase)) { // boot is the last memory section to be written to SD card
                            return;
                        }

                        // Success is recorded before the finally block; the SD-only path may still
                        // overwrite it with an error while reconnecting below.
                        cSerialPort.Instance.OperationState = eProcessingStatus.Successful;
                    }
                    finally {
                        
                        // close bootloader only if it is opened... it is closed on errors when skipping the bootloader phase
                        if (skipBootloaderPhase) {
                            // On the serial path the device was opened by connectFakeBootloader,
                            // so it is closed here on success and on error alike.
                            this.closeFakeBootloader();
                        }
                    }

                    // The SD-only path ends by entering the bootloader and waiting for the device
                    // to return.
                    if (!skipBootloaderPhase) {
                        if (!this.connectBootloader(false))
                            return;

                        if (!this.waitBootProcess(false)) {
                            cSerialPort.Instance.OperationState = eProcessingStatus.Error;
                            cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0707");
                            return;
                        }
                        this.deregisterDeviceInterfaceLog();
                    }
                }
            }
            finally {
                // Set on every exit, including early returns and exceptions; the timer needs it
                // before closing on NA or Successful.
                this.finnished = true;
            }
        }
        #endregion

        #region Service functions
        /// <summary>
        /// The state is reset to NA before the thread starts, so the first tick does not see a
        /// stale result. The worker runs as STA at AboveNormal priority, and the timer starts right
        /// after it.
        /// </summary>
        private void startLoadingFirmware()
        {
            cSerialPort.Instance.OperationState = eProcessingStatus.NA;
            this.loadFirmwareThread = new Thread(new ThreadStart(this.loadAllInOne));
            this.loadFirmwareThread.SetApartmentState(ApartmentState.STA);

            this.loadFirmwareThread.Priority = ThreadPriority.AboveNormal;
            this.loadFirmwareThread.Start();
            this.T_LoadingFirmware.Start();
        }

        #endregion

        #region Events handlers
        /// <summary>
        /// While the worker is running, every close request is cancelled; the form closes only
        /// after finnished is set.
        /// </summary>
        private void FLoadingFirmware_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.finnished)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets finnished, which stops the wait loops, then blocks the UI thread until the worker
        /// returns and closes the form. FormClosing now lets the close through.
        /// </summary>
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            this.finnished = true;
            this.loadFirmwareThread.Join();
            this.Close();

        }

        #endregion
    }
}
