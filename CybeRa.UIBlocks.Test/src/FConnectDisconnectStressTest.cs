/*
 * Stress-tests a device's connection by flipping it online and offline on a background worker
 * until stopped or until a call throws, showing a running count. Start disables Start, enables
 * Stop, clears the cancel flag and runs the worker; Stop sets the flag and pumps messages until
 * the worker is idle. The worker and the UI thread share the cancel flag and the message string. A
 * separate button lists paired handsfree devices.
 */
using System;
using System.Windows.Forms;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.IO;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.Test
{
    public partial class FConnectDisconnectStressTest : cCybeRaUserControl
    {
        private iDevice device;
        /// <summary>
        /// Set by stop() and checked by the worker between toggles, so a toggle already in progress
        /// finishes first.
        /// </summary>
        bool cancel = false;
        /// <summary>
        /// Written by the worker only on failure and read by the completion handler.
        /// </summary>
        private String message = "";
        public FConnectDisconnectStressTest(iDevice _device)
        {
            InitializeComponent();
            device = _device;
            // Starts in the stopped state, with Start enabled and Stop disabled.
            setControls(false);
        }
        private void setControls(bool _connected)
        {
            if (_connected)
            {
                SB_Connect.Enabled = false;
                SB_UploadFile.Enabled = true;
            }
            else
            {
                SB_Connect.Enabled = true;
                SB_UploadFile.Enabled = false;
            }
        }
        private void start()
        {
            setControls(true);
            // Cleared before the worker starts, so a Stop pressed at once is not undone by it.
            cancel = false;
            BW_Connection.RunWorkerAsync();
        }
        private void stop()
        {
            cancel=true;
            // IsBusy clears only once the worker's posted completion runs on this thread, so the
            // loop must pump messages or it would never end.
            while (BW_Connection.IsBusy)
                Application.DoEvents();
            setControls(false);
        }
        private void SB_Connect_Click_1(object sender, EventArgs e)
        {
            start();
        }

        private void SB_Disconnect_Click(object sender, EventArgs e)
        {
            stop();
        }
        
        protected override void onClose()
        {
            // Stopping on close keeps the worker from toggling the device after the control is
            // gone.
            stop();
        }

        private void BW_Connection_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Read once and reused for every reconnect.
            iSolriTorPortInfo pi= device.PortInfo;
            int i = 0;
            while (!cancel)
            {
                try
                {
                    // Each pass flips the line state: starting online, pass 1 goes offline and
                    // pass 2 back online, leaving the counter at 2.
                    if (device.LineState == eLineState.ONLINE)
                        device.GoOffline();
                    else
                        device.GoOnline(pi);
                    i++;
                    // The count travels in the percentage slot and is not held to 100.
                    BW_Connection.ReportProgress(i);
                }
                catch (Exception ex)
                {
                    // A failure ends the loop at once; the completion handler then shows the text
                    // and resets the buttons.
                    e.Result = false;
                    message = ex.ToString();
                    return;
                }
            }
            e.Result = true;
        }

        private void BW_Connection_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On success the buttons are left alone, since stop() resets them after its wait.
            if (!((bool)e.Result))
            {
                LC_Counter.Text = message;
                setControls(false);
            }
        }

        private void BW_Connection_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            LC_Counter.Text=e.ProgressPercentage.ToString();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            throw new ApplicationException ("CybeRa test exception");
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Does nothing unless the library offers paired devices and the line is online.
            if (device.CommunicationLibrary is iPairedHandsfreeDevices && (device.LineState == eLineState.ONLINE))
            {
                memoEdit1.Text = "";
                iPairedHandsfreeDevices d = device.CommunicationLibrary as iPairedHandsfreeDevices;
                cVPairedHFDeviceArray l_list = d.GetPairedDevices();

                string l_sData = "";

                // Each device adds seven labelled lines and a blank separator.
                foreach (cVPairedHFDevice l_device in l_list)
                {
                    l_sData += "Name: " + l_device.Name.ToString() + "\r\n";
                    l_sData += "Address: " + l_device.Address.ToString() + "\r\n";
                    l_sData += "Active: " + l_device.Active.ToString() + "\r\n";
                    l_sData += "CALL: " + l_device.CallsSupported.ToString() + "\r\n";
                    l_sData += "SMS: " + l_device.SMSSupported + "\r\n";
                    l_sData += "CALL HISTORY: " + l_device.CallHistorySupported.ToString() + "\r\n";
                    l_sData += "CONTACTS SYNC: " + l_device.ContactsSyncSupported.ToString() + "\r\n";
                    l_sData += "\r\n";
                }

                memoEdit1.Text = l_sData;
            }
        }
    }
}
