/*
 * Implements the device interface without talking to any device. Every Initialize overload marks
 * the driver as connected, creates or updates the log and reports success, and Close closes the
 * log and clears the flag. OBEX object access, device info and AT commands throw a NOT_SUPPORTED
 * ComLibraryException, while StartObex and StopObex succeed without doing anything.
 */
using System;
using System.IO;
using SOLRITOR.IO;
using System.Threading;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.ATCOMMANDS;

namespace SOLRITOR.Communication
{
    /// <summary>
    /// Summary description for cBasicDemoDriver.
    /// Demo device driver which does not communicate with any real device.
    /// </summary>
    public class cBasicDemoDriver : iBasicDevice, IDisposable
    {
        private int connectionCheckPeriod = -1;
        /// <summary>
        /// Backing field for CachedDeviceInfo; only callers set it, since GetDeviceInfo throws
        /// instead of filling it.
        /// </summary>
        private cDeviceInfo cachedDeviceInfo;


        public cBasicDemoDriver()
        {
        }

        #region iBasicDevice Members

        /// <summary>
        /// Handed out through CommunicationLock for callers to synchronize on; nothing in this
        /// class locks it.
        /// </summary>
        private object communicationLock = new Object();


        /// <summary>
        /// Set to true by Initialize and to false by Close or a disconnection; this is the value
        /// Connected reports.
        /// </summary>
        protected bool ready = false;
        /// <summary>
        /// Null until the first Initialize creates it, so Monitor returns null before then.
        /// </summary>
        protected cSyviRexLog log;

        public event dCommunicationPortConnected OnConnected;
        public event dCommunicationPortDisconnected OnDisconnected;
        public event dCommunicationProgressEventHandler OnCommunicationProgress;

        public object CommunicationLock
        {
            get
            {
                return communicationLock;
            }
        }

        public iTrace Tracer
        {
            get
            {
                // No tracer is provided, so callers get null.
                return null;
            }
        }

        public cSyviRexMonitor Monitor
        {
            get
            {
                // The log also serves as the monitor, and onInfo writes its INFO lines here.
                return log;
            }
        }

        public bool Connected
        {
            get
            {
                return ready;
            }
        }

        /// <summary>
        /// this variable contains directory, where the data files are stored
        /// it is used by some external libraries (synchronisation library)
        /// if null, it means it has to be ignored
        /// </summary>
        private string dataStoreDirectory;
        public string DataStoreDirectory
        {
            get
            {
                return dataStoreDirectory;
            }
            set
            {
                dataStoreDirectory = value;
            }
        }

        #region serial (or any other) port event processing

        protected SOLRITOR.IO.iPortInfo serialPort;
        protected void onInfo(object _sender, SOLRITOR.IO.cSerialPortInfoEventArgs _info)
        {
            // Needs the log to exist, which is true only after an Initialize call.
            Monitor.WriteErrorLine(eSyviRexErrorLevel.INFO, _info.Text);
        }

        protected void serialPort_Disconnected(object _sender, EventArgs _e)
        {
            processDisconnection();
        }

        protected void onConnected()
        {
            // Raising an event that has no subscribers would throw NullReferenceException, hence
            // the null check.
            if (OnConnected != null)
            {
                OnConnected(this,new EventArgs());
            }
        }

        #endregion serial port processing

        private void processDisconnection()
        {
            // Repeated disconnection notices raise OnDisconnected only once per connected period.
            if (!this.ready)
            {
                return;
            }

            // Cleared before the handlers run, so they already see Connected as false.
            this.ready = false;

            if (OnDisconnected == null)
            {
                return;
            }

            OnDisconnected(this,new EventArgs());

        }

        #region common class methods

        /// <summary>
        /// creates the communication log or updates its settings
        /// </summary>
        protected virtual void createLog(bool _createLogFile, bool _appendLogFile)
        {
            // A second call keeps the existing log object and only updates its two flags.
            if(log==null)
            {
                log = new cSyviRexLog(_createLogFile, _appendLogFile);
            }
            else
            {
                log.AppendLogFile = _appendLogFile;
                log.CreateLogFile = _createLogFile;
            }
        }

        /// <summary>
        /// Here it only sets up the log and succeeds with empty failure details; the buffer size is
        /// not used.
        /// </summary>
        protected virtual bool initClass(bool _createLogFile, bool _appendLogFile, out string _openFailureDetails, int _bufferSize)
        {
            bool ret = true;

			_openFailureDetails = "";

            createLog(_createLogFile, _appendLogFile);

            return ret;
        }

        #endregion common class methods

        #region public common interface
        #region IDisposable

        public virtual void Dispose()
        {
            // Disposing is the same as calling Close(), which passes true.
            this.Close();
        }

        #endregion

        #region open/close
        public virtual bool DeviceNameSupported
        {
            get
            {
                // The name accessors below report no support: the getter returns "" and the setter
                // discards the value.
                return false;
            }
        }

        public virtual string DeviceName {
            get {
                return "";
            }
            set
            {

            }
        }
        /// <summary>
        /// Rejects every name, and IsDeviceSupported below rejects every model and protocol.
        /// </summary>
        public virtual bool CheckDeviceNameLength(string _deviceName)
        {
            return false;
        }
        public virtual bool IsDeviceSupported(string _devModel, string _devProtocol)
        {
            return false;
        }

        /// <summary>
        /// The port is ignored, and logging defaults to creating the log file and appending to it.
        /// </summary>
        public virtual bool Initialize(iPortInfo _portInfo)
        {
            ready = true;

            string openFailureDetails;
            if (!initClass(true, true, out openFailureDetails, 0))
            {
            }

            return true;
        }

        public virtual bool Initialize(iCybeRaPortInterface _portInterface, bool _createLogFile, bool _appendLogFile)
        {
            ready = true;

            string openFailureDetails;
            if (!initClass(_createLogFile, _appendLogFile, out openFailureDetails, 0))
            {
            }

            return true;
        }


        public virtual bool Initialize(iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile)
        {
            // Same as above with caller-chosen log options; the port is ignored.
            ready = true;

            string openFailureDetails;
            if (!initClass(_createLogFile, _appendLogFile, out openFailureDetails, 0))
            {
            }

            return true;
        }


        public virtual bool Initialize(iPortInfo _portInfo, bool _createLogFile, bool _appendLogFile,
					out string _openFailureDetails, int _bufferSize)
        {
            ready = true;

            // The out value from initClass is overwritten with "" below, so callers always get
            // empty failure details.
            initClass(_createLogFile, _appendLogFile, out _openFailureDetails, _bufferSize);

            _openFailureDetails = "";
			return true;
        }


        public virtual bool Initialize(iCybeRaPortInterface _portInterface, bool _createLogFile,
					bool _appendLogFile, out string _openFailureDetails, int _bufferSize)
        {

            ready = true;

            initClass(_createLogFile, _appendLogFile, out _openFailureDetails, _bufferSize);

            _openFailureDetails = "";
            return true;
        }

        /// <summary>
        /// Both Abort overloads do nothing, as there is no transfer to cancel.
        /// </summary>
        public virtual void Abort(int _managedThreadId)
        {
            return;
        }

        public virtual void Abort()
        {
            return;
        }
        #endregion

        #region OBEX

        public virtual cDeviceInfo GetDeviceInfo()
        {
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED, "not supported");
        }

        #region object Get/Put/Set/Delete

        /// <summary>
        /// runs specified command
        /// </summary>
        /// <param name="_objectName">command name</param>
        /// <param name="_method">method we are executing</param>
        /// <param name="_outputStream">response stream</param>
        public virtual eResponseCode RunObexCommand(string _objectName, eObexMethod _method, Stream _outputStream, int _timeOut)
        {
            // Both overloads throw before they touch the output stream, so the stream receives no
            // data.
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED, "not supported");
        }

        public virtual eResponseCode RunObexCommand(string _objectName, byte[] param, eObexMethod _method, Stream _outputStream, int _timeOut)
        {
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED, "not supported");
        }
        #endregion

        public virtual bool StartObex()
        {
            // Reports success even though no OBEX session is opened.
            return true;
        }

        public virtual bool StopObex()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// closes all ports and file streams
        /// </summary>
        /// <param name="_closeSerialPort">close also com port</param>
        public virtual void Close(bool _closeSerialPort)
        {
            // _closeSerialPort is ignored. The log is closed but kept, so a later Initialize
            // reuses the same object through the update branch of createLog.
            if (log != null)
            {
                log.Close();
            }

            // Unlike processDisconnection, this clears the flag without raising OnDisconnected.
            ready = false;
        }
        public virtual void Close()
        {
            Close(true);
        }


        public virtual cDeviceInfo CachedDeviceInfo
        {
            get
            {
                // Holds whatever the caller last stored, or null.
                return this.cachedDeviceInfo;
            }
            set
            {
                this.cachedDeviceInfo = value;

            }
        }

        #region AT Commands and responses

        /// <summary>
        /// sends given AT command and processes returned data
        /// </summary>
        /// <param name="_command">command to send raw bytes</param>
        /// <returns>accepted response</returns>
        public virtual cATResponse SendATCommand(string _command, eATResponse _responseMask, eATResponse _repeateMask, int _timeOut, uint _attempts)
        {
            // Every AT command fails with NOT_SUPPORTED regardless of mask, timeout or attempts.
            throw new ComLibraryException(ComLibraryException.eComLibraryErrorCode.NOT_SUPPORTED, "not supported");
        }

        #endregion

        #endregion
        #endregion
    }
}
