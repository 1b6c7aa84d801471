/*
 * A base user control that loads device data on a background thread and shows it on the UI thread.
 * Subclasses supply the work by overriding the hooks loadTexts, loadData, showData,
 * reloadInterfaces and setDetailedMode. LoadDataAsync starts a worker; the worker runs loadData
 * when the control is active and the device is ready, then marshals showData to the UI thread.
 * Loads are started by the Load event, a text change, setting Activated to true, and the device
 * coming online. The two-argument constructor subscribes to text-manager and device events, and
 * the Disposed handler removes those subscriptions.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public partial class UC_Base : DevExpress.XtraEditors.XtraUserControl
    {
        protected iTextManager textManager;
        protected iDevice device;
        protected iApplicationFrameInterface appFrame;
        
        bool detailsEnabled = false;
        Thread communicationThread = null;
        bool cancelCommunication = false;
        bool activated = true;

        public UC_Base()
            : base()
        {
        }

        /// <summary>
        /// InitializeComponent runs after both subscriptions, and it wires the Load handler.
        /// UC_Base_Disposed removes the two subscriptions made here.
        /// </summary>
        public UC_Base( iTextManager _textManager, iDevice _device )
        {
            textManager = _textManager;
            textManager.OnChanged += new EventHandler(textManager_OnChanged);

            device = _device;
            device.DeviceLineStateChanged += new dDeviceLineStateChanged(device_DeviceLineStateChanged);

            InitializeComponent();

            this.Disposed += new EventHandler(UC_Base_Disposed);
        }

        public iApplicationFrameInterface ApplicationFrame
        {
            set { appFrame = value; }
        }

        public bool DetailsEnabled
        {
            get { return detailsEnabled;  }
            set 
            { 
                detailsEnabled = value;
                setDetailedMode( detailsEnabled );
            }
        }

        public bool Activated
        {
            get { return activated; }
            // Setting true reloads texts and starts a load. Setting false stops later worker runs
            // from calling loadData, but they still call showData.
            set 
            { 
                activated = value;
                if ( activated )
                {
                    loadTexts();
                    LoadDataAsync();
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread until the running worker ends.
        /// </summary>
        public void StopCommunicationThread()
        {
            cancelCommunication = true;
            if (communicationThread != null && communicationThread.ThreadState != ThreadState.Stopped)
            {
                communicationThread.Join();
            }
        }

        public virtual void Close()
        {

        }

        protected virtual void reloadInterfaces()
        {
        }

        protected virtual void setDetailedMode( bool _value )
        {
        }

        protected virtual void loadTexts()
        {
        }
        
        /// <summary>
        /// BeginInvoke queues showData on the UI thread and returns at once, so the worker does not
        /// wait for the redraw.
        /// </summary>
        protected void showDataThreadSafe()
        {
            if (InvokeRequired == true)
            {
                SOLRITOR.Utils.dBasicCallback cbm = new SOLRITOR.Utils.dBasicCallback(showDataThreadSafe);
                BeginInvoke(cbm);
                return;
            }

            showData();
        }

        protected virtual void showData()
        {
        }

        /// <summary>
        /// When the device comes online, the subclass rebinds its interfaces and a new load starts.
        /// The display is refreshed for every line-state change, including going offline.
        /// </summary>
        protected virtual void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            if (_e.Device.LineState == eLineState.ONLINE)
            {
                reloadInterfaces();
                LoadDataAsync();
            }

            showDataThreadSafe();
        }

        protected virtual void loadData()
        {
        }

        /// <summary>
        /// A new worker is created only if there is none or the previous one has Stopped. A request
        /// made while a worker is running is dropped, not queued. For example, a text change during
        /// a load does not start a second thread.
        /// </summary>
        public void LoadDataAsync()
        {
            if (communicationThread == null || communicationThread.ThreadState == ThreadState.Stopped)
            {
                cancelCommunication = false;
                communicationThread = new Thread(new ThreadStart(communicationThreadMain));
                communicationThread.Start();
            }
        }

        void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
            LoadDataAsync();
        }

        private void UC_Base_Disposed(object sender, EventArgs e)
        {
            textManager.OnChanged -= new EventHandler(textManager_OnChanged);
            device.DeviceLineStateChanged -= new dDeviceLineStateChanged(device_DeviceLineStateChanged);
        }

        /// <summary>
        /// loadData runs only when the control is activated, online and ready for communication.
        /// showDataThreadSafe runs in every case, so the offline state is also shown.
        /// </summary>
        private void communicationThreadMain()
        {
            if (activated == true && device.LineState == eLineState.ONLINE && device.IsDeviceCommunicationReady == true)
            {
                loadData();
            }
            
            showDataThreadSafe();
        }

        /// <summary>
        /// Texts are loaded and the control is repainted before the first load starts, so the
        /// labels are visible while the worker runs.
        /// </summary>
        private void UC_Base_Load(object sender, EventArgs e)
        {
            loadTexts();
            Invalidate();
            Refresh();
            LoadDataAsync();
        }

        public virtual void _KeyDown(object _sender, System.Windows.Forms.KeyEventArgs _e)
        {
        }
    }
}
