/*
 * Shows a progress dialog while a serial device is searched for, and closes it with a result taken
 * from the shared serial port's state. A 200 ms timer bound to this form reads
 * cSerialPort.Instance.OperationState on the UI thread. Error, ProcessFail, Canceled and Processed
 * each stop the timer, set DialogResult and call Close; any other state keeps polling. The
 * hint-label helpers move themselves onto the UI thread through SetCallback, so other threads may
 * call them. Close waits for the search thread before the parent hides the shared details window
 * and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

using UpdateTool.Library;

namespace UpdateTool.Forms {
    /// <summary>
    /// Dialog providing functions searching device.
    /// </summary>
    public class FSearchingDevice : FUpdateParent {
        private object                          trLock = new object();
        /// <summary>
        /// One object parameter lets both label helpers pass themselves to Invoke and re-enter with
        /// the same argument on the UI thread.
        /// </summary>
        private delegate void SetCallback(object data);

        private const int                       TIMEOUT_SEARCHING = 5000;

        /// <summary>
        /// Close joins this thread if it is set and not stopped, then clears it. A null value means
        /// Close has nothing to wait for.
        /// </summary>
        private Thread                          findDeviceThread;
        /// <summary>
        /// This flag and the next are read only in the ProcessFail branch, where
        /// received-but-adapter-off is the one case that shows a message box.
        /// </summary>
        private bool                            trReceived;
        private bool                            trAdapterOn;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox GB_SearchingDevice;
        private System.Windows.Forms.Label L_PowerOnOff3;
        private System.Windows.Forms.Label L_PowerOnOff2;
        private System.Windows.Forms.Label L_PowerOnOff1;
        private System.Windows.Forms.Button BT_Cancel1;
        private System.Windows.Forms.Label L_SearchingDevice;
        /// <summary>
        /// SynchronizingObject is set to this form in InitializeComponent, so Elapsed is marshalled
        /// onto the UI thread and can touch controls and call Close directly.
        /// </summary>
        private System.Timers.Timer T_SearchingDevice;
        private System.Windows.Forms.PictureBox PB_ProgressBar;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The base class disposes its own parts
            // through base.Dispose.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSearchingDevice));
            this.GB_SearchingDevice = new System.Windows.Forms.GroupBox();
            this.PB_ProgressBar = new System.Windows.Forms.PictureBox();
            this.L_PowerOnOff3 = new System.Windows.Forms.Label();
            this.L_PowerOnOff2 = new System.Windows.Forms.Label();
            this.L_PowerOnOff1 = new System.Windows.Forms.Label();
            this.BT_Cancel1 = new System.Windows.Forms.Button();
            this.L_SearchingDevice = new System.Windows.Forms.Label();
            this.T_SearchingDevice = new System.Timers.Timer();
            this.GB_SearchingDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_ProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_SearchingDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_SearchingDevice
            // 
            this.GB_SearchingDevice.Controls.Add(this.PB_ProgressBar);
            this.GB_SearchingDevice.Controls.Add(this.L_PowerOnOff3);
            this.GB_SearchingDevice.Controls.Add(this.L_PowerOnOff2);
            this.GB_SearchingDevice.Controls.Add(this.L_PowerOnOff1);
            this.GB_SearchingDevice.Controls.Add(this.BT_Cancel1);
            this.GB_SearchingDevice.Controls.Add(this.L_SearchingDevice);
            this.GB_SearchingDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB_SearchingDevice.Location = new System.Drawing.Point(0, 0);
            this.GB_SearchingDevice.Margin = new System.Windows.Forms.Padding(2);
            this.GB_SearchingDevice.Name = "GB_SearchingDevice";
            this.GB_SearchingDevice.Padding = new System.Windows.Forms.Padding(2);
            this.GB_SearchingDevice.Size = new System.Drawing.Size(384, 249);
            this.GB_SearchingDevice.TabIndex = 18;
            this.GB_SearchingDevice.TabStop = false;
            this.GB_SearchingDevice.Text = "GB_SearchingDevice";
            // 
            // PB_ProgressBar
            // 
            this.PB_ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_ProgressBar.Image = ((System.Drawing.Image)(resources.GetObject("PB_ProgressBar.Image")));
            this.PB_ProgressBar.Location = new System.Drawing.Point(12, 164);
            this.PB_ProgressBar.Name = "PB_ProgressBar";
            this.PB_ProgressBar.Size = new System.Drawing.Size(364, 17);
            this.PB_ProgressBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PB_ProgressBar.TabIndex = 13;
            this.PB_ProgressBar.TabStop = false;
            // 
            // L_PowerOnOff3
            // 
            this.L_PowerOnOff3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.L_PowerOnOff3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_PowerOnOff3.Location = new System.Drawing.Point(2, 184);
            this.L_PowerOnOff3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.L_PowerOnOff3.Name = "L_PowerOnOff3";
            this.L_PowerOnOff3.Size = new System.Drawing.Size(380, 36);
            this.L_PowerOnOff3.TabIndex = 12;
            this.L_PowerOnOff3.Text = "L_PowerOnOff3";
            // 
            // L_PowerOnOff2
            // 
            this.L_PowerOnOff2.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_PowerOnOff2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_PowerOnOff2.Location = new System.Drawing.Point(2, 54);
            this.L_PowerOnOff2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.L_PowerOnOff2.Name = "L_PowerOnOff2";
            this.L_PowerOnOff2.Size = new System.Drawing.Size(380, 84);
            this.L_PowerOnOff2.TabIndex = 11;
            this.L_PowerOnOff2.Text = "L_PowerOnOff2";
            // 
            // L_PowerOnOff1
            // 
            this.L_PowerOnOff1.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_PowerOnOff1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.L_PowerOnOff1.Location = new System.Drawing.Point(2, 33);
            this.L_PowerOnOff1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.L_PowerOnOff1.Name = "L_PowerOnOff1";
            this.L_PowerOnOff1.Size = new System.Drawing.Size(380, 21);
            this.L_PowerOnOff1.TabIndex = 10;
            this.L_PowerOnOff1.Text = "L_PowerOnOff1";
            // 
            // BT_Cancel1
            // 
            this.BT_Cancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_Cancel1.Location = new System.Drawing.Point(5, 222);
            this.BT_Cancel1.Margin = new System.Windows.Forms.Padding(2);
            this.BT_Cancel1.Name = "BT_Cancel1";
            this.BT_Cancel1.Size = new System.Drawing.Size(80, 22);
            this.BT_Cancel1.TabIndex = 9;
            this.BT_Cancel1.Text = "BT_Cancel";
            this.BT_Cancel1.Click += new System.EventHandler(this.BT_Cancel1_Click);
            // 
            // L_SearchingDevice
            // 
            this.L_SearchingDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_SearchingDevice.Location = new System.Drawing.Point(2, 15);
            this.L_SearchingDevice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.L_SearchingDevice.Name = "L_SearchingDevice";
            this.L_SearchingDevice.Size = new System.Drawing.Size(380, 18);
            this.L_SearchingDevice.TabIndex = 6;
            this.L_SearchingDevice.Text = "L_SearchingDevice";
            // 
            // T_SearchingDevice
            // 
            this.T_SearchingDevice.Interval = 200D;
            this.T_SearchingDevice.SynchronizingObject = this;
            this.T_SearchingDevice.Elapsed += new System.Timers.ElapsedEventHandler(this.T_SearchingDevice_Elapsed);
            // 
            // FSearchingDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 292);
            this.Controls.Add(this.GB_SearchingDevice);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FSearchingDevice";
            this.Controls.SetChildIndex(this.GB_SearchingDevice, 0);
            this.GB_SearchingDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_ProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.T_SearchingDevice)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Class constructor.
        /// </summary>
        public FSearchingDevice() {
            InitializeComponent();

            // Visible texts come from resource keys at run time. The designer placeholders such as
            // "GB_SearchingDevice" are overwritten here.
            GB_SearchingDevice.Text = cResourceReader.Instance.GetText("UT0501");
            BT_Cancel1.Text = cResourceReader.Instance.GetText("UT0502");

            // The "{0}" format passes the port description through unchanged, so the label text
            // equals PortInfo.ToString().
            string str = "{0}";

            // Power-cycling hints start hidden.
            setPowerOnOff(false);
            L_PowerOnOff1.Text = cResourceReader.Instance.GetText("UT0505");
            L_PowerOnOff3.Text = cResourceReader.Instance.GetText("UT0506");
            // The second hint gets text only for a port named "GDP04". Other ports leave it empty,
            // and so does a missing PortInfo.
            if (cSerialPort.Instance.PortInfo != null) {
                switch (cSerialPort.Instance.PortInfo.Name) {
                    case "GDP04": {
                            L_PowerOnOff2.Text = cResourceReader.Instance.GetText("UT0507");
                            break;
                        }
                    default: {
                            L_PowerOnOff2.Text = "";
                            break;
                        }
                }

            }

            // With PortInfo null the label becomes "", so the form can be built before a port is
            // chosen.
            L_SearchingDevice.Text = string.Format(str, cSerialPort.Instance.PortInfo != null ? cSerialPort.Instance.PortInfo.ToString() : "");
        }

        public override void Close()
        {
            // Blocks the calling thread until the search thread has finished, then drops the
            // reference. A thread that was never started or has already stopped is skipped.
            if (findDeviceThread != null && findDeviceThread.ThreadState != ThreadState.Stopped)
            {
                // Join has no timeout, so Close does not return until the search thread's method
                // exits.
                findDeviceThread.Join();
                findDeviceThread = null;
            }
            

            // The parent Close hides the shared details window when ShowDetails is set, then
            // closes the form.
            base.Close();
        }

        /// <summary>
        /// Takes object rather than bool so it fits SetCallback and can re-invoke itself on the UI
        /// thread. Refresh and DoEvents repaint the labels at once instead of waiting for the next
        /// message loop pass.
        /// </summary>
        private void setPowerOnOff(object _value)
        {
            // Every control here belongs to the form's thread, so checking one label decides for
            // all three.
            if (L_PowerOnOff1.InvokeRequired)
            {
                SetCallback d = new SetCallback(setPowerOnOff);
                // Invoke waits until the UI thread has run the call, so the labels are updated
                // when the worker continues.
                this.Invoke(d, new object[] { _value });
                return;
            }

            // _value must be a boxed bool. Any other type makes this cast throw
            // InvalidCastException.
            L_PowerOnOff1.Visible = L_PowerOnOff2.Visible = L_PowerOnOff3.Visible = (bool)_value;
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Hides the first and third hints and reuses the second label for the bootloader text.
        /// This overwrites the port-specific text set in the constructor.
        /// </summary>
        private void showSwitchingToBootloaderMode(object _value)
        {
            if (L_PowerOnOff1.InvokeRequired)
            {
                SetCallback d = new SetCallback(showSwitchingToBootloaderMode);
                this.Invoke(d, new object[] { _value });
                return;
            }

            L_PowerOnOff3.Visible = false;
            L_PowerOnOff1.Visible = false;
            L_PowerOnOff2.Visible = true;
            L_PowerOnOff2.Text = cResourceReader.Instance.GetText("UT0508");
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs every 200 ms on the UI thread, because SynchronizingObject is this form. States
        /// without a case leave the timer running, so polling continues. Each final state stops the
        /// timer before closing, so a later tick cannot close the form twice.
        /// </summary>
        private void T_SearchingDevice_Elapsed(object sender, ElapsedEventArgs e) {
            // The state is read fresh on each tick. Until it reaches one of the four handled
            // values, the dialog stays open and the timer keeps firing.
            switch (cSerialPort.Instance.OperationState) {
                case eProcessingStatus.Error: {
                        T_SearchingDevice.Stop();
                        cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0511"));
                        // Result mapping: Error and ProcessFail give No, Canceled gives Cancel,
                        // Processed gives Yes.
                        DialogResult = DialogResult.No;
                        Close();
                        break;
                    }
                case eProcessingStatus.ProcessFail: {
                        T_SearchingDevice.Stop();
                        // A message box is shown only when something was received but the adapter
                        // is not on. Every other failure is only logged.
                        if (trReceived && !trAdapterOn) {
                            // This branch logs UT0510 and then blocks the UI thread in a modal box
                            // until the user confirms. Only after that are DialogResult and Close
                            // applied.
                            cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0510"));
                            MessageBox.Show(cResourceReader.Instance.GetText("UT0512"), "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        } else {
                            cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0513"));
                        }

                        DialogResult = DialogResult.No;
                        Close();
                        break;
                    }
                case eProcessingStatus.Canceled: {
                        // Canceled is the only final state that writes no log entry before
                        // closing.
                        T_SearchingDevice.Stop();
                        DialogResult = DialogResult.Cancel;
                        Close();
                        break;
                    }
                case eProcessingStatus.Processed: {
                        T_SearchingDevice.Stop();
                        // Processed is the only success path. The caller sees DialogResult.Yes
                        // once Close has finished joining the search thread.
                        cLogWriter.Instance.LogDetailsWindowResult(cResourceReader.Instance.GetText("UT0514"));
                        DialogResult = DialogResult.Yes;
                        Close();
                        break;
                    }
                default: {
                        break;
                    }
            }
        }

        private void BT_Cancel1_Click(object sender, EventArgs e) {
            // The button does not close the form here.
            Cancel();
        }

    }
}
