/*
 * A WinForms block that shows the state of a connected device: battery readings, GSM signal and
 * network, SIM and internet status, and a grid of device identifiers with serial number and
 * protocol. The constructor connects it to a text manager, to the device's line-state event and to
 * optional battery and GSM state sources, whose change events redraw their section through
 * showBattData and showGSMData. When the device is online, raw identifiers are fetched through an
 * identification interface and parsed into a cached object. Going offline clears that cache and
 * unsubscribes the state events. A details button switches the block between a short and a tall
 * fixed height and then runs an optional callback, while label and progress-bar updates are routed
 * through setters that use Invoke when called off the control's thread.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Win.Gauges.Linear;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.ModemConfiguration;
using SOLRITOR.Utils;
using UpdateTool.PackageObjectLibrary;
using System.Drawing;
using SOLRITOR.Communication.ATCOMMANDS;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public partial class UC_GDPInfo : UC_Empty
    {
        /// <summary>
        /// Height in pixels of the collapsed block. Load and the details toggle set the minimum,
        /// current and maximum heights all to this value, so the user cannot resize it.
        /// </summary>
        private const int NORMALSIZE = 110;
        /// <summary>
        /// Height used while the details button is checked, which leaves room for the identifier
        /// grid and the details panel that become visible then.
        /// </summary>
        private const int EXTENDEDSIZE = 330;

        /// <summary>
        /// Source of raw identifier bytes. It is set from the constructor argument only when that
        /// argument is non-null, and reloadInterfaces replaces it when the device's communication
        /// library implements iIdentification.
        /// </summary>
        iIdentification identInteface;
        /// <summary>
        /// Parsed identifiers cached for the current connection. Null means not loaded: loadData
        /// fetches only while it is null, and both going offline and reloadInterfaces set it back
        /// to null to force a new fetch.
        /// </summary>
        cIdentificators identificators;
        iDisplayManagement _displayManager = null;
        iBateryStateInterface _battery = null;
        iGSMModuleStateInterface _GSMModuleState = null;
        iModemConfigurationInterface _ModemConfiguration = null;
        /// <summary>
        /// True only while the details view is expanded; detailsBut_CheckedChanged keeps it in step
        /// with the button.
        /// </summary>
        bool _advancedMode;

        private System.ComponentModel.IContainer components;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent1;
        private LinearScaleComponent linearScaleComponent1;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent1;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent2;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent3;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent4;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent5;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent6;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent7;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent8;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent9;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent10;
        private LabelControl labelControl1;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent2;
        private LinearScaleComponent linearScaleComponent2;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent11;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent12;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent13;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent14;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent15;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent16;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent17;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent18;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent19;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent20;
        private LinearGauge linearGauge2;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent4;
        private LinearScaleComponent linearScaleComponent4;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent31;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent32;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent33;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent34;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent35;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent36;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent37;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent38;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent39;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent40;
        private LabelControl labelControl2;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent5;
        private LinearScaleComponent linearScaleComponent5;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent41;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent42;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent43;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent44;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent45;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent46;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent47;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent48;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent49;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent50;
        private LabelControl NetworkNameLbl;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent6;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent7;
        private LinearGauge linearGauge3;
        private LinearScaleBackgroundLayerComponent linearScaleBackgroundLayerComponent8;
        private LinearScaleComponent linearScaleComponent6;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent51;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent52;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent53;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent54;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent55;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent56;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent57;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent58;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent59;
        private LinearScaleStateIndicatorComponent linearScaleStateIndicatorComponent60;
        /// <summary>
        /// Its ValueChanged handler copies the track bar value into the text of both progress bars
        /// below.
        /// </summary>
        private TrackBar trackBar1;
        private GridControl GC_Identificators;
        private GridView GV_Components;
        private GridColumn GC_Name;
        private GridColumn GC_Version;
        private PictureBox PB_Photo;
        private SimpleButton screenBut;
        private CheckButton detailsBut;
        private PanelControl DetailsPanelControl;
        private LabelControl LC_SIMStateV;
        private LabelControl LC_SIMState;
        private LabelControl LC_Imei;
        private LabelControl LC_GPRSV;
        private LabelControl LC_ImeiV;
        private LabelControl LC_GSMVersionV;
        private LabelControl LC_GPRS;
        private LabelControl LC_GSMVersion;
        private LabelControl LC_Charging;
        private LabelControl LC_ChargingV;
        private LabelControl LC_Voltage;
        private LabelControl LC_VoltageV;
        private LabelControl LC_AdapterV;
        private LabelControl LC_Adapter;
        private GroupControl groupControl2;
        private GroupControl groupControl1;
        /// <summary>
        /// showGSMData writes the signal, scaled to a percentage, into its text, or "0" while
        /// offline or without a GSM source.
        /// </summary>
        private ProgressBarControl gsmPB;
        /// <summary>
        /// showBattData writes the capacity times ten into its text, or "0" while offline or
        /// without a battery source.
        /// </summary>
        private ProgressBarControl batteryPB;
        private SimpleButton internetBut;

        public iGSMModuleStateInterface GSMModuleState
        {
            get
            {
                return _GSMModuleState;
            }
            set
            {
                // The handler is detached from the previous source first, so a replaced object no
                // longer redraws this block.
                if (_GSMModuleState != null)
                    _GSMModuleState.GSMStateChanged -= _GSMModuleState_GSMStateChanged;
                _GSMModuleState = value;
                // The new source is subscribed only while the device is online. Otherwise the next
                // online transition in _device_DeviceLineStateChanged attaches it. The setter
                // itself does not redraw the GSM section.
                if ((_GSMModuleState != null) && (_device.LineState == eLineState.ONLINE))
                    _GSMModuleState.GSMStateChanged += _GSMModuleState_GSMStateChanged;
            }
        }

        public iBateryStateInterface Battery
        {
            get
            {
                return _battery;
            }
            set
            {
                if (_battery != null)
                    _battery.BateryStateChanged -= _battery_BateryStateChanged;
                _battery = value;
                // Same rule as GSMModuleState: subscribe now only when online, and leave later
                // attachment to the online transition.
                if ((_battery != null) && (_device.LineState == eLineState.ONLINE))
                    _battery.BateryStateChanged += _battery_BateryStateChanged;
            }
        }


        public iIdentification IdentificationInteface
        {
            get { return identInteface; }
            // Plain assignment. Unlike the constructor, it also stores null, which makes loadData
            // skip fetching until reloadInterfaces finds an interface.
            set { identInteface = value; }
        }

        public CybeRa.UIBlocks.Interfaces.DeviceManager.iDevice Device
        {
            get
            {
                return _device;
            }
            set
            {
                // Only the field is replaced; the line-state handler subscribed in the constructor
                // is not moved to the new object.
                _device = value;
            }
        }

        public iDisplayManagement DisplayManager
        {
            get
            {
                return _displayManager;
            }
            set
            {
                _displayManager = value;
            }
        }

        /// <summary>
        /// Optional callback that runs after the details toggle changes the block's size; when it
        /// is null, nothing is notified.
        /// </summary>
        dNoParam dRefreshBlock;

        public dNoParam delRefreshBlock
        {
            get
            {
                return dRefreshBlock;
            }
            set
            {
                dRefreshBlock = value;
            }
        }

        /// <summary>
        /// Read-only; only the details toggle changes the underlying flag.
        /// </summary>
        public bool AdvancedMode
        {
            get
            {
                return _advancedMode;
            }
        }


        public iModemConfigurationInterface ModemConfiguration
        {
            get
            {
                return _ModemConfiguration;
            }
            set
            {
                _ModemConfiguration = value;
            }
        }

        public UC_GDPInfo(iTextManager aTextManager, iDevice aDevice, iDisplayManagement aDisplayManager, iBateryStateInterface aBattery, iGSMModuleStateInterface aGSMModuleState, iIdentification anIdentificators, iModemConfigurationInterface aModemConfiguration)
            : base(aTextManager, aDevice)
        {
            // The controls must exist before the constructor writes captions and data into them
            // below.
            InitializeComponent();
            _displayManager = aDisplayManager;
            _textManager.OnChanged += new EventHandler(_textManager_OnChanged);
            // The text and line-state subscriptions last for the block's lifetime. Only the
            // battery and GSM subscriptions are later dropped and re-added on line-state changes.
            _device.DeviceLineStateChanged += _device_DeviceLineStateChanged;

            _battery = aBattery;
            _GSMModuleState = aGSMModuleState;
            _ModemConfiguration = aModemConfiguration;

            if(_battery != null)
            {
                // This subscribes whatever the line state is, unlike the property setters.
                // showBattData then draws real values when online and Unknown placeholders
                // otherwise.
                _battery.BateryStateChanged += new EventHandler(_battery_BateryStateChanged);
                showBattData();
            }

            if(_GSMModuleState != null)
            {
                _GSMModuleState.GSMStateChanged += new EventHandler(_GSMModuleState_GSMStateChanged);
                showGSMData();
            }

            // A null identification source leaves identInteface unset, so loadData does not fetch
            // until reloadInterfaces takes one from the device's communication library.
            if((anIdentificators != null))
            {
                identInteface = anIdentificators;
            }

            // InitFormTexts replaces this literal with the localized title on the next line but
            // one.
            Title = "Device Info";

            InitFormTexts();
            _advancedMode = false;
        }

        /// <summary>
        /// Reapplies every localized caption. It runs from the constructor and again whenever the
        /// text manager reports a change, and it ends with a marshalled Refresh so the new captions
        /// are repainted.
        /// </summary>
        protected override void InitFormTexts()
        {
            Title = _textManager.GetText("JT_DS_DeviceInfo");
            labelControl1.Text =	_textManager.GetText("JT_DS_Batery");
            labelControl2.Text =	_textManager.GetText("JT_DS_GSMSignal");
            screenBut.Text =	_textManager.GetText("JT_DS_DeviceDisplay");
            internetBut.Text =   _textManager.GetText("JT_CFG_GSET_ConnectInternet");
            detailsBut.Text =	_textManager.GetText("JT_CFE_ShowDetails");
            
            LC_Charging.Text =    _textManager.GetText("JT_DS_BateryCharging");
            LC_Adapter.Text =    _textManager.GetText("JT_DS_Adapter");
            LC_Voltage.Text =    _textManager.GetText("JT_DS_BateryVoltage");
            LC_GPRS.Text =    _textManager.GetText("JT_DS_GSMInternet");
            LC_SIMState.Text =    _textManager.GetText("JT_DS_SIM");
            LC_Imei.Text =    _textManager.GetText("JT_DS_IMEI");
            LC_GSMVersion.Text =    _textManager.GetText("JT_DS_GSMVersion");

            // The battery group box reuses the same text key as labelControl1.
            groupControl1.Text =    _textManager.GetText("JT_DS_Batery");
            groupControl2.Text =    _textManager.GetText("JT_DS_GSM");
            RefreshThreadSafe();
        }



        #region threadsafe - section


        /// <summary>
        /// Repaints on the UI thread. From another thread, it calls itself again through a
        /// synchronous Invoke; there InvokeRequired is false, so Refresh runs.
        /// </summary>
        private void RefreshThreadSafe()
        {
            if (InvokeRequired)
            {
                dNoParam d = new dNoParam(RefreshThreadSafe);
                Invoke(d);
            }
            else
            {
                Refresh();
            }
        }


        #endregion


        #region own events support

        private void UC_GDPInfo_Load(object sender, EventArgs e)
        {
            //for simple mode only
            this.MinimumSize = new System.Drawing.Size(0, NORMALSIZE);
            //for basic size
            this.Size = new System.Drawing.Size(0, NORMALSIZE);
            // Equal minimum and maximum heights pin the block to NORMALSIZE. A zero width in
            // MinimumSize and MaximumSize leaves the width unconstrained.
            this.MaximumSize = new System.Drawing.Size(0, NORMALSIZE);
            this.AutoScroll = false;

            detailsBut.Enabled = true;
            // The display and internet buttons need a live connection;
            // _device_DeviceLineStateChanged keeps them in step afterwards.
            screenBut.Enabled = _device.LineState == eLineState.ONLINE;
            internetBut.Enabled = _device.LineState == eLineState.ONLINE;
            // showData runs before loadData, so the grid drawn here holds only what identificators
            // already contained. Values fetched by loadData reach the grid on a later
            // showIdentificators call, such as from a line-state change, the details toggle or a
            // text change.
            showData();
            loadData();
        }

        private void screenBut_Click(object sender, EventArgs e)
        {
            // Nothing happens when no display manager was supplied. The form is shown modally, so
            // this handler blocks until the user closes it.
            if (_displayManager != null)
            {
                PhoneDisplayForm frm = new PhoneDisplayForm(_textManager, _displayManager);
                frm.ShowDialog();
            }
        }

        private void _textManager_OnChanged(object sender, EventArgs e)
        {
            // The text manager may raise the event from any thread. The handler calls itself on
            // the UI thread and returns, so the body runs once, on that thread.
            if (InvokeRequired)
            {
                Invoke(new EventHandler(_textManager_OnChanged), sender, e);
                return;
            }
            // Captions come first, then the GSM and battery sections, which look up localized
            // values. reloadInterfaces then refetches identifiers and rebuilds the grid with the
            // new language.
            InitFormTexts();
            showGSMData();
            showBattData();
            reloadInterfaces();
            Refresh();
        }

        private void _device_DeviceLineStateChanged(object _sender, CybeRa.UIBlocks.Interfaces.DeviceManager.cDeviceEventArgs _e)
        {
            // Drives every connection-dependent piece: the buttons, the identifier cache and the
            // battery and GSM subscriptions.
            if (_e.Device.LineState == eLineState.ONLINE)
            {
                SetScreenBut_Enabled(true);
                SetInternetBut_Enabled(true);
                // loadData fetches only while identificators is null, and the offline branch
                // guarantees that after any disconnect.
                loadData();
                if(_GSMModuleState != null)
                {
                    // Removing before adding keeps a single subscription, even when the
                    // constructor or a setter already attached this handler.
                    _GSMModuleState.GSMStateChanged -= _GSMModuleState_GSMStateChanged;
                    _GSMModuleState.GSMStateChanged += _GSMModuleState_GSMStateChanged;
                }
                if( _battery != null)
                {
                    _battery.BateryStateChanged -= _battery_BateryStateChanged;
                    _battery.BateryStateChanged += _battery_BateryStateChanged;
                }
            }
            else
            {
                SetScreenBut_Enabled(false);
                SetInternetBut_Enabled(false);
                // Dropping the cache makes the next online transition fetch identifiers from the
                // device again.
                identificators = null;
                if(_GSMModuleState != null)
                {
                    _GSMModuleState.GSMStateChanged -= _GSMModuleState_GSMStateChanged;
                }
                if(_battery != null)
                {
                    _battery.BateryStateChanged -= _battery_BateryStateChanged;
                }
            }
            // These calls run in both branches. Online, they show fresh values. Offline, they show
            // Unknown placeholders and a grid holding only the serial-number and protocol rows.
            showData();
            showGSMData();
            showBattData();
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Both bars get the same raw track bar value as text; no scaling is applied here.
            gsmPB.Text = trackBar1.Value.ToString();
            batteryPB.Text = trackBar1.Value.ToString();
        }

        private void _GSMModuleState_GSMStateChanged(object sender, EventArgs e)
        {
            // The GSM section is redrawn in full from the source's current properties on each
            // change.
            showGSMData();
        }

        private void _battery_BateryStateChanged(object sender, EventArgs e)
        {
            // The battery section is likewise redrawn in full from the source on each change.
            showBattData();
        }

        private void detailsBut_CheckedChanged(object sender, EventArgs e)
        {
            // Identifiers are refetched only while online. Offline, reloadInterfaces is skipped,
            // and the grid is only shown or hidden with its current contents.
            if(Device.LineState == eLineState.ONLINE)
            {
                reloadInterfaces();
            }

            // Layout is suspended so the visibility and size changes settle in one pass. The
            // finally block resumes layout even if the callback throws.
            this.SuspendLayout();
            try
            {
                GC_Identificators.Visible = detailsBut.Checked;
                DetailsPanelControl.Visible = detailsBut.Checked;
                if (detailsBut.Checked)
                {
                    //for extended mode only
                    _advancedMode = true;
                    // The 650-pixel minimum width with equal minimum and maximum heights makes the
                    // block exactly EXTENDEDSIZE tall and at least 650 pixels wide.
                    this.MinimumSize = new System.Drawing.Size(650, EXTENDEDSIZE);
                    this.Size = new System.Drawing.Size(0, EXTENDEDSIZE);
                    this.MaximumSize = new System.Drawing.Size(0, EXTENDEDSIZE);
                    this.AutoScroll = false;
                }
                else
                {
                    //for the basic size
                    _advancedMode = false;
                    // Collapsing keeps the 650-pixel width minimum set when expanding, unlike
                    // Load, which leaves the width unconstrained.
                    this.MinimumSize = new System.Drawing.Size(650, NORMALSIZE);
                    this.Size = new System.Drawing.Size(0, NORMALSIZE);
                    this.MaximumSize = new System.Drawing.Size(0, NORMALSIZE);
                }
                if (dRefreshBlock != null)
                {
                    // Invoke runs the callback synchronously on this control's thread, so it
                    // finishes before ResumeLayout in the finally block.
                    Invoke(dRefreshBlock);
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }
        #endregion



        #region  This method is used to loading the conenected device identifiactors
        /// <summary>
        /// Rebuilds the grid on the UI thread, using the same self-invoking pattern as
        /// RefreshThreadSafe.
        /// </summary>
        private void showIdentificators_threadsafe()
        {
            if (InvokeRequired)
            {
                dNoParam d = new dNoParam(showIdentificators_threadsafe);
                Invoke(d);
            }
            else
            {
                showIdentificators();
            }
        }

        /// <summary>
        /// A fresh two-column string table is built on each call rather than editing rows;
        /// assigning it as the data source replaces the grid contents.
        /// </summary>
        private void showIdentificators()
        {
            DataTable dt = new DataTable("Identificators");
            DataColumn dc = dt.Columns.Add();
            dc.Caption = "Name";
            dc.DataType = typeof(string);
            dc.ColumnName = "Name";

            dc = dt.Columns.Add();
            dc.Caption = "Value";
            dc.DataType = typeof(string);
            dc.ColumnName = "Value";

            // Each known identifier gets a row only when present, in a fixed order. For example,
            // with only Hardware and Build parsed, the grid shows Hardware, Build, serial number
            // and protocol.
            if (identificators != null)
            {
                if (identificators[eIdentId.Hardware] != null)
                    dt.Rows.Add(_textManager.GetText("JT_DS_Hardware"), getIdentificatorsValue(eIdentId.Hardware));
                if (identificators[eIdentId.Software] != null)
                    dt.Rows.Add(_textManager.GetText("JT_DS_Sofware"), getIdentificatorsValue(eIdentId.Software));
                if (identificators[eIdentId.Build] != null)
                    dt.Rows.Add(_textManager.GetText("JT_DS_Build"), getIdentificatorsValue(eIdentId.Build));
                if (identificators[eIdentId.Keyboard] != null)
                    dt.Rows.Add(_textManager.GetText("JT_DS_Keyboard"), getIdentificatorsValue(eIdentId.Keyboard));
                if (identificators[eIdentId.Bootloader] != null)
                    dt.Rows.Add(_textManager.GetText("JT_DS_Bootloader"), getIdentificatorsValue(eIdentId.Bootloader));
            }
            // These two rows come from the device object, so they appear even when no identifiers
            // were loaded.
            dt.Rows.Add(_textManager.GetText("JT_DS_SERIALNUMBER"), Device.SerialNumber);
            dt.Rows.Add(_textManager.GetText("JT_DS_ComProtocol"), Device.CommunicationProtocol);

            SetGCIdentificatorsDataSource(dt);
        }

        /// <summary>
        /// Only the binding is marshalled; the table itself is built on whichever thread called
        /// showIdentificators.
        /// </summary>
        private void SetGCIdentificatorsDataSource(DataTable dt)
        {
            if (GC_Identificators.InvokeRequired)
            {
                dDataTableParam d = new dDataTableParam(SetGCIdentificatorsDataSource);
                Invoke(d, new object[] { dt });
            }
            else
            {
                GC_Identificators.DataSource = dt;
            }
        }


        /// <summary>
        /// Returns the localized Unknown text when nothing is cached or the entry is missing, and
        /// otherwise the entry's Value2Show.
        /// </summary>
        private string getIdentificatorsValue(eIdentId _ident)
        {
            if (identificators == null)
                return _textManager.GetText("JT_DS_Unknown");
            var _value = identificators[_ident];
            if (_value == null)
                return _textManager.GetText("JT_DS_Unknown");
            return _value.Value2Show;
        }
        #endregion


        #region  This method is used to loading data from connected devices

        /// <summary>
        /// Only the identifier grid is rebuilt here; the GSM and battery sections have their own
        /// methods.
        /// </summary>
        protected void showData()
        {
            showIdentificators();
        }

        protected void loadData()
        {
            // All three conditions must hold. Requiring a null identificators limits the fetch to
            // once per connection unless the cache is cleared.
            if (Device.LineState == eLineState.ONLINE && identInteface != null && identificators == null)
            {
                byte[] _data = null;
                try
                {
                    _data = identInteface.GetIdentificators();
                }
                catch { _data = null; }
                if (_data != null)
                {
                    // Parsing is attempted only on non-null data, and its result becomes the
                    // cache.
                    identificators = cIdentificators.ParseIdentificators(_data);
                }
            }


        }

        /// <summary>
        /// Forces a fresh read. It takes the identification interface from the current
        /// communication library, clears the cache so loadData's guard passes, fetches, then
        /// redraws the grid.
        /// </summary>
        protected void reloadInterfaces()
        {
            // When the library does not implement iIdentification, the previous identInteface
            // stays in use.
            if (Device.CommunicationLibrary is iIdentification)
                identInteface = ((iIdentification)Device.CommunicationLibrary);

            identificators = null;

            loadData();

            showIdentificators_threadsafe();
        }

        protected void showGSMData()
        {
            if (_device.LineState == eLineState.ONLINE && _GSMModuleState != null)
            {
                // This trace line records whether the call arrived off the UI thread.
                System.Diagnostics.Trace.WriteLine(string.Format("gsmPB.InvokeRequired = {0}", gsmPB.InvokeRequired.ToString()));
                // GSMSignal is divided by 32 and turned into a percentage. For example, 16 gives
                // 50, and 31 gives 96.875, rounded to 97. A value of 4 gives 12.5, which
                // Math.Round's default round-to-even turns into 12. Values above 32 give more than
                // 100, since nothing clamps them.
                SetgsmPB_Text(Math.Round(((double)_GSMModuleState.GSMSignal / 32) * 100).ToString());
                SetNetworkNameLbl_Text(_GSMModuleState.NetworkName);
                
                // Only OFF, GPRS and EDGE have texts. Any other value leaves the label with its
                // previous text.
                switch (_GSMModuleState.InternetConnected)
                {
                    case SOLRITOR.Communication.Interfaces.eInternetConnection.OFF:
                        SetLC_GPRSV_Text(_textManager.GetText("JT_DS_GSMIntDisconnected"));
                        break;
                    case SOLRITOR.Communication.Interfaces.eInternetConnection.GPRS:
                        SetLC_GPRSV_Text(_textManager.GetText("JT_DS_GSMIntGPRSConnected"));
                        break;
                    case SOLRITOR.Communication.Interfaces.eInternetConnection.EDGE:
                        SetLC_GPRSV_Text(_textManager.GetText("JT_DS_GSMIntEDGEConnected"));
                        break;
                }
                
                switch (_GSMModuleState.SIMState)
                {
                    case eSIMState.SIM_UNKNOWN:
                        SetLC_SIMStateV_Text(_textManager.GetText("JT_DS_SIMUnknown"));
                        break;
                    case eSIMState.SIM_PUK_WANTED:
                        SetLC_SIMStateV_Text(_textManager.GetText("JT_DS_SIMPUK"));
                        break;
                    case eSIMState.SIM_PIN_WANTED:
                        SetLC_SIMStateV_Text(_textManager.GetText("JT_DS_SIMPIN"));
                        break;
                    case eSIMState.SIM_OK:
                        SetLC_SIMStateV_Text(_textManager.GetText("JT_DS_SIMOK"));
                        break;
                    case eSIMState.SIM_NO_SIM:
                        SetLC_SIMStateV_Text(_textManager.GetText("JT_DS_SIMNOSIM"));
                        break;
                    case eSIMState.SIM_LOCKED:
                        SetLC_SIMStateV_Text(_textManager.GetText("JT_DS_SIMLOCKED"));
                        break;
                    case eSIMState.SIM_FAILURE:
                        SetLC_SIMStateV_Text(_textManager.GetText("JT_DS_SIMFAILURE"));
                        break;
                    // These four states have no text, so the SIM label keeps whatever it showed
                    // before.
                    case eSIMState.UnknownGSM:
                        break;
                    case eSIMState.NotAccessible:
                        break;
                    case eSIMState.NotOK:
                        break;
                    case eSIMState.NotDetected:
                        break;
                }

                SetLC_ImeiV_Text(_GSMModuleState.IMEI);
                SetLC_GSMVersionV_Text(_GSMModuleState.GSMVersion);

            }
            else
            {
                // Offline or without a GSM source, every field is reset to zero or the localized
                // Unknown text.
                SetgsmPB_Text("0");
                SetNetworkNameLbl_Text(_textManager.GetText("JT_DS_Unknown"));
                SetLC_GPRSV_Text(_textManager.GetText("JT_DS_Unknown"));
                SetLC_SIMStateV_Text(_textManager.GetText("JT_DS_Unknown"));
                SetLC_ImeiV_Text(_textManager.GetText("JT_DS_Unknown"));
                SetLC_GSMVersionV_Text(_textManager.GetText("JT_DS_Unknown"));
            }


        }
        protected void showBattData()
        {
            if(_device.LineState == eLineState.ONLINE && _battery != null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("LC_VoltageV.InvokeRequired = {0}", LC_VoltageV.InvokeRequired.ToString()));
                // The voltage is inserted into a localized format string, so the unit and layout
                // come from the text resource.
                SetLC_VoltageV_Text(string.Format(_textManager.GetText("JT_DS_BateryVoltageValue"), _battery.BateryVolgate));
                SetLC_ChargingV_Text(_battery.BateryCharging ? _textManager.GetText("JT_DS_BateryCharging_YES") : _textManager.GetText("JT_DS_BateryCharging_NO"));
                SetLC_AdapterV_Text(_battery.AdaptorConnected ? _textManager.GetText("JT_DS_AdapterConnected") : _textManager.GetText("JT_DS_AdapterDisconnected"));
                // The capacity is multiplied by ten for display; a capacity of 7 shows as 70.
                SetbatteryPB_Text((_battery.BateryCapacity * 10).ToString());
            }
            else
            {
                // Offline or without a battery source, the labels show Unknown and the bar shows
                // zero.
                SetLC_VoltageV_Text(_textManager.GetText("JT_DS_Unknown"));
                SetLC_ChargingV_Text(_textManager.GetText("JT_DS_Unknown"));
                SetLC_AdapterV_Text(_textManager.GetText("JT_DS_Unknown"));
                SetbatteryPB_Text("0");
            }

        }
        #endregion



        #region threadsafe - section


        private void SetgsmPB_Text(string  aText)
        {
            // InvokeRequired is checked on gsmPB itself. Invoke on the block runs this same method
            // synchronously on the UI thread, where the check is false and the text is assigned.
            if (gsmPB.InvokeRequired)
            {
                dStringParam d = new dStringParam(SetgsmPB_Text);
                Invoke(d, new object[] { aText });
            }
            else
            {
                gsmPB.Text = aText;
            }
        }

        private void SetNetworkNameLbl_Text(string aText)
        {
            // Same marshalling pattern as SetgsmPB_Text, applied to the network name label.
            if (NetworkNameLbl.InvokeRequired)
            {
                dStringParam d = new dStringParam(SetNetworkNameLbl_Text);
                Invoke(d, new object[] { aText });
            }
            else
            {
                NetworkNameLbl.Text = aText;
            }
        }
        #endregion



    }
}
