/*
 * Gives one device an interactive terminal window. The user types AT commands or picks an OBEX
 * object, a worker thread sends them through the device's communication library, and the reply
 * appears in a read-only memo. Each Send click calls buttonsStateSafe(false), and the worker's
 * finally block calls buttonsStateSafe(true). Device line-state events rebind the AT interfaces
 * and the monitor subscription through fillInterfacesThreadSafe. Monitor lines are marshalled to
 * the UI thread and appended to a black list box that keeps only as many rows as fit. Closing the
 * form unsubscribes and joins any running worker.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using SOLRITOR.Utils;
using SOLRITOR.Communication;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.Communication.Interfaces;
using DevExpress.XtraEditors;
using System.Drawing;
using SOLRITOR.Communication.ATCOMMANDS;
using System.Text;
using SOLRITOR.Communication.OBEX;
using System.IO;
namespace CybeRa.UIBlocks.Terminal.Forms
{
    public partial class FTerminal : XtraForm
    {
        /// <summary>
        /// Format for the status-strip mode label, which pads the mode letter with spaces, so "A"
        /// becomes " A  ".
        /// </summary>
        private const string MODE_TEXT = " {0}  ";
        /// <summary>
        /// Lets insertNewLine re-invoke itself on the UI thread through BeginInvoke.
        /// </summary>
        private delegate void dAddMonitorLineCallback(cMonitorItem _line);
        /// <summary>
        /// Guards the add-then-trim sequence on the monitor list box; insertNewLine takes it only
        /// once it is already on the UI thread.
        /// </summary>
        private readonly object writeLock = new object();
        /// <summary>
        /// Chooses which action and label the lock button has. It flips only when the library
        /// reports success, so a failed lock or unlock leaves the button as it was.
        /// </summary>
        private bool gsmModuleLocked = false;
        /// <summary>
        /// Kept so FormClosing can join the worker once it has been started.
        /// </summary>
        private Thread sendingCommandsThread;
        /// <summary>
        /// Kept so Cancel can abort by its managed thread id and FormClosing and Cancel can join
        /// it.
        /// </summary>
        private Thread sendingOBEXThread;
        private iDevice device;
        /// <summary>
        /// Set by fillInterfacesThreadSafe when the device is online and the library implements the
        /// interface; the offline branch does not clear it.
        /// </summary>
        private iATCommands atCommands;
        private iATCommandsAdvanced gsmATCommands;
        /// <summary>
        /// The monitor of the library last seen online, remembered so the handler can be detached
        /// when the device goes offline or the form closes.
        /// </summary>
        private cSyviRexMonitor monitor;
        /// <summary>
        /// One delegate instance, created in the constructor and reused, so each -= removes the
        /// same instance that += added.
        /// </summary>
        private dMonitorWriteLineEventHandler monitorWriteLineHandler;
        /// <summary>
        /// Created on the UI thread by BT_OBEXSend_Click, as a file or in memory. The library
        /// writes to it on the OBEX worker, and showOBEXResponseSafe reads and closes it.
        /// </summary>
        private Stream outputStream;
        /// <summary>
        /// Needs a non-null device: it reads LongDescription and subscribes to the line-state event
        /// before the first fillInterfacesThreadSafe call sets the initial button states.
        /// </summary>
        public FTerminal(iDevice _device)
        {
            InitializeComponent();

            this.device = _device;

            this.monitorWriteLineHandler = new dMonitorWriteLineEventHandler(monitor_MonitorWriteLine);

            Text = "Terminal - " + device.LongDescription;

            //if device doesnt support iATCommandsLock, hide buttton
            if (device.CommunicationLibrary != null && device.CommunicationLibrary is iATCommandsLock)
            {
                BT_LockUnlockGSMModule.Visible = true;
            }
            else
            {
                BT_LockUnlockGSMModule.Visible = false;
            }

            device.DeviceLineStateChanged += new dDeviceLineStateChanged(device_DeviceLineStateChanged);
            fillInterfacesThreadSafe();

            // Index 0 is "NONE", so OBEX Send passes no parameter until the user picks a type.
            CB_ObexParameterType.SelectedIndex = 0;
        }

        /// <summary>
        /// The event may come from a non-UI thread, hence the thread-safe refill.
        /// </summary>
        void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            fillInterfacesThreadSafe();
        }

        private void BT_Send_Click(object sender, EventArgs e)
        {
            if (device.LineState != eLineState.ONLINE)
            {
                XtraMessageBox.Show(this, "Device is  not connected.", "CybeRa",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both Send buttons are turned off and Cancel on before the worker starts;
            // sendATCommands re-enables them in its finally block.
            buttonsStateSafe(false);

            sendingCommandsThread = new Thread(new ThreadStart(sendATCommands));
            sendingCommandsThread.Start();
        }

        private void FTerminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing waits for any running AT or OBEX worker to finish, so neither outlives the
            // form, and detaches the form from the device and its monitor.
            device.DeviceLineStateChanged -= device_DeviceLineStateChanged;
            if (monitor != null)
                monitor.MonitorWriteLine -= monitorWriteLineHandler;
            if (sendingCommandsThread != null && sendingCommandsThread.ThreadState != ThreadState.Stopped)
            {
                sendingCommandsThread.Join();
            }
            if (sendingOBEXThread != null && sendingOBEXThread.ThreadState != ThreadState.Stopped)
            {
                sendingOBEXThread.Join();
            }
        }

        /// <summary>
        /// Off the UI thread it posts itself with BeginInvoke and returns at once, so the refresh
        /// happens later. When online it picks up the AT interfaces, enables Send only if plain AT
        /// commands exist, resets the GSM checkbox and enables it if the advanced interface exists,
        /// and subscribes to the monitor. When offline it unsubscribes and disables Send.
        /// </summary>
        private void fillInterfacesThreadSafe()
        {
            if (InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(fillInterfacesThreadSafe);
                this.BeginInvoke(d, new object[] { });
            }
            else
            {
                if (device == null)
                {
                    BT_Send.Enabled = false;
                    return;
                }

                if (device.LineState == eLineState.ONLINE)
                {
                    if (device.CommunicationLibrary is iATCommands)
                    {
                        atCommands = device.CommunicationLibrary as iATCommands;
                    }
                    if (device.CommunicationLibrary is iATCommandsAdvanced)
                    {
                        gsmATCommands = device.CommunicationLibrary as iATCommandsAdvanced;
                    }

                    BT_Send.Enabled = (device.LineState == eLineState.ONLINE && atCommands != null);

                    CB_UseGSMModule.Checked = false;
                    CB_UseGSMModule.Enabled = (gsmATCommands != null);

                    // The subscription made here is removed by the offline branch below and by
                    // FormClosing.
                    monitor = (device.CommunicationLibrary as iBasicDevice).Monitor;
                    monitor.MonitorWriteLine += monitorWriteLineHandler;
                }
                else
                {
                    if (monitor != null)
                        monitor.MonitorWriteLine -= monitorWriteLineHandler;
                    BT_Send.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Takes object so it fits dUniversalCallback for BeginInvoke, and the value must be a
        /// bool. False means a send is running: both Send buttons are off and Cancel is on. True is
        /// the reverse.
        /// </summary>
        private void buttonsStateSafe(object _state)
        {
            if (this.InvokeRequired)
            {
                dUniversalCallback d = new dUniversalCallback(buttonsStateSafe);
                this.BeginInvoke(d, new object[] { _state });
            }
            else
            {
                BT_OBEXSend.Enabled = BT_Send.Enabled = (bool)_state;
                BT_OBEXCancel.Enabled = !(bool)_state;
            }
        }

        /// <summary>
        /// A string replaces the memo with that one line. A cATResponse becomes a "Result:" line
        /// plus one "DataN:" line per data entry, numbered from 1, so two entries give three lines.
        /// Other types leave the memo unchanged.
        /// </summary>
        private void showResponseSafe(object _response)
        {
            if (TB_Response.InvokeRequired)
            {
                dUniversalCallback d = new dUniversalCallback(showResponseSafe);
                this.BeginInvoke(d, new object[] { _response });
            }
            else
            {
                if (_response is string)
                {
                    this.TB_Response.Lines = new string[] { (string)_response };
                }
                else if (_response is cATResponse)
                {
                    cATResponse cmdResponse = (cATResponse)_response;
                    List<string> lines = new List<string>();
                    lines.Add(String.Format("Result: {0}", cmdResponse.Result));

                    for (int i = 0; i < cmdResponse.Data.Length; i++)
                    {
                        lines.Add(String.Format("Data{0}: {1}", i + 1, cmdResponse.Data[i]));
                    }

                    this.TB_Response.Lines = lines.ToArray();
                }
            }
        }

        /// <summary>
        /// Accepts either an error string, which closes the pending output stream and shows the
        /// message, or the object[] {eResponseCode, Stream} that sendOBEX builds.
        /// </summary>
        private void showOBEXResponseSafe(object _response)
        {
            if (TB_Response.InvokeRequired)
            {
                dUniversalCallback d = new dUniversalCallback(showOBEXResponseSafe);
                this.BeginInvoke(d, new object[] { _response });
            }
            else
            {
                if (_response is string)
                {
                    this.ME_OBEXResponse.Lines = new string[] { (string)_response };
                    outputStream.Close();
                    return;
                }

                eResponseCode responseCode = (eResponseCode)((Object[])_response)[0];
                Stream responseData = (Stream)((Object[])_response)[1];

                // The library has just written to the stream, leaving its position at the end;
                // without rewinding, Read would return nothing.
                responseData.Seek(0, SeekOrigin.Begin);
                byte[] data = new byte[10000];
                // Only the first 10000 bytes are previewed. A 25000-byte response shows bytes
                // 0–9999, while a file target still holds all of it. count is used because Read
                // may return fewer bytes than asked.
                int count = responseData.Read(data, 0, (responseData.Length > 10000 ? 10000 : (int)responseData.Length));
                // This is the same object as outputStream, so closing it also ends the file
                // target.
                responseData.Close();

                string[] lines = new string[] { "Response code: " + responseCode.ToString(),
                                                 "Response data: ",
                                                 Encoding.UTF8.GetString(data, 0, count) };

                this.ME_OBEXResponse.Lines = lines;

            }
        }

        /// <summary>
        /// Runs on sendingCommandsThread. Each non-blank line of the command box is sent in order,
        /// either straight to the GSM module when the checkbox is ticked or through the normal AT
        /// path, which waits for OK or ERROR. Each reply overwrites the previous one in the
        /// response box.
        /// </summary>
        private void sendATCommands()
        {
            try
            {
                for (int i = 0; i < TB_Command.Lines.Length; i++)
                {
                    if (TB_Command.Lines[i].Trim().Length == 0)
                        continue;

                    //mora se cekati imeidatni response
                    showResponseSafe("Waiting for response...");

                    cATResponse response;

                    try
                    {
                        if (CB_UseGSMModule.Checked)
                        {
                            // The timeout in ms comes from the spinner, which runs from 0 to 60000
                            // in steps of 100, and the retry count from 0 to 10.
                            response = gsmATCommands.SendATCommandDirectly2GSM(TB_Command.Lines[i], Convert.ToInt32(NUD_TimeOut.Value), (int)NUD_RepeateOnError.Value);
                        }
                        else
                        {
                            response = atCommands.SendATCommand(TB_Command.Lines[i], eATResponse.OK | eATResponse.ERROR, eATResponse.NOT_DEFINED, Convert.ToInt32(NUD_TimeOut.Value), (uint)NUD_RepeateOnError.Value);
                        }
                    }
                    catch (ComLibraryException cl_err)
                    {
                        // A command timeout stops the whole batch: the remaining lines are not
                        // sent, but finally still re-enables the buttons. Any other library error
                        // is rethrown on the worker thread.
                        if (cl_err.ErrorCode == ComLibraryException.eComLibraryErrorCode.ER_COMMANDTIMEOUT)
                        {
                            showResponseSafe(cl_err.Message);
                            return;
                        }

                        throw cl_err;
                    }

                    if (response == null)
                    {
                        showResponseSafe("ERROR returned null");
                    }
                    else
                    {
                        showResponseSafe(response);
                    }

                    // With more than one line in the box, each command, including the last, is
                    // followed by a 500 ms pause; a one-line box has none.
                    if (TB_Command.Lines.Length > 1)
                        Thread.Sleep(500);
                }
            }
            finally
            {
                buttonsStateSafe(true);
            }
        }

        /// <summary>
        /// Runs on sendingOBEXThread with an object[] holding the object name and the parameter
        /// bytes or null, and always uses GET. A null parameter selects the parameterless overload.
        /// Library errors go to showOBEXResponseSafe as text, and success passes the response code
        /// together with outputStream.
        /// </summary>
        private void sendOBEX(object _params)
        {
            string objectName = ((Object[])_params)[0].ToString();
            byte[] parameter = (byte[])((Object[])_params)[1];

            try
            {
                //mora se cekati imeidatni response
                showResponseSafe("Waiting for response...");

                eResponseCode response;

                try
                {
                    iBasicDevice basicDevice = (iBasicDevice)device.CommunicationLibrary;

                    if (parameter == null)
                    {
                        response = basicDevice.RunObexCommand(objectName, eObexMethod.GET, outputStream, (int)UD_OBEXTimeout.Value);
                    }
                    else
                    {
                        response = basicDevice.RunObexCommand(objectName, parameter, eObexMethod.GET, outputStream, (int)UD_OBEXTimeout.Value);
                    }
                }
                catch (ComLibraryException cl_err)
                {
                    showOBEXResponseSafe(cl_err.Message);
                    return;
                }

                showOBEXResponseSafe(new object[] { response, outputStream });
            }
            finally
            {
                buttonsStateSafe(true);
            }
        }

        /// <summary>
        /// Owner drawing lets each row use the brush stored in its cMonitorItem. The bounds check
        /// covers draw calls where Index is -1, as for an empty list.
        /// </summary>
        private void LB_Monitor_DrawItem(object sender, DrawItemEventArgs e)
        {
            LB_Monitor.DrawMode = DrawMode.OwnerDrawFixed;
            e.DrawBackground();

            if (e.Index >= 0 && e.Index < LB_Monitor.Items.Count)
            {
                cMonitorItem monitorItem = (cMonitorItem)LB_Monitor.Items[e.Index];
                e.Graphics.DrawString(monitorItem.Text, e.Font, monitorItem.Brush, e.Bounds, StringFormat.GenericDefault);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Filters by the Show menu. DATA lines are dropped if DATA is unchecked or the text is
        /// blank, and ERROR lines if the item labelled TEXT is unchecked; other groups are ignored.
        /// A DATA line "\r\nOK\r\n" coming in becomes "&lt;&lt; A ..OK.." in green, outgoing lines
        /// start "&gt;&gt;" in red, and errors get "--" in yellow.
        /// </summary>
        private void monitor_MonitorWriteLine(object sender, cMonitorWriteLineEventArgs _line)
        {
            cMonitorItem item;
            switch (_line.Group)
            {
                case eSyviRexMonitorGroup.DATA:
                    if (!TSMI_DATA.Checked) return;
                    if (_line.Text.Trim().Length == 0) return;
                    string text = "";
                    text = _line.Text;
                    item = new cMonitorItem();
                    string mode = _line.Mode == eSyviRexCommunicationMode.OBEX ? "O" : "A";
                    // The status strip shows the mode of the last data line seen: O for OBEX, A
                    // for anything else.
                    updateCommunicationModeSafe(mode);
                    item.Brush = _line.Direction == eSyviRexCommunicationDirection.IN ? Brushes.Green : Brushes.Red;
                    item.Text = string.Format("{0} {1} {2}", _line.Direction == eSyviRexCommunicationDirection.IN ? "<<" : ">>", mode, text.Replace('\n', '.').Replace('\r', '.'));

                    break;
                case eSyviRexMonitorGroup.ERROR:
                    if (!TSMI_ERROR.Checked) return;
                    item = new cMonitorItem();
                    item.Brush = Brushes.Yellow;
                    item.Text = string.Format("{0} {1}", "--", _line.Text);

                    break;
                default:
                    return;
            }
            insertNewLine(item);
        }

        /// <summary>
        /// Trims from the top to the rows that fit, assuming 14 px rows. A 264 px list holds 264 /
        /// 14 = 18 rows, so adding a 19th removes the oldest at index 0.
        /// </summary>
        private void updateMonitorLines()
        {
            int monitorHeight = LB_Monitor.Height;
            int monitorLines = monitorHeight / 14; //14 - Item height
            while (LB_Monitor.Items.Count > monitorLines && LB_Monitor.Items.Count > 0)
            {
                LB_Monitor.Items.RemoveAt(0);
            }
        }

        /// <summary>
        /// Monitor events can arrive on any thread. This posts itself to the UI thread with
        /// BeginInvoke, so lines are added in the order they were posted.
        /// </summary>
        private void insertNewLine(cMonitorItem _line)
        {
            if (this.InvokeRequired)
            {
                dAddMonitorLineCallback d = new dAddMonitorLineCallback(insertNewLine);
                this.BeginInvoke(d, new object[] { _line });
            }
            else
            {
                lock (writeLock)
                {
                    LB_Monitor.Items.Add(_line);
                    updateMonitorLines();
                }
            }
        }

        /// <summary>
        /// Returns early on a disposed form, because BeginInvoke on a disposed control throws, and
        /// late monitor events can still arrive while the form closes.
        /// </summary>
        private void updateCommunicationModeSafe(object _mode)
        {
            if (this.IsDisposed) return;

            if (this.InvokeRequired)
            {
                dUniversalCallback d = new dUniversalCallback(updateCommunicationModeSafe);
                this.BeginInvoke(d, new object[] { _mode });
            }
            else
            {
                TSSL_CommunicationMode.Text = String.Format(MODE_TEXT, (string)_mode);
            }
        }

        /// <summary>
        /// Toggles between lock and unlock. The button is visible only if the library implemented
        /// iATCommandsLock when the form was built.
        /// </summary>
        private void BT_LockUnlockGSMModule_Click(object sender, EventArgs e)
        {
            if (device.LineState != eLineState.ONLINE)
                return;

            iATCommandsLock lockInterface = device.CommunicationLibrary as iATCommandsLock;

            if (gsmModuleLocked)
            {
                if (lockInterface.UnlockGSMModule())
                {
                    BT_LockUnlockGSMModule.Text = "Lock GSM module";
                    gsmModuleLocked = false;
                }
            }
            else
            {
                if (lockInterface.LockGSMModule())
                {
                    BT_LockUnlockGSMModule.Text = "Unlock GSM module";
                    gsmModuleLocked = true;
                }
            }
        }

        /// <summary>
        /// Only stores the chosen path in the label. The file itself is created, truncating any old
        /// content, each time OBEX Send is clicked.
        /// </summary>
        private void BT_SetOutputFile_Click(object sender, EventArgs e)
        {
            SFD_OutputFile.CheckFileExists = false;
            SFD_OutputFile.CheckPathExists = true;
            SFD_OutputFile.OverwritePrompt = true;

            if (SFD_OutputFile.ShowDialog(this) == DialogResult.OK)
            {
                L_OutputFileName.Text = SFD_OutputFile.FileName;
            }
        }

        private void BT_OBEXSend_Click(object sender, EventArgs e)
        {
            if (device.LineState != eLineState.ONLINE)
            {
                XtraMessageBox.Show(this, "Device is  not connected.", "CybeRa",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The output goes to a new file at the label's path. If no path is set, or creating
            // the file fails after the error has been shown, it goes to a memory stream instead.
            outputStream = null;
            if (L_OutputFileName.Text.Trim().Length != 0)
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(L_OutputFileName.Text, FileMode.Create, FileAccess.ReadWrite);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Failed to create OBEX output file!\r\n" + ex.Message, "CybeRa",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                outputStream = fs;
            }
            if (outputStream == null)
            {
                outputStream = new MemoryStream();
            }

            byte[] paramBytes;
            // The parameter is encoded from the combo text. Int uses BitConverter, so byte order
            // follows the machine: on little-endian hardware 258 gives 02 01 00 00, and unparsable
            // text sends 0. The string types encode the text box content, and NONE or anything
            // else sends no parameter.
            switch (CB_ObexParameterType.Text)
            {
                case "NONE":
                    paramBytes = null;
                    break;
                case "Int":
                    int paramInt;
                    if (!Int32.TryParse(TB_ObexParameter.Text, out paramInt))
                    {
                        paramBytes = BitConverter.GetBytes(0);
                    }
                    else
                        paramBytes = BitConverter.GetBytes(paramInt);
                    break;
                case "ASCII string":
                    paramBytes = Encoding.ASCII.GetBytes(TB_ObexParameter.Text.ToCharArray());
                    break;
                case "UTF8 string":
                    paramBytes = Encoding.UTF8.GetBytes(TB_ObexParameter.Text.ToCharArray());
                    break;
                default:
                    paramBytes = null;
                    break;
            }

            buttonsStateSafe(false);

            // The object name and parameter are read here on the UI thread and handed to the
            // worker as one object[].
            sendingOBEXThread = new Thread(new ParameterizedThreadStart(sendOBEX));
            sendingOBEXThread.Start(new object[] { CB_ObexObject.Text, paramBytes });
        }

        /// <summary>
        /// Asks the library to abort the operation on the OBEX worker's thread id, then blocks the
        /// UI thread with a wait cursor until the worker exits. The finally block restores the
        /// cursor even if Join throws.
        /// </summary>
        private void BT_OBEXCancel_Click(object sender, EventArgs e)
        {
            if (sendingOBEXThread != null)
            {
                iBasicDevice basicDevice = device.CommunicationLibrary as iBasicDevice;

                basicDevice.Abort(sendingOBEXThread.ManagedThreadId);

                Cursor old = Cursor;
                Cursor = Cursors.WaitCursor;
                try
                {
                    sendingOBEXThread.Join();
                }
                finally
                {
                    Cursor = old;
                }
            }
        }

        private void CB_ObexParameterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
    }
}
