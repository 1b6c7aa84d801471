/*
 * Loads the firmware package in cDataStore.Package2Load onto a device while showing progress. The
 * constructor sets the labels, resets cSerialPort progress to zero and starts
 * cSerialPort.LoadFirmware on a background thread, together with a 200 ms timer. The timer's
 * Elapsed handler is marshalled to the UI thread. On each tick it reads the OperationState that it
 * shares with the worker: an error or cancel state logs the result, stops the worker and closes
 * the dialog with No; OK closes it with Yes. Every tick also refreshes the percentage label and
 * the progress bar. FormClosing refuses to close while the state is WAITING.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TransEng;
using UpdateTool.Library;
using SOLRITOR.Communication;

namespace UpdateTool.Forms.PRODUCTION
{
    public class FLoadingFirmwareProduction : UpdateTool.Forms.FUpdateParent
    {
        #region Members

        /// <summary>
        /// Holds the worker thread so that stopLoadingFirmware can check whether it is still
        /// running and wait for it.
        /// </summary>
        private System.Threading.Thread loadFirmwareThread;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GB_LoadingFirmware;
        private System.Windows.Forms.ProgressBar PB_Status;
        private System.Windows.Forms.Label L_LoadingFirmware;
        /// <summary>
        /// This is a System.Timers.Timer with SynchronizingObject set to this form, so Elapsed runs
        /// on the UI thread and may touch the controls directly.
        /// </summary>
        private System.Timers.Timer T_LoadingFirmware;
        private System.Windows.Forms.Label L_FirmwareName;
        private System.Windows.Forms.Label L_Percentage;

        #endregion

        #region Thread methods

        public FLoadingFirmwareProduction()
        {
            // WIN DESIGNER
            //
            InitializeComponent();

            // DLL RESOURCE MANAGER
            //
            GB_LoadingFirmware.Text = cResourceReader.Instance.GetText("cDialogLoadingFirmware.GB_LoadingFirmware.Text");
            L_LoadingFirmware.Text = cResourceReader.Instance.GetText("cDialogLoadingFirmware.L_LoadingFirmware.Text");

            // DATA STORE
            //
            if (cDataStore.Instance.Package2Load != null)
                L_FirmwareName.Text = cDataStore.Instance.Package2Load.Text;

            // Resets the shared progress so the first tick does not show a value left from an
            // earlier load.
            cSerialPort.Instance.Progress = 0;

            // LOAD
            //
            startLoadingFirmware();
        }

        private void T_LoadingFirmware_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // WAITING leaves the timer running. Every other handled state stops the timer before
            // closing, so no further ticks arrive while the form shuts down.
            switch (cSerialPort.Instance.OperationState)
            {
                case eProcessingStatus.FATAL_ERROR:
                case eProcessingStatus.ERROR:
                    cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("Message.ERR"));
                    this.T_LoadingFirmware.Stop();
                    // Runs after the timer has stopped. When the worker is still alive, this
                    // blocks here until it returns.
                    stopLoadingFirmware();
                    // No tells the caller that the firmware was not loaded. Both the error states
                    // and CANCELED lead to it.
                    this.DialogResult = DialogResult.No; 
					this.Close();
                    break;
                case eProcessingStatus.CANCELED:
                    cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("Message.Canceled"));
                    this.T_LoadingFirmware.Stop();
                    stopLoadingFirmware();
                    this.DialogResult = DialogResult.No; 
					this.Close();
                    break;
                case eProcessingStatus.OK:
                    cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("Message.OK"));
                    this.T_LoadingFirmware.Stop();
                    // On success the handler is also detached, in addition to stopping the timer.
                    this.T_LoadingFirmware.Elapsed -= new System.Timers.ElapsedEventHandler(this.T_LoadingFirmware_Elapsed);
                    this.DialogResult = DialogResult.Yes;
                    this.Close();
                    break;
                case eProcessingStatus.WAITING:
                    break;
            }

            // Runs after the switch on every tick, including the tick that has just closed the
            // form. ProgressBar.Value throws ArgumentOutOfRangeException if the converted progress
            // falls outside the bar's default range of 0 to 100.
            L_Percentage.Text = string.Format(cResourceReader.Instance.GetText("cDialogLoadingFirmware.L_Percentage.Text"), Convert.ToInt32(cSerialPort.Instance.Progress));
            PB_Status.Value = Convert.ToInt32(cSerialPort.Instance.Progress);
            // Pumps pending window messages so the label and bar repaint during the load.
            Application.DoEvents();
        }

        private void stopLoadingFirmware()
        {
            if (loadFirmwareThread != null)
            {
                // A thread that has already finished is left alone. Otherwise the shared state is
                // set to CANCELED, and Join blocks the calling UI thread until LoadFirmware
                // returns.
                if (loadFirmwareThread.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    cSerialPort.Instance.OperationState = eProcessingStatus.CANCELED;
                    loadFirmwareThread.Join();
                }
            }
        }

        private void startLoadingFirmware()
        {
            cLogWriter.Instance.LogDetailsWindowAction(cResourceReader.Instance.GetText("Message.LoadingFirmware"));
            // Close runs inside the constructor here, and execution carries on to start the
            // thread.
            if (cDataStore.Instance.Package2Load == null)
            {
                cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("Message.Canceled"));
                this.DialogResult = DialogResult.No; 
				this.Close();
            }            
            
            // WAITING is set before the thread starts. This way the first tick cannot read an OK
            // or ERROR state left from an earlier run, and FormClosing blocks closing for the
            // whole load.
            cSerialPort.Instance.OperationState = eProcessingStatus.WAITING;

            loadFirmwareThread = new System.Threading.Thread(cSerialPort.Instance.LoadFirmware);
            loadFirmwareThread.Priority = System.Threading.ThreadPriority.AboveNormal;
            loadFirmwareThread.Start();

            // The timer starts only after the worker is running, so polling begins with the state
            // already at WAITING.
            this.T_LoadingFirmware.Start();
        }

        #endregion

        #region Window Events

        private void FLoadingFirmware_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Vetoes every close attempt while the load is in progress. ControlBox is false in the
            // layout, so the window also has no close box.
            if (cSerialPort.Instance.OperationState == eProcessingStatus.WAITING)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Standard

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.GB_LoadingFirmware = new System.Windows.Forms.GroupBox();
            this.L_Percentage = new System.Windows.Forms.Label();
            this.L_FirmwareName = new System.Windows.Forms.Label();
            this.PB_Status = new System.Windows.Forms.ProgressBar();
            this.L_LoadingFirmware = new System.Windows.Forms.Label();
            this.T_LoadingFirmware = new System.Timers.Timer();
            this.GB_LoadingFirmware.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.T_LoadingFirmware)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_LoadingFirmware
            // 
            this.GB_LoadingFirmware.Controls.Add(this.L_Percentage);
            this.GB_LoadingFirmware.Controls.Add(this.L_FirmwareName);
            this.GB_LoadingFirmware.Controls.Add(this.PB_Status);
            this.GB_LoadingFirmware.Controls.Add(this.L_LoadingFirmware);
            this.GB_LoadingFirmware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_LoadingFirmware.Location = new System.Drawing.Point(0, 0);
            this.GB_LoadingFirmware.Name = "GB_LoadingFirmware";
            this.GB_LoadingFirmware.Size = new System.Drawing.Size(384, 253);
            this.GB_LoadingFirmware.TabIndex = 18;
            this.GB_LoadingFirmware.TabStop = false;
            this.GB_LoadingFirmware.Text = "GB_LoadingFirmware";
            // 
            // L_Percentage
            // 
            this.L_Percentage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_Percentage.Location = new System.Drawing.Point(3, 84);
            this.L_Percentage.Name = "L_Percentage";
            this.L_Percentage.Size = new System.Drawing.Size(378, 22);
            this.L_Percentage.TabIndex = 12;
            this.L_Percentage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L_FirmwareName
            // 
            this.L_FirmwareName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.L_FirmwareName.Location = new System.Drawing.Point(12, 136);
            this.L_FirmwareName.Name = "L_FirmwareName";
            this.L_FirmwareName.Size = new System.Drawing.Size(360, 23);
            this.L_FirmwareName.TabIndex = 8;
            this.L_FirmwareName.Text = "L_FirmwareName";
            this.L_FirmwareName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PB_Status
            // 
            this.PB_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_Status.Location = new System.Drawing.Point(12, 110);
            this.PB_Status.Name = "PB_Status";
            this.PB_Status.Size = new System.Drawing.Size(360, 23);
            this.PB_Status.Step = 1;
            this.PB_Status.TabIndex = 7;
            // 
            // L_LoadingFirmware
            // 
            this.L_LoadingFirmware.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_LoadingFirmware.Location = new System.Drawing.Point(3, 16);
            this.L_LoadingFirmware.Name = "L_LoadingFirmware";
            this.L_LoadingFirmware.Size = new System.Drawing.Size(378, 40);
            this.L_LoadingFirmware.TabIndex = 6;
            this.L_LoadingFirmware.Text = "L_LoadingFirmware";
            // 
            // T_LoadingFirmware
            // 
            this.T_LoadingFirmware.Interval = 200D;
            this.T_LoadingFirmware.SynchronizingObject = this;
            this.T_LoadingFirmware.Elapsed += new System.Timers.ElapsedEventHandler(this.T_LoadingFirmware_Elapsed);
            // 
            // FLoadingFirmwareProduction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 296);
            this.ControlBox = false;
            this.Controls.Add(this.GB_LoadingFirmware);
            this.MinimumSize = new System.Drawing.Size(392, 323);
            this.Name = "FLoadingFirmwareProduction";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FLoadingFirmware_FormClosing);
            this.Controls.SetChildIndex(this.GB_LoadingFirmware, 0);
            this.GB_LoadingFirmware.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.T_LoadingFirmware)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
