/*
 * Shows a wait dialog while a background thread polls for a connected device, and closes the
 * dialog with a result chosen from a shared processing status. The constructor starts a worker
 * thread and a 300 ms timer. The worker writes cDataStore.Instance.ProcessingStatusDownload, and
 * the timer reads it on the form's thread through its SynchronizingObject. Ok closes with
 * DialogResult.OK; Stop, Error or Unknown close with No; the Cancel button closes with Cancel.
 * Stopping works by setting the status to Stop and joining the thread, because the worker loop
 * runs only while the status is Processing.
 */
using System;
using UpdateTool.Library;
using SOLRITOR.IO;
using System.Threading;
using System.Windows.Forms;
using SOLRITOR.IO.USBIOPort;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.ATCOMMANDS;
using UpdateTool.Forms.PRODUCTION;

namespace UpdateTool.Forms
{
    /// <summary>
    /// The form's result tells the caller whether a device appeared (OK), the wait ended without
    /// one (No) or the user cancelled (Cancel).
    /// </summary>
    public class FWaitBootloaderProcess : FUpdateParent
    {
        //
        // Wait boot process thread
        //
        private Thread bootProcessThread;

        #region InitControls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GB_BootloaderProcess;
        private System.Windows.Forms.PictureBox PB_ProgressBar;
        private System.Windows.Forms.Label L_BootloaderProcess;
        /// <summary>
        /// System.Timers.Timer rather than a Forms timer; with SynchronizingObject set to the form,
        /// its Elapsed handler runs on the UI thread, where Close and DialogResult may be touched.
        /// </summary>
        private System.Timers.Timer T_BootProcess;
        private System.Windows.Forms.Button BT_Cancel;

        #endregion

        //
        // Wait boot process thread constructor
        //
        public FWaitBootloaderProcess()
        {
            // Controls must exist before their texts are set and before the timer is started.
            InitializeComponent();

            GB_BootloaderProcess.Text = cResourceReader.Instance.GetText("UT0301");
            L_BootloaderProcess.Text = cResourceReader.Instance.GetText("UT0302");
            BT_Cancel.Text = cResourceReader.Instance.GetText("UT0303");

            // Start thread
            startWaitingBootProcess();
        }

        #region PRIVATE METHODS

        //
        // Start new thread to wait bootloader COM port visible
        //
        private void startWaitingBootProcess()
        {
            // Init status to processing
            cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Processing;

            // Create and start bootloader boot process thread
            bootProcessThread = new Thread(
                new ThreadStart(waitBootProcess));
            // The status is set to Processing before Start, so the worker's loop condition already
            // holds when it first checks it.
            bootProcessThread.Start();

            //
            // Set processing status and start to wait it
            //
            cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Processing;
            // The timer polls every 300 ms and closes the form once the worker leaves the
            // Processing state.
            T_BootProcess.Start();
        }

        //
        // Stop bootloader wait thread
        //
        private void stopWaitingBootProcess()
        {
            // A null or finished thread needs no stop; otherwise Join blocks the UI thread until
            // the worker notices Stop, which can take up to the 3 s initial sleep or one 200 ms
            // poll.
            if (bootProcessThread != null && 
                bootProcessThread.ThreadState != ThreadState.Stopped)
            {
                // Stop wait thread
                cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Stop;

                // Wait for thread to finish
                bootProcessThread.Join();
            }
        }

        //
        // Wait bootloader to be usable
        //
        public void waitBootProcess()
        {
            try
            {
                // Gives the device time to appear before the first enumeration.
                Thread.Sleep(3000);

        #region Waiting loop

                // The 120 s timeout is measured from here, after the initial sleep, so the whole
                // wait can last about 123 s plus enumeration time.
                DateTime timeout = DateTime.Now;
                // Notice threadrunning loop
                if (cDataStore.Instance.ProcessingStatusDownload != eProcessingStatus.Stop)
                cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Processing;
                // A Stop set by the cancel path during the initial sleep is kept by the check
                // above, so the loop body is skipped and the thread ends.
                while (cDataStore.Instance.ProcessingStatusDownload == eProcessingStatus.Processing)
                {
                    // Have device detected ?
                    iSolriTorPortInfo deviceInfo = null;
                    // Enumerates serial and USB ports for the protocol mask configured on
                    // cSerialPort; only the first match is used.
                    iSolriTorPortInfo[] devices = cDeviceEnum.GET_CONNECTED_DEVICES_UT();
                    if (devices.Length > 0)
                    {
                        deviceInfo = devices[0];
                    }

                    if (deviceInfo != null)
                    {
                        // Only production builds with factory reset selected send AT^JFACT;
                        // otherwise a found device ends the wait at once.
                        if (cDataStore.PRODUCTION_VERSION && FProductionMain.FACTORY_RESET) {
                            try
                            {
                                if (!cSerialPort.Instance.ConnectDevice())
                                {
                                    cLogWriter.Instance.WriteLog(">> AT^JFACT ERROR: failed to connect camera software");
                                    // The device still counts as found, so the timer closes the form.
                                    cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Ok;
                                    return;
                                }

                                // The AT command is sent only when a connected interface exists
                                // and it implements iATCommands; a connected interface of another
                                // type is skipped without a log line.
                                if (cDataStore.Instance.DeviceInterface != null && cDataStore.Instance.DeviceInterface.Connected)
                                {
                                    if ((cDataStore.Instance.DeviceInterface is iATCommands))
                                    {
                                        cDataStore.Instance.DeviceInterface.StopObex();
                                        cLogWriter.Instance.WriteLog(">> AT^JFACT");
                                        cATResponse response = (cDataStore.Instance.DeviceInterface as iATCommands)
                                            .SendATCommand("AT^JFACT", eATResponse.OK | eATResponse.ERROR | eATResponse.CMSERROR | eATResponse.CMEERROR, eATResponse.NOT_DEFINED, 20000, 1);

                                        // OK and NOT_DEFINED are both accepted; any other result
                                        // is only logged, and the wait still ends with Ok below.
                                        if (response.Result != eATResponse.OK && response.Result != eATResponse.NOT_DEFINED)
                                        {
                                            cLogWriter.Instance.WriteLog(">> AT^JFACT ERROR: wrong response - " + response.Result);
                                        }
                                    }
                                }
                                else
                                {
                                    cLogWriter.Instance.WriteLog(">> AT^JFACT ERROR: driver not initialized");
                                }
                            }
                            catch (Exception e)
                            {
                                // Errors during the factory reset are logged and swallowed, so a
                                // found device always leads to Ok.
                                cLogWriter.Instance.WriteLog(">> AT^JFACT ERROR: " + e.Message);
                            }
                        }

                        // Release for caller
                        cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Ok;
                        return;
                    }
                    // Wait 200 ms
                    else
                    {
                        // Example: timeout taken at T, now T+121 s: T+120 s is earlier than now,
                        // CompareTo is negative, the status becomes Stop and the form closes with
                        // No.
                        if (timeout.AddSeconds(120).CompareTo(DateTime.Now) < 0)
                        {
                            cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Stop;
                            return;
                        }

                        Thread.Sleep(200);
                    }
                }

        #endregion

            }
            catch (ThreadAbortException)
            {
                // Reset abort and stop waiting
                Thread.ResetAbort();

                // Reports Stop so the timer closes the form instead of waiting forever.
                cDataStore.Instance.ProcessingStatusDownload = eProcessingStatus.Stop;
            }
        }

        #endregion

        #region EVENTS

        //
        // On timer elapsed
        //
        private void T_ServerConnection_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Locks the timer object so overlapping Elapsed calls do not run this switch at the
            // same time.
            lock (T_BootProcess)
            {
                switch (cDataStore.Instance.ProcessingStatusDownload)
                {
                    // Error and Unknown end the wait as a failure, like Stop.
                    case eProcessingStatus.Error:
                    case eProcessingStatus.Unknown:
                        {
                            // Stop timer
                            T_BootProcess.Stop();

                            // Stop thread
                            stopWaitingBootProcess();

                            // Set status
                            DialogResult = DialogResult.No;

                            // Close form
                            Close();
                            break;
                        }
                    case eProcessingStatus.Stop:
                        {
                            // Stop timer
                            T_BootProcess.Stop();

                            // Stop thread
                            stopWaitingBootProcess();

                            // Set status
                            DialogResult = DialogResult.No;

                            // Close form
                            Close();
                            break;
                        }
                    // On Ok the worker has already returned, so it is not joined here.
                    case eProcessingStatus.Ok:
                        {
                            // Stop timer
                            T_BootProcess.Stop();

                            // Set status
                            DialogResult = DialogResult.OK;

                            // Close form
                            Close();
                            break;
                        }
                    // Processing and any other status leave the form open until the next tick.
                    default:
                        {
                            // Do nothing, wait for loop to finish
                            break;
                        }
                }
            }
        }

        //
        // On cancel clicked
        //
        private void BT_Cancel_Click(object sender, EventArgs e)
        {
            // Give break to connect thread
            stopWaitingBootProcess();

            // Set status
                DialogResult = DialogResult.Cancel;

            // Close form
            Close();
        }

        #endregion

        #region Design

        //
        // Dispose loaded resources
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FWaitBootloaderProcess));
            this.GB_BootloaderProcess = new System.Windows.Forms.GroupBox();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.PB_ProgressBar = new System.Windows.Forms.PictureBox();
            this.L_BootloaderProcess = new System.Windows.Forms.Label();
            this.T_BootProcess = new System.Timers.Timer();
            this.GB_BootloaderProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_BootProcess)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_BootloaderProcess
            // 
            this.GB_BootloaderProcess.Controls.Add(this.BT_Cancel);
            this.GB_BootloaderProcess.Controls.Add(this.PB_ProgressBar);
            this.GB_BootloaderProcess.Controls.Add(this.L_BootloaderProcess);
            this.GB_BootloaderProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_BootloaderProcess.Location = new System.Drawing.Point(0, 0);
            this.GB_BootloaderProcess.Name = "GB_BootloaderProcess";
            this.GB_BootloaderProcess.Size = new System.Drawing.Size(384, 249);
            this.GB_BootloaderProcess.TabIndex = 18;
            this.GB_BootloaderProcess.TabStop = false;
            this.GB_BootloaderProcess.Text = "GB_BootloaderProcess";
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_Cancel.Location = new System.Drawing.Point(6, 220);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BT_Cancel.TabIndex = 13;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = true;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Cancel_Click);
            // 
            // PB_ProgressBar
            // 
            this.PB_ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_ProgressBar.Image = ((System.Drawing.Image)(resources.GetObject("PB_ProgressBar.Image")));
            this.PB_ProgressBar.Location = new System.Drawing.Point(10, 111);
            this.PB_ProgressBar.Name = "PB_ProgressBar";
            this.PB_ProgressBar.Size = new System.Drawing.Size(364, 17);
            this.PB_ProgressBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PB_ProgressBar.TabIndex = 12;
            this.PB_ProgressBar.TabStop = false;
            // 
            // L_BootloaderProcess
            // 
            this.L_BootloaderProcess.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_BootloaderProcess.Location = new System.Drawing.Point(3, 16);
            this.L_BootloaderProcess.Name = "L_BootloaderProcess";
            this.L_BootloaderProcess.Size = new System.Drawing.Size(378, 40);
            this.L_BootloaderProcess.TabIndex = 6;
            this.L_BootloaderProcess.Text = "L_BootloaderProcess";
            // 
            // T_BootProcess
            // 
            this.T_BootProcess.Interval = 300;
            this.T_BootProcess.SynchronizingObject = this;
            this.T_BootProcess.Elapsed += new System.Timers.ElapsedEventHandler(this.T_ServerConnection_Elapsed);
            // 
            // FWaitBootloaderProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 292);
            this.ControlBox = false;
            this.Controls.Add(this.GB_BootloaderProcess);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FWaitBootloaderProcess";
            this.Controls.SetChildIndex(this.GB_BootloaderProcess, 0);
            this.GB_BootloaderProcess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_ProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_BootProcess)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
