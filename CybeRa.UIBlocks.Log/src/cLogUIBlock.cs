/*
 * Writes timestamped, level-filtered lines to a log file under dataDirectory, and keeps one ".old"
 * backup when the file grows past a size limit. It also attaches to the traffic monitors of online
 * devices so their communication is logged. SetRequestedInterface must supply the device manager
 * and configuration before Start. Start reads the stored parameters, prepares the file and
 * subscribes to device events. Monitor lines flow through Monitor_MonitorWriteLine to
 * Write_DeviceRelated and then to Write. writeLock serializes file access and parameter updates.
 */
using System;
using System.IO;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;

namespace CybeRa.UIBlocks.Log
{
    public class cLogUIBlock : cUIBlockApplication, iLogInterface
    {

        #region const

        /// <summary>
        /// Prefixes that mark incoming and outgoing traffic in ReadWrite monitor entries.
        /// </summary>
        private const String DIRECTION_IN = "<< ";
        private const String DIRECTION_OUT = ">> ";
        /// <summary>
        /// Relative names; they are appended to dataDirectory by plain string concatenation.
        /// </summary>
        private const String LOG_FILE_NAME = ".\\CybeRa.log";
        private const String LOG_FILE_NAME_BACKUP = ".\\CybeRa.log.old";

        #endregion

        #region members

        /// <summary>
        /// Guards logWriter, started and the parameter fields changed by configuration callbacks.
        /// It is taken again inside nested calls, which works because C# locks are reentrant.
        /// </summary>
        private Object writeLock = new Object();
        private TextWriter logWriter;
        /// <summary>
        /// Write drops text unless Start has run and Stop has not.
        /// </summary>
        private Boolean started;

        // references to other libraries    
        private iDeviceManagerInterface deviceManager;
        private iConfigurationAPP configuration;
        /// <summary>
        /// A single delegate instance, so that the handler added to a monitor can later be removed
        /// with -=.
        /// </summary>
        private dMonitorWriteLineEventHandler monitorWriteLineEventHandler;

        // parameters
        private Boolean enabled;
        /// <summary>
        /// These defaults are replaced by stored values in registerConfigurationParameters during
        /// Start.
        /// </summary>
        private eLogLevel logLevel = eLogLevel.Data;
        /// <summary>
        /// Keyed by device Id. It holds the devices whose monitor is attached and is used to map a
        /// monitor line back to its device.
        /// </summary>
        private System.Collections.Hashtable registeredDevices = new System.Collections.Hashtable();
        /// <summary>
        /// Character cap for one log entry (4 kB); the next field is the file size cap in bytes (50
        /// MB).
        /// </summary>
        private Int32 maxLogDataSize = 1024*4;
        private Int64 maxLogDataFileSize = 1024 * 1024 * 50;

        #endregion

        #region iUIBlockInterface Members

        public override string[] RequiredInterfaceNames
        {
            // The named interfaces are delivered one by one through SetRequestedInterface.
            get { return new String[] { "iDeviceManagerInterface", "iConfigurationAPP" }; }
        }

        public override Boolean Ready
        {
            // Depends only on the device manager, although Start also uses configuration.
            get { return deviceManager != null; }
        }

        public override String Name
        {
            get { return "Log"; }
        }

        public override void SetRequestedInterface(Object _interface)
        {
            // Two separate checks, so one object that implements both interfaces fills both
            // fields.
            if (_interface is iDeviceManagerInterface)
            {
                deviceManager = _interface as iDeviceManagerInterface;
            }
            if (_interface is iConfigurationAPP )
            {
                configuration = _interface as iConfigurationAPP;
            }
        }

        public override void Start()
        {
            // Must run first, because it loads enabled and the limits that checkLogFile and Write
            // use.
            registerConfigurationParameters();
            // Set before checkLogFile, since createLogFile writes a "CybeRa log start" line that
            // Write would otherwise drop.
            started = true;
            if (enabled)
            {
                checkLogFile();
            }
            // Created before any device is registered, because registerDevice attaches this
            // delegate to monitors.
            monitorWriteLineEventHandler = new dMonitorWriteLineEventHandler(Monitor_MonitorWriteLine);
            foreach (iDevice device in deviceManager.DeviceList)
            {
                device.DeviceLineStateChanged += device_DeviceLineStateChanged;
                device.DeviceConnected += device_DeviceConnected;
                device.DeviceDisconnected += device_DeviceDisconnected;

                // Devices that are already online and connected get their monitor now; the others
                // are registered later from the events.
                if (device.LineState == eLineState.ONLINE && device.Connected)
                {
                    registerDevice(device);
                }
            }
            // Devices created after Start get the same subscriptions in
            // deviceManager_DeviceCreated.
            deviceManager.DeviceCreated += deviceManager_DeviceCreated;
        }


        public override void Stop()
        {
            // Written while started is still true; after the next line it would be dropped.
            Write("CybeRa log stop", eLogLevel.Info);
            started = false;
            closeLogFile();
        }



        #endregion


        #region iLogInterface Members

        public void Write(String _text, eLogLevel _logLevel)
        {
            // The enabled and level checks run outside the lock. Entries whose level compares
            // below the configured level are discarded.
            if (!enabled)
            {
                return;
            }
            if (_logLevel < logLevel)
            {
                return;
            }
            lock (writeLock)
            {
                // Rechecked inside the lock so a write cannot overlap Stop closing the file.
                if (!started)
                {
                    return;
                }
                DateTime now = DateTime.Now;
                // Produces day.month.year hour:minute:second millisecond, a tab, the level name, a
                // tab, the text and CRLF. The "00" format is a minimum width, so the year keeps
                // all its digits.
                String text = String.Format("{0:00}.{1:00}.{2:00} {3:00}:{4:00}:{5:00} {6:000}\t{7}\t{8}\r\n",
                    now.Day,
                    now.Month,
                    now.Year,
                    now.Hour,
                    now.Minute,
                    now.Second,
                    now.Millisecond,
                    _logLevel,
                    _text);
                // The writer is null before the first write, after a close, or after a failed
                // creation. Opening it here writes the start line through a nested Write under the
                // same lock.
                if (logWriter == null)
                {
                    createLogFile();
                }
                if (logWriter != null)
                {
                    // truncate really big packets - its probably packet loss
                    logWriter.Write(text.Length > maxLogDataSize ? text.Substring(0, maxLogDataSize) : text);
                    logWriter.Flush();
                    // After every entry the file size is checked, so rotation happens as soon as
                    // the limit is passed.
                    checkLogFile();
                }
            }
        }

        public void Write_DeviceRelated(String _text, iDevice _device, eLogLevel _logLevel)
        {
            // Prefixes the device serial number, or "unknown_device" when no device is given,
            // separated by a tab.
            Write(String.Format("{0:                    }\t{1}", _device == null ? "unknown_device" : _device.SerialNumber, _text), _logLevel);
        }

        public void RegisterMonitor(cSyviRexMonitor _monitor)
        {
            if (_monitor != null)
            {
                // The limit is copied at registration, so later MAXDATA changes do not reach
                // monitors that are already registered.
                _monitor.WriteBytesLimit = maxLogDataSize;
                _monitor.MonitorWriteLine += monitorWriteLineEventHandler;
            }
        }

        public void DeregisterMonitor(cSyviRexMonitor _monitor)
        {
            if (_monitor != null)
            {
                _monitor.MonitorWriteLine -= monitorWriteLineEventHandler;
            }
        }

        #endregion

        #region properties

        public String ActiveLogPath
        {
            get
            {
                // dataDirectory is joined to ".\\CybeRa.log" by plain concatenation.
                return dataDirectory + LOG_FILE_NAME;
            }
        }

        public String BackupLogPath
        {
            get
            {
                return dataDirectory + LOG_FILE_NAME_BACKUP;
            }
        }

        #endregion

        #region eventhandlers of events

        /// <summary>
        /// Gives new devices the same three subscriptions that Start gives existing ones.
        /// </summary>
        private void deviceManager_DeviceCreated(object _sender, cDeviceEventArgs _e)
        {
            iDevice device = _e.Device;
            device.DeviceLineStateChanged += device_DeviceLineStateChanged;
            device.DeviceConnected += device_DeviceConnected;
            device.DeviceDisconnected += device_DeviceDisconnected;                       
            
            if (device.LineState == eLineState.ONLINE && device.Connected )
            {
                registerDevice(device);
            }
        }

        private void device_DeviceLineStateChanged(Object _sender, cDeviceEventArgs _e )
        {
            // A line-state change either attaches or detaches the monitor, depending on online and
            // connected state.
            if (_e.Device.LineState == eLineState.ONLINE && _e.Device.Connected)
            {
                registerDevice(_e.Device);
            }
            else
            {
                deregisterDevice(_e.Device);
            }
        }

        private void device_DeviceConnected(Object _sender, cDeviceEventArgs _e )
        {
            // A connect only registers; the disconnect handler below always deregisters.
            if (_e.Device.LineState == eLineState.ONLINE && _e.Device.Connected)
            {
                registerDevice(_e.Device);
            }
        }


        private void device_DeviceDisconnected(Object _sender, cDeviceEventArgs _e )
        {
            deregisterDevice(_e.Device);
        }

        private void Monitor_MonitorWriteLine(object sender, cMonitorWriteLineEventArgs _e)
        {
            iDevice device = null;
            // Linear scan that matches the monitor's serial port DevicePath to a registered
            // device's PortInfo. With no match, device stays null and the entry is tagged
            // "unknown_device".
            foreach (iDevice testDevice in registeredDevices.Values)
            {
                if (testDevice.PortInfo != null && (sender as cSyviRexMonitor).SerialPort != null && (sender as cSyviRexMonitor).SerialPort.PortInfo != null &&
                    testDevice.PortInfo.DevicePath == (sender as cSyviRexMonitor).SerialPort.PortInfo.DevicePath)
                {
                    device = testDevice;
                    break;
                }
            }
            String logText= "";
            String logTextHexa = "";
            // ReadWrite produces two entries, plain text and hex. Status produces one entry
            // prefixed I, L or E by error level. Any other group or error level leaves both
            // strings empty, so nothing is written.
            switch (_e.Group)
            {
                case eSyviRexMonitorGroup.ReadWrite:
                    logText = String.Format("{0} {1} {2}",
                        _e.Direction == eSyviRexCommunicationDirection.IN ? DIRECTION_IN : DIRECTION_OUT,
                        _e.Mode.ToString(),
                        _e.Text);
                    logTextHexa = String.Format("{0} {1} {2}",
                        _e.Direction == eSyviRexCommunicationDirection.IN ? DIRECTION_IN : DIRECTION_OUT,
                        _e.Mode.ToString(),
                        _e.TextHexa);
                    break;
                case eSyviRexMonitorGroup.Status:
                    switch (_e.ErrorLevel)
                    {
                        case eSyviRexErrorLevel.Info:
                            logText = String.Format("I {0}", _e.Text);
                            break;
                        case eSyviRexErrorLevel.Warning:
                            logText = String.Format("L {0}", _e.Text);
                            break;
                        case eSyviRexErrorLevel.Error:
                            logText = String.Format("E {0}", _e.Text);
                            break;
                    }
                    break;
            }
            if (logText.Length > 0)
            {
                // All monitor traffic is logged at Data level, so raising the level hides it.
                Write_DeviceRelated(logText, device, eLogLevel.Data);
            }
            if (logTextHexa.Length > 0)
            {
                Write_DeviceRelated(logTextHexa, device, eLogLevel.Data);
            }
        }

        /// <summary>
        /// Fallback values used when a parameter is absent: 50 MB here, 4 kB for entry size, and 1
        /// for the level.
        /// </summary>
        private object maxLogFileSizeParameterNotFound(string _groupId, string _paramId)
        {
            return 50;
        }

        private object maxLogDataParameterNotFound(string _groupId, string _paramId)
        {
            return 4;
        }


        private object logLevelParamNotFound(string _groupId, string _paramId)
        {
            return 1;
        }

        private void logLevelParameterChanged(string _groupId, string _paramId, object _newValue)
        {
            lock (writeLock)
            {
                // The cast assumes the configuration stores the drop-down value as a number
                // matching the log level type.
                logLevel = (eLogLevel)_newValue;
            }
        }

        private void maxLogDataParameterChanged(string _groupId, string _paramId, object _newValue)
        {
            lock (writeLock)
            {
                // Stored in kB; for example, 4 becomes 4 × 1024 = 4096 characters.
                maxLogDataSize = ((Int32)_newValue) * 1024;
            }
        }

        private void maxLogFileSizeParameterChanged(string _groupId, string _paramId, object _newValue)
        {
            lock (writeLock)
            {
                // Stored in MB; for example, 50 becomes 50 × 1024 × 1024 = 52,428,800 bytes.
                maxLogDataFileSize = ((Int32)_newValue) * 1024 * 1024;
            }
        }


        private void showLogFileButtonPressed(System.Windows.Forms.Form _parentForm)
        {
            try
            {
                // The path is quoted so spaces in dataDirectory survive as one argument.
                System.Diagnostics.Process.Start("notepad.exe", "\""+ActiveLogPath+"\"");
            }
            catch (Exception e)
            {
                Write("Failed to open log file: " + e.Message, eLogLevel.Error);
            }
        }

        private void logEnabledParameterChanged(string _groupId, string _paramId, object _newValue)
        {
            lock (writeLock)
            {
                // Enabling prepares the file and re-enables the three dependent settings.
                // Disabling closes the file and greys those settings out.
                enabled = (Boolean)_newValue;
                if (enabled)
                {
                    checkLogFile();
                    configuration.EnableParameter("LOG", "MAXFILESIZE");
                    configuration.EnableParameter("LOG", "MAXDATA");
                    configuration.EnableParameter("LOG", "LEVEL");
                }
                else
                {
                    closeLogFile();
                    configuration.DisableParameter("LOG", "MAXFILESIZE");
                    configuration.DisableParameter("LOG", "MAXDATA");
                    configuration.DisableParameter("LOG", "LEVEL");
                }
            }
        }

        #endregion

        #region private methods

        private void registerConfigurationParameters()
        {
            configuration.SetGroupPriority("LOG", eGroupPriority.Low);

            // show log file
            cButtonDesc buttonDesc = new cButtonDesc(showLogFileButtonPressed);
            configuration.RegisterVisualComponent("LOG", "JT_CFG_GROUP_LOG", "SHOWLOGFILE", "JT_CFG_GROUP_LOG_SHOWLOGFILE", 5, eParameterViewType.Button, buttonDesc);

            
            // enable parameter
            configuration.RegisterParameter("LOG", "JT_CFG_GROUP_LOG", "ENABLED", "JT_CFG_GROUP_LOG_ENABLED", 1, 1, eParameterType.Bool, null, logEnabledParameterChanged, true);

            // max log file size
            cSpinEditDesc maxLogDataFileSizeSpinEditDesc = new cSpinEditDesc(10, 100, 50, "MB");
            configuration.RegisterParameter("LOG", "JT_CFG_GROUP_LOG", "MAXFILESIZE", "JT_CFG_GROUP_LOG_MAXFILESIZE", 1, 3, eParameterType.Int, eParameterViewType.SpinEdit, maxLogDataFileSizeSpinEditDesc, null, maxLogFileSizeParameterChanged, maxLogFileSizeParameterNotFound);

            // max log data
            cSpinEditDesc maxLogDataSpinEditDesc = new cSpinEditDesc(1, 64, 40, "kB");
            configuration.RegisterParameter("LOG", "JT_CFG_GROUP_LOG", "MAXDATA", "JT_CFG_GROUP_LOG_MAXDATAATONETIME", 1, 4, eParameterType.Int, eParameterViewType.SpinEdit, maxLogDataSpinEditDesc, null, maxLogDataParameterChanged, maxLogDataParameterNotFound);

            // level parameter
            cLogLevelEnum cLogLevelEnum = new cLogLevelEnum();
            // cLogLevelEnum provides the items shown in the LEVEL drop-down.
            configuration.RegisterParameter("LOG", "JT_CFG_GROUP_LOG", "LEVEL", "JT_CFG_GROUP_LOG_LEVEL", 1, 2, eParameterType.Int, eParameterViewType.DropDown, cLogLevelEnum, null, logLevelParameterChanged, logLevelParamNotFound);


            // read stored values
            enabled = (Boolean)configuration.GetParameter("LOG", "ENABLED");
            // Stored values are read after registration and converted: MB to bytes, and in the
            // next line kB to characters.
            maxLogDataFileSize = (Int32)configuration.GetParameter("LOG", "MAXFILESIZE") * 1024 * 1024;
            maxLogDataSize = (Int32)configuration.GetParameter("LOG", "MAXDATA") * 1024;
            logLevel = (eLogLevel)configuration.GetParameter("LOG", "LEVEL");
 
        }


        private void registerDevice(iDevice _device)
        {
            // The Hashtable indexer returns null for a missing key, so a device that is already
            // registered is skipped.
            iDevice registeredDevice = (iDevice)registeredDevices[_device.Id];
            // Only a communication library that is an iBasicDevice exposes a monitor to attach.
            if (_device.LineState == eLineState.ONLINE && registeredDevice == null && _device.CommunicationLibrary is iBasicDevice)
            {

                registeredDevices.Add(_device.Id, _device);

                RegisterMonitor((_device.CommunicationLibrary as iBasicDevice).Monitor);

            }
        }

        private void deregisterDevice(iDevice _device)
        {
            if (_device == null)
            {
                return;
            }
            // Only a library that is an iBasicDevice exposes a monitor to deregister.
            if (_device.CommunicationLibrary is iBasicDevice)
            {
                if ((_device.CommunicationLibrary as iBasicDevice).Monitor != null)
                {
                    DeregisterMonitor((_device.CommunicationLibrary as iBasicDevice).Monitor);
                }
            }
            // Removes the entry only if it is present, so repeated disconnect events are harmless.
            iDevice registeredDevice = (iDevice)registeredDevices[_device.Id];
            if (registeredDevice != null)
            {
                registeredDevices.Remove(_device.Id);
            }
        }

        private void createLogFile()
        {
            try
            {
                FileInfo fileInfo = new FileInfo(dataDirectory + LOG_FILE_NAME);
                // CreateText starts an empty file and overwrites any existing one. On failure the
                // empty catch leaves logWriter null, so the next Write tries again.
                logWriter = TextWriter.Synchronized(fileInfo.CreateText());
                Write("CybeRa log start", eLogLevel.Info);
            }
            catch 
            {
            }
        }

        private void checkLogFile()
        {
           
            // Does nothing while logging is disabled.
            if (!enabled)
            {
                return;
            }

            lock (writeLock)
            {
                FileInfo fileInfo = new FileInfo(dataDirectory + LOG_FILE_NAME);
                if (fileInfo.Exists)
                {
                    // Rotates when the file exceeds the limit, or when a file exists but is not
                    // open. The second case means a file left from before Start is moved to the
                    // backup rather than overwritten.
                    if (fileInfo.Length > maxLogDataFileSize || logWriter == null)
                    {
                        if (logWriter != null)
                        {
                            closeLogFile();
                        }
                        // backup the old log file
                        try
                        {
                            FileInfo backupFileInfo = new FileInfo(dataDirectory + LOG_FILE_NAME_BACKUP);
                            if (backupFileInfo.Exists)
                            {
                                // The older backup is deleted, so only one backup generation is
                                // kept.
                                backupFileInfo.Delete();
                            }
                            // move previous version
                            fileInfo.MoveTo(dataDirectory + LOG_FILE_NAME_BACKUP);
                        }
                        catch
                        {
                        }
                        // Runs whether or not the move succeeded; if it failed, CreateText
                        // overwrites the existing file.
                        createLogFile();
                    }
                }
                else
                {
                    createLogFile();
                }
            }


        }

        private void closeLogFile()
        {
            lock (writeLock)
            {
                if (logWriter != null)
                {
                    // Flushed before closing, and set to null so that Write reopens the file when
                    // it next needs it.
                    logWriter.Flush();
                    logWriter.Close();
                    logWriter = null;
                }
            }

        }


        #endregion
    }
}
