/*
 * Shows a device's protocol traffic as a list of timestamped text lines, with the newest line
 * first. The constructor subscribes to the device monitor's NewData event. Each event is moved
 * onto the UI thread if needed and added to a list of at most 128 items. That list is bound to the
 * memo editor and colors each line by direction. On closing, the ExitCloseHandler decides whether
 * to cancel. Only a close that goes ahead unsubscribes from the monitor and closes the transceiver
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SOLRITOR;
using SOLRITOR.Communication;

namespace CybeRa.UIBlocks.Terminal.Forms
{
    public partial class FTerminal : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Consulted in FormClosing to run exit actions and to learn whether the close was
        /// cancelled.
        /// </summary>
        private ExitCloseHandler ech;
        private cCOMDevice _cdDevice;
        private BindingList<cMonitorItem> bindingList;
        private const int MAX_MONITOR_ITEMS = 128;

        public FTerminal(cCOMDevice _device)
        {
            InitializeComponent();
            ech = new ExitCloseHandler(this);

            if (_device == null) throw new ArgumentNullException();
            _cdDevice = _device;
            // This handler is removed in FormClosing only when the close is not cancelled.
            _cdDevice.ProtocolHandler.Monitor.NewData += Monitor_NewData;

            bindingList = new BindingList<cMonitorItem>();
            bindingList.AllowNew = false;
            bindingList.AllowEdit = false;
            bindingList.AllowRemove = false;
            
            monitorBindingSource.DataSource = bindingList;
            // Binds the memo format's Brush to each item's Brush, so RX and TX lines are drawn in
            // different colors.
            repositoryItemMemoFormat.DataBindings.Add("Brush", monitorBindingSource, "Brush", true, DataSourceUpdateMode.OnPropertyChanged);

            transceiverInfoControl.Open(_cdDevice, true);
        }

        private void Monitor_NewData(DateTime time, byte[] data, cProtocol.eDirection direction, string message = null)
        {
            // Monitor events can arrive on a non-UI thread. Invoke blocks that thread until the
            // line is printed, and the IsDisposed check skips printing once the memo has been torn
            // down.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate()
                {
                    if(!memoEditMonitor.IsDisposed) printToMonitor(time, data, direction, message);
                }));
            }
            else
            {
                printToMonitor(time, data, direction, message);
            }
        }

        private void printToMonitor(DateTime time, byte[] data, cProtocol.eDirection direction, string message)
        {
            StringBuilder sb = new StringBuilder();
            // A supplied message replaces the raw bytes. Otherwise the bytes are decoded as ASCII
            // text.
            if (message != null) sb.Append(message);
            else sb.Append(Encoding.ASCII.GetString(data));

            var item = new cMonitorItem
            {
                Text = time.ToString("yy-MM-dd HH:mm:ss") + " " + sb.ToString() + '\n',
                Brush = direction == cProtocol.eDirection.RX ? Brushes.Red : Brushes.Blue
            };

            // The newest item goes to index 0. When the count reaches 129, the item at index 128
            // (the oldest) is removed, so the list stays at 128.
            bindingList.Insert(0, item);
            if (bindingList.Count > MAX_MONITOR_ITEMS) bindingList.RemoveAt(MAX_MONITOR_ITEMS);
        }

        private void FTerminal_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        private void FTerminal_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ech != null)
            {
                ech.ExitCloseActions();

                // A cancelled close leaves the subscription and the transceiver control open, so
                // the monitor keeps working.
                if (ech.IsExitCloseCanceled) e.Cancel = true;
                else
                {
                    _cdDevice.ProtocolHandler.Monitor.NewData -= Monitor_NewData;
                    transceiverInfoControl.Close();
                }
            }
        }

        private void memoEditMonitor_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks each key as handled so the memo's default KeyDown processing does not act on
            // it.
            e.Handled = true;
        }
    }
}
