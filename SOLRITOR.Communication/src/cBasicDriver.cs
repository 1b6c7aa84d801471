using System;
using System.IO;
using SOLRITOR.IO;
using SOLRITOR.IO.SerialPort;
using SOLRITOR.IO.USBIOPort;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.TRACE;
using System.Threading;

namespace SOLRITOR.Communication
{
    /// <summary>
    /// Basic device driver handling AT command and OBEX communication over a port
    /// </summary>
    public class cBasicDriver : iBasicDevice, iATCommands, iObexClientInterface, IDisposable
    {
        #region constants
        /// <summary>
        /// delay before the first connection check in ms
        /// </summary>
        private const int CONNECTION_CHECK_TIMEOUT_START = 0;
        /// <summary>
        /// serial port baud rate
        /// </summary>
        private const int SERIAL_BAUD_RATE = 9600;
        /// <summary>
        /// serial port write timeout in ms
        /// </summary>
        private const int SERIAL_PORT_WRITE_TIMEOUT = 5000;
        /// <summary>
        /// serial port read timeout in ms
        /// </summary>
        private const int SERIAL_PORT_READ_TIMEOUT = 10;
        /// <summary>
        /// default number of retries for stopping OBEX session by AT commands
        /// </summary>
        private const int STOP_OBEX_ATTEMPTS_DEFAULT = 5;
        #endregion

        #region protected class members
        /// <summary>
        /// Serial port interface
        /// </summary>
        protected iCybeRaPortInterface serialPort;
        /// <summary>
        /// AT client interface
        /// </summary>
        protected iATClientInterface atClient;
        /// <summary>
        /// Obex client interface
        /// </summary>
        protected cObexClient obexClient;
        /// <summary>
        /// Communication log
        /// </summary>
        protected cSyviRexLog log;
        /// <summary>
        /// timer for connection checking
        /// </summary>
        protected System.Threading.Timer connectionCheckTimer;
        /// <summary>
        /// Cached device identification information
        /// </summary>
        private cDeviceInfo cachedDeviceInfo = null;
        /// <summary>
        /// flag for drive readieness
        /// </summary>
        protected bool ready = false;
        /// <summary>
        /// AT command call tracer
        /// </summary>
        protected cATTracer tracer;
        #endregion

        #region private class members
        /// <summary>
        /// number of consecutive failed connection checks
        /// </summary>
        private int connectionCheckErrorCount;
        /// <summary>
        /// number of retries for stopping OBEX session by AT commands
        /// </summary>
        private int stopObexATAttempts = STOP_OBEX_ATTEMPTS_DEFAULT;
        /// <summary>
        /// connection check period in ms
        /// </summary>
        private int connectionCheckPeriod = -1;
        /// <summary>
        /// lock for connection checking
        /// </summary>
        private object connectionCheckLock = new object();
        /// <summary>
        /// lock for communication with device
        /// </summary>
        private object communicationLock = new object();
        /// <summary>
        /// lock for disconnection processing
        /// </summary>
        private object disconnectionLock = new object();
        #endregion

        #region public events
        /// <summary>
        /// event informing about connection to device
        /// </summary>
        public event dCommunicationPortConnected OnConnected;
        /// <summary>
        /// event informing about disconnection from device
        /// </summary>
        public event dCommunicationPortDisconnected OnDisconnected;
        /// <summary>
        /// event informing about current communication progress
        /// </summary>
        public event dCommunicationProgressEventHandler OnCommunicationProgress;
        #endregion
        #region public properties
        /// <summary>
        /// Gets and sets number of retries for stopping OBEX session by AT commands.
        /// </summary>
        public int StopObexATAttempts
        {
            get { return stopObexATAttempts; }
            set { stopObexATAttempts = value; }
        }
        #endregion

        #region protected properties
        /// <summary>
        /// Gates and sets connection check period. <para/>
        /// Negative values disables connection check. <para/>
        /// Positive values represents time period in ms, 0 for one-time check on start.
        /// </summary>
        protected int ConnectionCheckPeriod
        {
            get { return connectionCheckPeriod; }
            set
            {
                connectionCheckPeriod = value;
                // -1 disables the timer. Any other value restarts it at once (start delay 0), and
                // with period 0 the callback fires only once. This setter requires initClass to
                // have created the timer; if it has not, the setter throws a
                // NullReferenceException.
                if (value == -1)
                {
                    connectionCheckTimer.Change(connectionCheckPeriod, connectionCheckPeriod);
                }
                else
                {
                    connectionCheckTimer.Change(CONNECTION_CHECK_TIMEOUT_START, connectionCheckPeriod);
                }
            }
        }
        /// <summary>
        /// Gets the communication monitor
        /// </summary>
        public cSyviRexMonitor Monitor { get { return log; } }
        #endregion
        #region public properties
        /// <summary>
        /// Gets the AT client interface
        /// </summary>
        public iATClientInterface ATClient { get { return atClient; } }

        /// <summary>
        /// gets the flag whether driver is communicating with device
        /// </summary>
        public bool Connected { get { return ready; } }
        
        /// <summary>
        /// Gets the communication lock
        /// </summary>
        public object CommunicationLock { get { return communicationLock; } }
        /// <summary>
        /// Gets the AT command call tracer.
        /// </summary>
        public iTrace Tracer { get { return tracer; } }
        #endregion
        #region protected events handling

        /// <summary>
        /// Handles information message received from serial port object.
        /// </summary>
        /// <param name="_sender">serial port object</param>
        /// <param name="_info">Information message</param>
        protected void onInfo(object _sender, cSerialPortInfoEventArgs _info)
        {
            Monitor.WriteErrorLine(eSyviRexErrorLevel.INFO, _info.Text);
        }
        /// <summary>
        /// Handles disconnection of serial port
        /// </summary>
        /// <param name="_sender">serial port</param>
        /// <param name="_e">event arguments</param>
        protected void serialPort_Disconnected(object _sender, EventArgs _e)
        {
            processDisconnection();
        }
        /// <summary>
        /// raises OnConnected event
        /// </summary>
        protected void onConnected()
        {
            if (OnConnected != null)
            {
                OnConnected(this, new EventArgs());
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Process disconnection of device
        /// </summary>
        /// <remarks>
        /// called by AT client disconnect event or port disconnect event <para/>
        /// changes driver state to "not connected" and closes the log conection
        /// </remarks>
        private void processDisconnection()
        {
            // TryEnter lets only one of several disconnect notifications run. Any others that
            // arrive at the same moment return at once instead of raising OnDisconnected twice.
            if (!System.Threading.Monitor.TryEnter(disconnectionLock))
            {
                return;
            }
            try
            {
                // ready is cleared here, so the driver reports not connected after a port
                // disconnect and later notifications return at once.
                if (this.ready == false)
                {
                    return;
                }
                this.ready = false;
                if (log != null)
                {
                    log.Close();
                }
                if (OnDisconnected == null)
                {
                    return;
                }
                OnDisconnected(this, new EventArgs());
            }
            finally
            {
                System.Threading.Monitor.Exit(disconnectionLock);
            }
        }

        #endregion

        #region protected methods
        /// <summary>
        /// Initializes serial port object
        /// </summary>
        /// <param name="_portInterface">serial port interface to initialize</param>
        /// <param name="_portInfo">port info object</param>
        protected virtual void configureSerialPort(iCybeRaPortInterface _portInterface, iPortInfo _portInfo)
        {
            _portInterface.Initialize(_portInfo);
            _portInterface.WriteTimeout = SERIAL_PORT_WRITE_TIMEOUT;
            _portInterface.ReadTimeout = SERIAL_PORT_READ_TIMEOUT;
        }
        /// <summary>
        /// Creates log (log can be used by multiple drivers at once)
        /// </summary>
        /// <param name="_createLogFile">flag whether log file should be created</param>
        /// <param name="_appendLogFile">flag whether log file should be appended</param>
        /// <param name="_serialPort">serial port object for logging</param>
        protected virtual void createLog(bool _createLogFile, bool _appendLogFile, iCybeRaPortInterface _serialPort)
        {
            if (log == null)
            {
                log = new cSyviRexLog(_createLogFile, _appendLogFile);
            }
            else
            {
                log.AppendLogFile = _appendLogFile;
                log.CreateLogFile = _createLogFile;
            }
            log.SerialPort = _serialPort;
        }
        /// <summary>
        /// Initializes driver class
        /// </summary>
        /// <param name="_portInfo">port info</param>
        /// <param name="_createLogFile">flag whether to create log file</param>
        /// <param name="_appendLogFile">flag whether to append log file</param>
        /// <param name="_openFailureDetails">string describing why port opening failed</param>
        /// <param name="_bufferSize">read/write buffer size</param>
        /// <returns>true if initialized successfully</returns>
        protected virtual bool initClass(iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile,
            out string _openFailureDetails, int _bufferSize)
        {
            // The previous session is always closed first, even on the first call, so Initialize
            // can be called again on the same instance. That costs at least the 300 ms pause
            // inside Close.
            Close();
            iCybeRaPortInterface serialPort = null;
            if (_portInfo != null)
            {
                switch (_portInfo.PortType)
                {
                    case ePortType.SERIAL_PORT:
                        serialPort = new cSerialPort();
                        break;
                    case ePortType.USBIO_PORT:
                        serialPort = new cUSBIOSerialPort();
                        break;
                    default:
                        _openFailureDetails = "Serial port type ("+_portInfo.PortType+") not supported";
                        return false;
                }
                configureSerialPort(serialPort, _portInfo);
            }
            // A null _portInfo skips port creation and passes null on, so the call fails inside
            // the port-interface overload.
            return initClass(serialPort, _createLogFile, _appendLogFile, out _openFailureDetails, _bufferSize);
        }
        /// <summary>
        /// Initializes driver class
        /// </summary>
        /// <param name="_portInterface">Port interface</param>
        /// <param name="_createLogFile">flag whether to create log file</param>
        /// <param name="_appendLogFile">flag whether to append log file</param>
        /// <param name="_openFailureDetails">string describing why port opening failed</param>
        /// <param name="_bufferSize">read/write buffer size</param>
        /// <returns>true if initialized successfully</returns>
        protected virtual bool initClass(iCybeRaPortInterface _portInterface, bool _createLogFile, bool _appendLogFile, out string _openFailureDetails, int _bufferSize)
        {
            _openFailureDetails = "";
            serialPort = _portInterface;
            createLog(_createLogFile, _appendLogFile, serialPort);
            // A port that is already open is used as it is. The disconnect handler, buffer sizes
            // and open step apply only to a port this call opens.
            if (!serialPort.IsOpen)
            {
                serialPort.Disconnected += new dDisconnected(serialPort_Disconnected);
                try
                {
                    // The read and write buffers both get the same size. The Initialize overloads
                    // without a size use 4096.
                    serialPort.ReadBufferSize = _bufferSize;
                    serialPort.WriteBufferSize = _bufferSize;
                    serialPort.Open();
                    // A 100 ms settle delay after opening, before any client touches the port.
                    Thread.Sleep(100);
                }
                catch (IOException _e)
                { 
                    _openFailureDetails = serialPort.OpenFailureDetails;
                    log.WriteErrorLine(eSyviRexErrorLevel.HIGH, _e.Message);
                    // Close(true) disposes the port that failed to open, so serialPort is null
                    // when this returns false.
                    Close();
                    return false;
                }
                catch (UnauthorizedAccessException _e)
                {
                    _openFailureDetails = _e.Message;
                    log.WriteErrorLine(eSyviRexErrorLevel.HIGH, _e.Message);
                    Close();
                    return false;
                }
            }

            // The clients are created only after the port is open and assigned to serialPort,
            // because the factory methods read that field. OBEX is created before AT, so the AT
            // client is built last.
            obexClient = createObexClient();
            obexClient.OnDisconnected += new dCommunicationPortDisconnected(obex_at_Client_OnDisconnected);
            obexClient.OnInfo += new dSerialPortInfoEventHandler(onInfo);
            obexClient.OnProgress+= new dCommunicationProgressEventHandler(communicationProgress);
            atClient = createATClient();
            tracer = new cATTracer(this);
            
            atClient.Enabled = eATClientState.ENABLED_FULL_CONTROL;
            atClient.OnDisconnected += new dCommunicationPortDisconnected(obex_at_Client_OnDisconnected);
            atClient.OnProgress += new dCommunicationProgressEventHandler(communicationProgress);
            TimerCallback timerDelegate = new TimerCallback(connectionCheck);
            // Created disabled (-1, -1). It runs only after a subclass sets ConnectionCheckPeriod.
            connectionCheckTimer = new System.Threading.Timer(timerDelegate, null, -1, -1);
            // ready is set only after every client and the timer exist. Code that checks Connected
            // can rely on all of them being there.
            ready = true;
            onConnected();
            return true;
        }

        /// <summary>
        /// creates obex client object
        /// </summary>
        /// <returns>obex client</returns>
        protected virtual cObexClient createObexClient()
        {
            return new cObexClient(serialPort);
        }
        /// <summary>
        /// creates AT client object
        /// </summary>
        /// <returns>AT client</returns>
        protected virtual iATClientInterface createATClient()
        {
            return new cATClient(serialPort, log);
        }

        /// <summary>
        /// handles disconnection of device
        /// </summary>
        /// <param name="sender">disconnection sender</param>
        /// <param name="e">event arguments</param>
        protected void obex_at_Client_OnDisconnected(object sender, EventArgs e)
        {
            // Close sets the private field to -1 directly, so it does not stop the timer. This
            // property assignment is what actually stops it.
            Close();
            ConnectionCheckPeriod = -1;

            if (OnDisconnected == null)
            {
                return;
            }
            OnDisconnected(sender, e);
        }

        /// <summary>
        /// Check peridically whether device is connected
        /// </summary>
        /// <param name="state">timer state - not used</param>
        protected void connectionCheck(object state)
        {
            // TryEnter, not lock. A tick that fires while the previous check is still running, or
            // while a transfer holds the communication lock, is skipped without blocking the timer
            // thread. Skipped ticks do not count as failures.
            if (!System.Threading.Monitor.TryEnter(connectionCheckLock))
            {
                return;
            }
            try
            {
                if (!System.Threading.Monitor.TryEnter(this.CommunicationLock))
                {
                    return;
                }
                try
                {
                    if (!this.ready)
                    {
                        return;
                    }
                    ComLibraryException errorException = null; 
                    try
                    {
                        // The AT probe runs only while an OBEX session is open. SendATCommand goes
                        // through runATCommunication, which closes that session first, so a
                        // successful check leaves the device in AT mode.
                        if (obexClient.Connected)
                        {
                            cATResponse response = SendATCommand("AT", eATResponse.OK, (eATResponse)0, 500, 1);
                            if (response != null && response.Result == eATResponse.OK)
                            {
                                connectionCheckErrorCount = 0;
                            }
                            else
                            {
                                connectionCheckErrorCount++;
                            }
                        }
                    }
                    catch (ComLibraryException _e)
                    {
                        errorException = _e;
                        connectionCheckErrorCount++;
                    }
                    // The 11th consecutive failure stops the timer and logs the error. Nothing is
                    // thrown, because this runs on a timer thread-pool thread, not on any caller's
                    // thread.
                    if (connectionCheckErrorCount > 10)
                    {
                        ConnectionCheckPeriod = -1;
                        if (errorException == null)
                        {
                            errorException = new ComLibraryException(ComLibraryException.eComLibraryErrorCode.AT_CLIENT_ERROR,
                                "NO response to AT<cr> check command");
                        }
                        ComLibraryException checkException = new ComLibraryException(errorException.ErrorCode, errorException.Message, cachedDeviceInfo, errorException);
                        if (log != null)
                        {
                            log.WriteErrorLine(eSyviRexErrorLevel.HIGH, checkException.Message);
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this.CommunicationLock);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(connectionCheckLock);
            }
        }

        /// <summary>
        /// raises OnCommunicationProgress event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        protected void communicationProgress(object sender, cCommunicationProgressEventArgs e)
        {
            atClient_OnCommunicationProgress(sender, e);
        }
        /// <summary>
        /// raises OnCommunicationProgress event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        protected void atClient_OnCommunicationProgress(object sender, cCommunicationProgressEventArgs e)
        {
            if (OnCommunicationProgress == null)
            {
                return;
            }
            OnCommunicationProgress(sender, e);
        }

        /// <summary>
        /// closes driver class
        /// </summary>
        public virtual void Dispose()
        {
            Close();
        }

        /// <summary>
        /// delegate used for communication requests
        /// </summary>
        /// <param name="_params">request parameters</param>
        /// <param name="_result1">first returned object parameter</param>
        /// <returns>returned value</returns>
        protected delegate object dCommunicationRequest(object[] _params, ref object _result1);
        /// <summary>
        /// runs OBEX communication request with no parameters
        /// </summary>
        /// <param name="_communicationRequest">request to call</param>
        /// <returns>request result</returns>
        protected virtual object runOBEXCommunication(dCommunicationRequest _communicationRequest)
        {
            return runOBEXCommunication(_communicationRequest, null);
        }
        /// <summary>
        /// runs OBEX communication request with parameters
        /// </summary>
        /// <param name="_communicationRequest">request to call</param>
        /// <param name="_params">parameters for request</param>
        /// <returns>request result</returns>
        protected virtual object runOBEXCommunication(dCommunicationRequest _communicationRequest, params object[] _params)
        {
            object result = null;
            return runOBEXCommunication(_communicationRequest, _params, ref result);
        }
        /// <summary>
        /// runs OBEX communication request with parameters
        /// </summary>
        /// <param name="_communicationRequest">request to call</param>
        /// <param name="_params">parameters for request</param>
        /// <param name="_result1">first returned object parameter</param>
        /// <returns>request result</returns>
        protected virtual object runOBEXCommunication(dCommunicationRequest _communicationRequest, object[] _params, ref object _result1)
        {
            // Every path through communicationLock throws DRIVER_NOT_INITIALIZED when not
            // connected. The OBEX session is always stopped in the finally block, even when the
            // request throws. A ComLibraryException is wrapped again to attach the cached device
            // info, and other exceptions pass through unchanged.
            lock (communicationLock)
            {
                if (!this.Connected)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DRIVER_NOT_INITIALIZED,
                            "Driver is not initialized!", cachedDeviceInfo);
                }
                try
                {
                    if (!StartObex())
                    {
                        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_START_FAILED,
                            "Failed to start OBEX session", cachedDeviceInfo);
                    }
                    try
                    {
                        return _communicationRequest(_params, ref _result1);
                    }
                    finally
                    {
                        StopObex();
                    }
                }
                catch (ComLibraryException _ex)
                {
                    throw new ComLibraryException(_ex.ErrorCode, _ex.Message, cachedDeviceInfo, _ex);
                }
            }
        }
        /// <summary>
        /// runs OBEX communication request without parameters and do not stop obex session
        /// </summary>
        /// <param name="_communicationRequest">request to call</param>
        /// <returns>request result</returns>
        protected virtual object runOBEXCommunication_DoNotStopObexSession(dCommunicationRequest _communicationRequest)
        {
            return runOBEXCommunication_DoNotStopObexSession(_communicationRequest, null);
        }
        /// <summary>
        /// runs OBEX communication request with parameters and do not stop obex session
        /// </summary>
        /// <param name="_communicationRequest">request to call</param>
        /// <param name="_params">parameters for request</param>
        /// <returns>request result</returns>
        protected virtual object runOBEXCommunication_DoNotStopObexSession(dCommunicationRequest _communicationRequest, params object[] _params)
        {
            object result = null;
            return runOBEXCommunication_DoNotStopObexSession(_communicationRequest, _params, ref result);
        }
        /// <summary>
        /// runs OBEX communication request with parameters and do not stop obex session
        /// </summary>
        /// <param name="_communicationRequest">request to call</param>
        /// <param name="_params">parameters for request</param>
        /// <param name="_result1">first returned object parameter</param>
        /// <returns>request result</returns>
        protected virtual object runOBEXCommunication_DoNotStopObexSession(dCommunicationRequest _communicationRequest, object[] _params, ref object _result1)
        {
            // The session stays open after the request, so a following OBEX call skips the start
            // sequence. A later AT call, Abort or Close stops it.
            lock (communicationLock)
            {
                if (!this.Connected)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DRIVER_NOT_INITIALIZED,
                            "Driver is not initialized!", cachedDeviceInfo);
                }
                try
                {
                    if (!StartObex())
                    {
                        throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_START_FAILED,
                            "Failed to start OBEX session", cachedDeviceInfo);
                    }
                    return _communicationRequest(_params, ref _result1);
                }
                catch (ComLibraryException _ex)
                {
                    throw new ComLibraryException(_ex.ErrorCode, _ex.Message, cachedDeviceInfo, _ex);
                }
            }
        }
        /// <summary>
        /// runs at communication request without parameters
        /// </summary>
        /// <param name="_communicationRequest">request to call</param>
        /// <returns>request result</returns>
        protected virtual object runATCommunication(dCommunicationRequest _communicationRequest)
        {
            object result = null;
            return runATCommunication(_communicationRequest, null, ref result);
        }
        /// <summary>
        /// runs at communication request with parameters
        /// </summary>
        /// <param name="_communicationRequest">request to call</param>
        /// <param name="_params">communication request parameters</param>
        /// <returns>request result</returns>
        protected virtual object runATCommunication(dCommunicationRequest _communicationRequest, params object[] _params)
        {
            object result = null;
            return runATCommunication(_communicationRequest, _params, ref result);
        }
        /// <summary>
        /// runs at communication request with parameters
        /// </summary>
        /// <param name="_communicationRequest">request to call</param>
        /// <param name="_params">communication request parameters</param>
        /// <param name="_result1">first returned object parameter</param>
        /// <returns>request result</returns>
        protected virtual object runATCommunication(dCommunicationRequest _communicationRequest, object[] _params, ref object _result1)
        {
            lock (communicationLock)
            {
                if (!this.Connected)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DRIVER_NOT_INITIALIZED,
                            "Driver is not initialized!", cachedDeviceInfo);
                }
                try
                {
                    // AT traffic needs command mode, so an open OBEX session is closed before the
                    // request runs.
                    if (this.ObexClient.Connected)
                    {
                        StopObex();
                    }
                    return _communicationRequest(_params, ref _result1);
                }
                catch (ComLibraryException _ex)
                {
                    throw new ComLibraryException(_ex.ErrorCode, _ex.Message, cachedDeviceInfo, _ex);
                }
            }
        }

        #endregion

        #region iBasicDevice Members

        /// <summary>
        /// indicates whether device name supported
        /// </summary>
        public virtual bool DeviceNameSupported { get { return false; } }
        /// <summary>
        /// device name
        /// </summary>
        public virtual string DeviceName { get { return ""; } set { } }
        /// <summary>
        /// checks device name for maximal length
        /// </summary>
        /// <param name="_deviceName">device name</param>
        /// <returns>true if device name length is ok</returns>
        public virtual bool CheckDeviceNameLength(string _deviceName)
        {
            return false;
        }

        /// <summary>
        /// checks whether tested device is supported by the module
        /// </summary>
        /// <param name="_devModel">device model</param>
        /// <param name="_devProtocol">device protocol</param>
        /// <returns>true if device is supported by the module</returns>
        public virtual bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return false;
        }
        /// <summary>
        /// initializes driver class
        /// </summary>
        /// <param name="_portInfo">port info</param>
        /// <returns>true if succesfully initilized</returns>
        public virtual bool Initialize(iPortInfo _portInfo)
        {
            return initClass(_portInfo, false, false, out _, 4096);
        }
        /// <summary>
        /// initializes drvier class
        /// </summary>
        /// <param name="_portInterface">serial port object</param>
        /// <param name="_createLogFile">flag whether to create log file</param>
        /// <param name="_appendLogFile">flag whether to append log file</param>
        /// <returns>true if successfully initialized</returns>
        public virtual bool Initialize(iCybeRaPortInterface _portInterface, bool _createLogFile, bool _appendLogFile)
        {
            return initClass(_portInterface, _createLogFile, _appendLogFile, out _, 4096);
        }
        /// <summary>
        /// initializes drvier class
        /// </summary>
        /// <param name="_portInfo">port info</param>
        /// <param name="_createLogFile">flag whether to create log file</param>
        /// <param name="_appendLogFile">flag whether to append log file</param>
        /// <returns>true if successfully initialized</returns>
        public virtual bool Initialize(iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile)
        {
            return initClass(_portInfo, _createLogFile, _appendLogFile, out _, 4096);
        }
        /// <summary>
        /// initializes driver class
        /// </summary>
        /// <param name="_portInfo">port info</param>
        /// <param name="_createLogFile">flag whether to create log file</param>
        /// <param name="_appendLogFile">flag whether to append log file</param>
        /// <param name="_openFailureDetails">string describing why port opening failed</param>
        /// <param name="_bufferSize">read/write buffer size</param>
        /// <returns>true if initialized successfully</returns>
        public virtual bool Initialize(iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile,
            out string _openFailureDetails, int _bufferSize)
        {
            return initClass(_portInfo, _createLogFile, _appendLogFile, out  _openFailureDetails, _bufferSize);
        }
        /// <summary>
        /// initializes driver class
        /// </summary>
        /// <param name="_portInterface">serial port interface</param>
        /// <param name="_createLogFile">flag whether to create log file</param>
        /// <param name="_appendLogFile">flag whether to append log file</param>
        /// <param name="_openFailureDetails">string describing why port opening failed</param>
        /// <param name="_bufferSize">read/write buffer size</param>
        /// <returns>true if initialized successfully</returns>
        public virtual bool Initialize(iCybeRaPortInterface _portInterface, bool _createLogFile, bool _appendLogFile,
            out string _openFailureDetails, int _bufferSize)
        {
            return initClass(_portInterface, _createLogFile, _appendLogFile, out  _openFailureDetails, _bufferSize);
        }

        #endregion
        #region aborting communication
        /// <summary>
        /// aborts current communication of for managed thread
        /// </summary>
        /// <param name="_managedThreadId">managed thread ID for which the communication will be canceled</param>
        public virtual void Abort(int _managedThreadId)
        {
            if (!this.Connected)
            {
                return;
            }
            obexClient.Abort(_managedThreadId);
            // Keeps aborting the OBEX transfer and pumping Windows messages until the busy thread
            // releases the lock. This keeps a UI thread responsive, but other UI events can
            // re-enter during the wait.
            while (!System.Threading.Monitor.TryEnter(this.CommunicationLock))
            {
                obexClient.Abort(_managedThreadId);
                System.Windows.Forms.Application.DoEvents();
            }
            try
            {
                if (!this.ready)
                {
                    return;
                }
                StopObex();
            }
            catch
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this.CommunicationLock);
            }
        }
        /// <summary>
        /// aborts current communication
        /// </summary>
        public virtual void Abort()
        {
            // Does nothing before the first initClass, when neither client exists yet.
            if (obexClient != null && atClient != null)
            {
                this.obexClient.Abort();
                this.atClient.Abort();
                while (!System.Threading.Monitor.TryEnter(this.CommunicationLock))
                {
                    atClient.Abort();
                    obexClient.Abort();
                    // Unlike the thread-specific overload this one does not pump messages. A UI
                    // thread that calls it blocks until the lock is released.
                    System.Threading.Thread.Sleep(1);
                }
                try
                {
                    if (!this.ready)
                    {
                        return;
                    }
                    StopObex();
                }
                catch
                {
                }
                finally
                {
                    System.Threading.Monitor.Exit(this.CommunicationLock);
                }
            }
        }
        #endregion
        #region device info
        /// <summary>
        /// Gets device identification information
        /// </summary>
        /// <param name="_params">not used - null</param>
        /// <param name="_result1">not used - null</param>
        /// <returns>device identification object</returns>
        private object getDeviceInfo(object[] _params, ref object _result1)
        {
            return obexClient.GetDeviceInfo();
        }

        /// <summary>
        /// Gets device identification information
        /// </summary>
        /// <returns>device identification object</returns>
        public virtual cDeviceInfo GetDeviceInfo()
        {
            // The device info is read over OBEX only once. A null result is not cached, so the
            // read runs again on the next call. Setting CachedDeviceInfo to null also forces a new
            // read.
            if (cachedDeviceInfo == null)
            {
                cachedDeviceInfo = (cDeviceInfo)this.runOBEXCommunication(new dCommunicationRequest(getDeviceInfo), null);
            }

            return cachedDeviceInfo;
        }
        #endregion
        #region obex commands
        /// <summary>
        /// runs obex object transfer command
        /// </summary>
        /// <param name="_params">string objectName, eObexMethod _method, Stream _outputStream, int _timeOut, byte[] _param = null </param>
        /// <param name="_result1">not used</param>
        /// <returns>obex response code</returns>
        private object runObexCommand(object[] _params, ref object _result1)
        {
            string objectName = (string)_params[0];
            eObexMethod obexMethod = (eObexMethod)_params[1];
            Stream outputStream = (Stream)_params[2];
            int timeOut = (int)_params[3];
            byte[] param = null;
            // The optional fifth element is the byte[] parameter. The four-argument RunObexCommand
            // leaves it out, so param stays null.
            if (_params.Length >= 5)
            {
                param = (byte[])_params[4];
            }
            // Only GET is handled. Any other method throws NOT_SUPPORTED, wrapped by
            // runOBEXCommunication, after the OBEX session has already been started.
            switch (obexMethod)
            {
                case eObexMethod.GET:
                    return obexClient.GetObexObjectStream(objectName, param, outputStream, timeOut);
                    
                default:
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED, 
                        "RunObexCommand supports only GET obex method");
            }
        }

        /// <summary>
        /// runs obex object transfer command
        /// </summary>
        /// <param name="_objectName">object to transfer</param>
        /// <param name="_method">obex method</param>
        /// <param name="_outputStream">stream for received data</param>
        /// <param name="_timeOut">timeout in ms</param>
        /// <returns>obex response code</returns>
        public virtual eResponseCode RunObexCommand(string _objectName, 
            eObexMethod _method, Stream _outputStream, int _timeOut)
        {
            return (eResponseCode)this.runOBEXCommunication(new dCommunicationRequest(runObexCommand),
                new object[] { _objectName, _method, _outputStream, _timeOut});
        }
        /// <summary>
        /// runs obex request
        /// </summary>
        /// <param name="_objectName">object to transfer</param>
        /// <param name="_param">parameter to send in object transfer process</param>
        /// <param name="_method">obex method</param>
        /// <param name="_outputStream">stream for received data</param>
        /// <param name="_timeOut">timeout in ms</param>
        /// <returns>obex response code</returns>
        public virtual eResponseCode RunObexCommand(string _objectName, 
            byte[] _param, eObexMethod _method, Stream _outputStream, int _timeOut)
        {
            return (eResponseCode)this.runOBEXCommunication(new dCommunicationRequest(runObexCommand), 
                new object[] { _objectName, _method, _outputStream, _timeOut, _param });
        }
        /// <summary>
        /// starts the OBEX communication
        /// </summary>
        /// <returns>true on success</returns>
        public virtual bool StartObex()
        {
            if (!this.Connected)
            {
                if (log != null)
                {
                    log.WriteErrorLine(eSyviRexErrorLevel.HIGH, "Failed to start obex session, driver class is not initialized!");
                }
                throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.DRIVER_NOT_INITIALIZED,
                    "Failed to start obex session, driver class is not initialized!");
            }
            // Reuses a session that is already open. That is what allows the DoNotStopObexSession
            // variants to leave OBEX running between requests.
            if (obexClient.Connected)
            {
                return true;
            }
            string errorDescription;
            // The bool result and the error text are both ignored here. A failure always reaches
            // the caller as a ComLibraryException thrown by the static overload.
            StartObex(this.obexClient, this.atClient, out errorDescription, this.log);
            return true;
        }
        /// <summary>
        /// stops the OBEX communication
        /// </summary>
        /// <returns>true on success</returns>
        public virtual bool StopObex()
        {
            bool result = StopObex(obexClient, atClient, log, stopObexATAttempts);
            return result;
        }
        /// <summary>
        /// closes the AT commands and obex communication
        /// </summary>
        /// <param name="_closeSerialPort">should the serial port be closed</param>
        public virtual void Close(bool _closeSerialPort)
        {
            // Clearing ready first makes connectionCheck, Abort and new run* calls back off right
            // away, before the lock is taken.
            this.ready = false;
            if (this.atClient != null)
            {
                atClient.Closing = true;
            }
            // The lock is retried in 100 ms slices, and both clients are aborted between tries.
            // That forces a transfer that is still running to give up the communication lock
            // instead of blocking Close.
            while (!System.Threading.Monitor.TryEnter(this.communicationLock,100))
            {
                if (obexClient != null)
                {
                    obexClient.Abort();
                }
                if (this.atClient != null)
                {
                    atClient.Abort();
                }
            }
            try
            {
                this.connectionCheckPeriod = -1;
                if (this.atClient != null)
                {
                    this.atClient.Close();
                }
                if (serialPort != null)
                {
                    if (_closeSerialPort)
                    {
                        try
                        {
                            serialPort.Close();
                            ((IDisposable)serialPort).Dispose();
                            serialPort = null;
                            GC.Collect();
                        }
                        catch (InvalidOperationException) { }
                        catch (IOException) { }
                    }
                }
                // The port reference is dropped even when _closeSerialPort is false, so this
                // driver keeps no port handle after Close. Who owns an open port that was left
                // open belongs to the caller.
                serialPort = null;
            }
            finally
            {
                System.Threading.Monitor.Exit(this.communicationLock);
            }
            // The log is closed outside the lock. It may be shared with other drivers, as
            // createLog notes.
            if (log != null)
            {
                log.Close();
            }
            // The fixed 300 ms pause at the end gives the port time to settle before it can be
            // opened again, for example by the Close that starts initClass.
            System.Threading.Thread.Sleep(300);
        }
        /// <summary>
        /// closes the AT commands and OBEX communication, serial port
        /// </summary>
        public virtual void Close()
        {
            Close(true);
        }
        /// <summary>
        /// gets device info
        /// </summary>
        public virtual cDeviceInfo CachedDeviceInfo
        {
            get { return cachedDeviceInfo; }
            set { cachedDeviceInfo = value; }
        }
        /// <summary>
        /// runs AT command
        /// </summary>
        /// <param name="_params">params[0] - command string, params[1] - eATResponse mask</param>
        /// <param name="_result1">null</param>
        /// <returns>AT command reponse</returns>
        private object sendATCommand(object[] _params, ref object _result1)
        {
            // The array must follow this exact order and exact types: string, access level,
            // response mask, repeat mask, int timeout, bool, uint attempts. The unboxing casts
            // throw on any mismatch.
            return atClient.SendATCommandRepeated(_params[0].ToString(),
                (eATClientAccessLevel)_params[1], (eATResponse)_params[2], (eATResponse)_params[3], (int)_params[4],
                (bool)_params[5], (uint)_params[6]);
        }
        /// <summary>
        /// Sends AT command to device.
        /// </summary>
        /// <param name="_command">command string</param>
        /// <param name="_responseMask">mask describing possible responses for AT command</param>
        /// <param name="_repeateMask">response mask for which the command send is repeated</param>
        /// <param name="_timeOut">response timeout</param>
        /// <param name="_attempts">number of retries in case the command was not successful</param>
        /// <returns>AT command response</returns>
        public virtual cATResponse SendATCommand(string _command, eATResponse _responseMask, eATResponse _repeateMask,int _timeOut, uint _attempts)
        {
            // Always sent with full-control access and the flag at index 5 set to true.
            return (cATResponse)this.runATCommunication(new dCommunicationRequest(sendATCommand),
                new object[] { _command, eATClientAccessLevel.FULL_CONTROL, _responseMask, _repeateMask, _timeOut, true, _attempts });
        }
        /// <summary>
        /// Sends AT command to device with the default 3 repetitions.
        /// </summary>
        public virtual cATResponse SendATCommand(string _command, eATResponse _responseMask, eATResponse _repeateMask, int _timeOut)
        {
            return SendATCommand(_command, _responseMask, _repeateMask, _timeOut, 3);
        }
        #endregion
        /// <summary>
        /// gets the obex client interface
        /// </summary>
        public cObexClient ObexClient { get { return obexClient; } }
        /// <summary>
        /// Starts OBEX session
        /// </summary>
        /// <param name="_obexClient">OBEX client</param>
        /// <param name="_atClient">AT client</param>
        /// <param name="_errorDescription">error description</param>
        /// <param name="_log">communication log</param>
        /// <returns>true if started successfully</returns>
        public static bool StartObex(cObexClient _obexClient, iATClientInterface _atClient, out string _errorDescription, cSyviRexLog _log)
        {
            _errorDescription = "";
            int trials = 0;
            do
            {
                // Restricted mode has to be set before the switch. Once AT^J+OBEX succeeds the AT
                // client is disabled, so it does not read the port while the OBEX client is using
                // it.
                _atClient.Enabled = eATClientState.ENABLED_RESTRICTED;

                // The three bare carriage returns expect no reply and are sent only to clear any
                // partial command line on the device before the switch command.
                _atClient.SendATCommand("\r", eATClientAccessLevel.RESTRICTED, (eATResponse) 0, 1, false);
                _atClient.SendATCommand("\r", eATClientAccessLevel.RESTRICTED, (eATResponse)0, 1, false);
                _atClient.SendATCommand("\r", eATClientAccessLevel.RESTRICTED, (eATResponse)0, 1, false);

                bool result = false;
                // A 2500 ms timeout, with OK and ERROR both accepted as final replies. Only OK
                // counts as success.
                cATResponse _atResponse = _atClient.SendATCommand("AT^J+OBEX", eATClientAccessLevel.RESTRICTED, eATResponse.OK | eATResponse.ERROR, 2500, true);
                result = _atResponse != null && _atResponse.Result == eATResponse.OK;
                if (result)
                {
                    if (_log != null)
                    {
                        _log.Mode = eSyviRexCommunicationMode._OBEX;
                    }
                    _atClient.Enabled = eATClientState.DISABLED;
                    result = _obexClient.Connect();
                }
                else
                {
                    _errorDescription = "Failed to start obex session, at command AT^J+OBEX failed";
                }
                // If the switch fails and the client was not aborted, the device is put back into
                // AT mode before the next attempt.
                if (result)
                {
                    return result;
                }
                else if (!_atClient.Aborted)
                {
                    StopObex(_obexClient, _atClient, _log);
                }
                trials++;
                if (_atClient.Aborted)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED,
                        "Failed to start obex session - canceled");
                }
                // At most two attempts are made. The check comes after the increment, so the
                // second failure throws OBEX_START_FAILED. The loop condition only matters when
                // the OBEX client is aborted first, and that ends in OBEX_ABORTED.
                if (trials > 1)
                {
                    throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_START_FAILED,
                        "Failed to start obex session");
                }
            }
            while (!_obexClient.Aborted);
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED, 
                "Failed to start obex session - canceled");
        }
        /// <summary>
        /// Stops the OBEX session
        /// </summary>
        /// <param name="_obexClient">OBEX client</param>
        /// <param name="_atClient">AT client</param>
        /// <param name="_log">communication log</param>
        /// <returns>true if stopped successfully</returns>
        public static bool StopObex(cObexClient _obexClient, iATClientInterface _atClient, cSyviRexLog _log)
        {
            // Uses STOP_OBEX_ATTEMPTS_DEFAULT attempts. It does not follow
            // this instance's StopObexATAttempts.
            return StopObex(_obexClient, _atClient, _log, STOP_OBEX_ATTEMPTS_DEFAULT);
        }

        /// <summary>
        /// Stops the OBEX session
        /// </summary>
        /// <param name="_obexClient">OBEX client</param>
        /// <param name="_atClient">AT client</param>
        /// <param name="_log">communication log</param>
        /// <param name="_stopObexAttemtps">number of retries for stopping the session by AT commands</param>
        /// <returns>true if stopped successfully</returns>
        public static bool StopObex(cObexClient _obexClient, iATClientInterface _atClient, cSyviRexLog _log, int _stopObexAttemtps)
        {
            int trials = 0;
            bool allowFirstATPlus = false;
            try
            {
                // A session that was never open or whose disconnect failed starts with "+++" to
                // drop the device out of data mode; after a successful disconnect the first round
                // skips it and sends plain AT straight away. Every later round sends "+++" again.
                if (!_obexClient.Connected)
                {
                    allowFirstATPlus = false;
                }
                else
                {
                    allowFirstATPlus = _obexClient.Disconnect();
                }
                while (true)
                {
                    if (_log != null)
                    {
                        _log.Mode = eSyviRexCommunicationMode.ATCMD;
                    }
                    _atClient.Enabled = eATClientState.ENABLED_RESTRICTED;

                    if (!allowFirstATPlus)
                    {
                        _atClient.SendATCommand("+++", eATClientAccessLevel.RESTRICTED, (eATResponse)0, 0, false);
                    }
                    // Two OK replies in a row are needed, so a stray OK left in the buffer from
                    // earlier traffic is not taken as proof that the device is back in command
                    // mode.
                    cATResponse _ATResponseOk = _atClient.SendATCommand("AT", eATClientAccessLevel.RESTRICTED, eATResponse.OK, 1000, true);
                    if (_ATResponseOk != null && _ATResponseOk.Result == eATResponse.OK)
                    {
                        _ATResponseOk = _atClient.SendATCommand("AT", eATClientAccessLevel.RESTRICTED, eATResponse.OK, 1000, true);
                    }
                    if (_ATResponseOk != null && _ATResponseOk.Result == eATResponse.OK)
                    {
                        break;
                    }
                    // An aborted AT client counts as stopped, so abort paths are never held up by
                    // more retries.
                    if (_atClient.Aborted)
                    {
                        return true;
                    }
                    // The check comes before the increment, so with the default of 5 the loop runs
                    // up to seven rounds (trials 0 to 6) before giving up, with a 500 ms pause
                    // between rounds.
                    if (trials > _stopObexAttemtps)
                    {
                        return false;
                    }
                    trials++;
                    System.Threading.Thread.Sleep(500);
                    allowFirstATPlus = false;
                }
            }
            finally
            {
                // Full control is given back to the AT client on every exit, including exceptions
                // thrown from the OBEX or AT clients, so later AT calls are never left restricted.
                _atClient.Enabled = eATClientState.ENABLED_FULL_CONTROL;
            }
            // This is reached only through the break. It returns the result of the OBEX
            // disconnect, not whether AT mode came back, so it is false whenever the session was
            // not connected or had to be recovered with "+++".
            return allowFirstATPlus;
        }
    }
}
