/*
 * Holds the devices known to the program, merging two sources: saved rows from the device
 * repository and live ports reported by the caller. Database rows are merged once per load cycle;
 * the databaseDevicesLoaded flag guards this, and Clear resets it. UpdateDeviceList reconciles
 * each port with the list: it probes unknown ports, matches them to existing devices by serial
 * number, adds new ones, and takes devices offline when their port is gone. Each device created
 * here has its authorization, error-indicator and description events routed to this list, which
 * forwards them to its own subscribers; a description change saves the whole list.
 */
using System;
using System.Diagnostics;


using SOLRITOR.IO;
using SOLRITOR.Communication;

using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;

using UpdateTool.Library;


namespace CybeRa.UIBlocks.DeviceManager
{
    public class cDeviceList : cDeviceListI
    {
        /// <summary>
        /// Set only after a successful merge of the database rows, so a failed load is retried on
        /// the next call.
        /// </summary>
        bool databaseDevicesLoaded = false;
        cDeviceDatabaseRepository deviceRepository;
        iLogInterface logWriter;

        public cDeviceList(string _connectionString, string _databaseFilePath, iLogInterface _logWriter)
        {
            logWriter = _logWriter;
            deviceRepository = new cDeviceDatabaseRepository(_connectionString, _databaseFilePath);
        }

        public event dDeviceCreated NewDeviceCreated;
        public event cDevice.dAuthorizationRequested AuthorizationRequested;
        public event dAuthorizationSucceeded AuthorizationSucceeded;
        public event cDevice.dErrorIndicatorsCheckRequested ErrorIndicatorsCheckRequested;

        /// <summary>
        /// Demo devices are excluded, so these counts reflect real hardware only.
        /// </summary>
        int getDeviceCount(eLineState _lineState)
        {
            int result = 0;

            foreach (cDevice device in this)
            {
                if (device.LineState == _lineState && !device.IsDemoDevice)
                {
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike getDeviceCount, this count does not exclude demo devices; a device needs to be
        /// both Connected and ONLINE.
        /// </summary>
        int getOnlineConnectedDeviceCount()
        {
            int result = 0;

            foreach (cDevice device in this)
            {
                if (device.Connected && device.LineState == eLineState.ONLINE)
                {
                    result++;
                }
            }

            return result;
        }

        public bool LoadDataTable2DeviceList()
        {
            return loadDataTable2DeviceList();
        }

        bool loadDataTable2DeviceList()
        {
            // Locks on the list itself so concurrent callers cannot merge the same rows twice.
            lock (this)
            {
                bool found;

                if (databaseDevicesLoaded)
                {
                    return true;
                }

                // The repository caches its table, so after Clear this reuses the earlier rows
                // unless ClearDeviceTable has been called on the repository.
                System.Data.DataTable deviceTable = deviceRepository.DeviceTable;

                if (deviceTable == null)
                {
                    return false;
                }

                foreach (System.Data.DataRow row in deviceTable.Rows)
                {
                    found = false;
                    foreach (cDevice device in this)
                    {
                        // Rows are matched to devices by serial number with surrounding whitespace
                        // trimmed. Devices in COMMUNICATIONERROR are never matched, so a row whose
                        // serial belongs to such a device produces a second device.
                        if (device.LineState != eLineState.COMMUNICATIONERROR && row["SerialNumber"].ToString().Trim() == device.SerialNumber.Trim())
                        {
                            device.UpdateDeviceFromDataTable(row);
                            found = true;

                            break;
                        }
                    }

                    if (!found)
                    {
                        // device is not found in device list -> add a new one
                        cDevice newDevice = new cDevice(row, logWriter, cDeviceManagerUIBlock.DATA_STORE_DIRECTORY);

                        newDevice.AuthorizationRequested += new cDevice.dAuthorizationRequested(device_AuthorizationRequested);
                        newDevice.AuthorizationSucceeded += new dAuthorizationSucceeded(device_AuthorizationSucceeded);
                        newDevice.ErrorIndicatorsCheckRequested += new cDevice.dErrorIndicatorsCheckRequested(device_ErrorIndicatorsCheckRequested);
                        newDevice.ShortDescriptionChanged += new EventHandler(device_ShortDescriptionChanged);

                        onDeviceCreated(newDevice);

                        // A demo device loaded from the database goes online with no port; every
                        // other stored device starts offline until its port appears in
                        // UpdateDeviceList.
                        if (newDevice.IsDemoDevice)
                        {
                            newDevice.GoOnline(null);
                        }
                        else
                        {
                            newDevice.GoOffline(false);
                        }

                        base.Add(newDevice);
                    }
                }

                databaseDevicesLoaded = true;

                return true;
            }
        }


        private void device_ShortDescriptionChanged(object sender, EventArgs e)
        {
            // Any description change persists the whole list; the save result is ignored.
            this.SaveDeviceList();
        }

        void onDeviceCreated(iDevice _device)
        {
            if (NewDeviceCreated != null)
            {
                NewDeviceCreated(this, new cDeviceEventArgs(_device));
            }
        }



        public int OnlineCount
        {
            get
            {
                return getDeviceCount(eLineState.ONLINE);
            }
        }

        public int OnlineConnectedDeviceCount
        {
            get
            {
                return getOnlineConnectedDeviceCount();
            }
        }

        public int ComErrorCount
        {
            get
            {
                return getDeviceCount(eLineState.COMMUNICATIONERROR);
            }
        }

        public int OfflineCount
        {
            get
            {
                return getDeviceCount(eLineState.OFFLINE);
            }
        }


        /// <summary>
        /// Only the two authorization events are wired for demo devices, so their error-indicator
        /// checks and description changes are not routed through this list.
        /// </summary>
        public void AddDemoDevice(cDevice _device)
        {
            _device.AuthorizationRequested += new cDevice.dAuthorizationRequested(device_AuthorizationRequested);
            _device.AuthorizationSucceeded += new dAuthorizationSucceeded(device_AuthorizationSucceeded);

            Add(_device);
        }

        public bool SaveDeviceList()
        {
            return this.deviceRepository.SaveDeviceList(this);
        }

        /// <summary>
        /// Resetting the flag lets the next load merge the saved rows again into the emptied list.
        /// </summary>
        public void Clear()
        {
            base.Clear();
            databaseDevicesLoaded = false;
        }

        public void InvokeAllPendingEvents()
        {
            foreach (cDevice device in this)
            {
                device.InvokePendingEvents();
            }
        }

        public enum eUpdateDeviceListResult
        {
            COM_RESET_PERFORMED,
            SUCCESS
        }

        /// <summary>
        /// A cheap check before a full UpdateDeviceList. First it compares the number of non-demo
        /// ONLINE plus COMMUNICATIONERROR devices with the number of ports: 2 online and 1 in error
        /// against 3 ports passes, while 4 ports means a refresh. Then every device that is not
        /// OFFLINE needs a port with the same DevicePath.
        /// </summary>
        public bool RefreshRequired(iSolriTorPortInfo[] _ports)
        {
            if (this.OnlineCount + this.ComErrorCount != _ports.Length)
            {
                return true;
            }

            foreach (cDevice device in this)
            {
                if (device.LineState != eLineState.OFFLINE)
                {
                    bool found = false;
                    foreach (iSolriTorPortInfo port in _ports)
                    {
                        // A device in COMMUNICATIONERROR can never count as found, and neither can
                        // one without PortInfo, so any such non-offline device forces a refresh.
                        if (device.PortInfo != null && port.DevicePath == device.PortInfo.DevicePath && device.LineState != eLineState.COMMUNICATIONERROR)
                        {
                            found = true;

                            break;
                        }
                    }

                    if (!found)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public eUpdateDeviceListResult UpdateDeviceList(iSolriTorPortInfo[] _ports, out bool _newDeviceConnected)
        {
            eUpdateDeviceListResult result = eUpdateDeviceListResult.SUCCESS;

            _newDeviceConnected = false;

            // Saved devices are merged first, so a port's serial number can be matched against
            // offline devices loaded from the database.
            loadDataTable2DeviceList();

            logWriter.Write(String.Format("UpdateDeviceList - online device count:  {0}", _ports.Length), eLogLevel.DEBUG); 

            // check which new ports created

            foreach (iSolriTorPortInfo port in _ports)
            {  
                bool isKnownDevice = false;

                // check online list
                logWriter.Write(String.Format("UpdateDeviceList - port - name={0}|port id={1}|uniqueid={2}|port type={3}|protocol={4}",
                    port.Name,
                    port.PortId,
                    port.DevicePath,
                    port.PortType,
                    port.Protocol), eLogLevel.DEBUG);

                foreach (cDevice device in this)
                {
                    // A port is already known only if a non-demo device is ONLINE on that exact
                    // DevicePath; devices in any other state do not stop the port being probed.
                    if (device.LineState == eLineState.ONLINE && !device.IsDemoDevice && device.PortInfo.DevicePath == port.DevicePath)
                    {
                        logWriter.Write(String.Format("UpdateDeviceList - port - found in online device list - serial={0},uniqueid={1}",
                            device.SerialNumber,
                            port.DevicePath), eLogLevel.DEBUG);

                        isKnownDevice = true;

                        break;
                    }
                }

                if (!isKnownDevice)
                {
                    logWriter.Write(String.Format("UpdateDeviceList - port - new device not found in online device list - uniqueid={0}",
                        port.DevicePath), eLogLevel.DEBUG);

                    // examine device at the available port
                    _newDeviceConnected = true;
                    // A probe device is built for the port and announced through NewDeviceCreated
                    // before its info is loaded, even if it is later discarded in favour of an
                    // existing device.
                    cDevice newDevice = new cDevice(port, logWriter, cDeviceManagerUIBlock.DATA_STORE_DIRECTORY);

                    newDevice.AuthorizationRequested += new cDevice.dAuthorizationRequested(device_AuthorizationRequested);
                    newDevice.AuthorizationSucceeded += new dAuthorizationSucceeded(device_AuthorizationSucceeded);
                    newDevice.ErrorIndicatorsCheckRequested += new cDevice.dErrorIndicatorsCheckRequested(device_ErrorIndicatorsCheckRequested);
                    newDevice.ShortDescriptionChanged += new EventHandler(device_ShortDescriptionChanged);

                    // notify about the new device
                    onDeviceCreated(newDevice);

                    // load device info, necessary for offline list check
                    newDevice.LoadDeviceInfo();

                    if (newDevice.LineState != eLineState.COMMUNICATIONERROR)
                    {
                        // device info loaded
                        isKnownDevice = false;
                        foreach (cDevice device in this)
                        {
                            // An existing entry with the same serial takes over the port. A probe
                            // in USB_CONFLICT state never matches, so it is added below as a new
                            // device instead.
                            if (device.SerialNumber == newDevice.SerialNumber && newDevice.LineState != eLineState.USB_CONFLICT)
                            {
                                // existing device found in device list, add to device list and move on to the next port

                                logWriter.Write(String.Format("UpdateDeviceList - found in offline device list - serial={1},uniqueId={0}",
                                    port.DevicePath,
                                    device.SerialNumber), eLogLevel.DEBUG);

                                // reset the device 
                                newDevice.Disconnect();

                                if (device.DeviceInfo != null && newDevice.DeviceInfo != null)
                                {
                                    // The protocol counts as changed when the version strings
                                    // differ ignoring case; with either DeviceInfo missing it
                                    // counts as unchanged.
                                    device.communicationProtocolChanged = device.DeviceInfo.SyviRexVersion.ToUpper() != newDevice.DeviceInfo.SyviRexVersion.ToUpper();
                                }
                                else
                                {
                                    device.communicationProtocolChanged = false;
                                }

                                device.DeviceInfo = newDevice.DeviceInfo;
                                device.GoOnline(port);
                                device.newConnectedDevice = false;

                                // Setting Visible makes the next save store the device as visible,
                                // which puts it back into the rows the repository loads.
                                device.Visible = true;

                                isKnownDevice = true;

                                break;
                            }
                        }

                        if (!isKnownDevice)
                        {
                            logWriter.Write(String.Format("UpdateDeviceList - not found in offline device list - serial={1},uniqueId={0}",
                                port.DevicePath,
                                newDevice.SerialNumber), eLogLevel.DEBUG); 

                            // completely new device, add to device list and move on to the next port
                            newDevice.newConnectedDevice = true;
                            newDevice.GoOnline(port);

                            Add(newDevice);
                        }
                    }
                    else
                    {

                        // timing problem, busreset at low level before finishing hardware enumeration

                        logWriter.Write(String.Format("UpdateDeviceList - failed to load device info - performing busreset - uniqueId={0}",
                            port.DevicePath), eLogLevel.ERROR);

                        newDevice.PerformBusReset();
                        // The loop still moves on to the remaining ports; the result only tells
                        // the caller that a reset happened during this pass.
                        result = eUpdateDeviceListResult.COM_RESET_PERFORMED;
                    }
                }

                // Pending device events are flushed after each port, not once at the end.
                InvokeAllPendingEvents();
            }

            // check for disconnected devices, ensure only connected devices return false for empty usbPort
            foreach (cDevice device in this)
            {
                if (!device.IsDemoDevice)
                {
                    // Only ONLINE and USB_CONFLICT devices are checked for a missing port; devices
                    // in COMMUNICATIONERROR keep their state here.
                    if (device.LineState == eLineState.ONLINE || device.LineState == eLineState.USB_CONFLICT)
                    {
                        bool found = false;
                        foreach (iSolriTorPortInfo port in _ports)
                        {
                            if (device.PortInfo.DevicePath == port.DevicePath)
                            {
                                found = true;

                                break;
                            }
                        }

                        if (!found && !device.IsDemoDevice)
                        {
                            string debugString = string.Format("UpdateDeviceList - device disconnection detected - uniqueId= {0}",
                                device.PortInfo.DevicePath);

                            logWriter.Write_DeviceRelated(debugString, device, eLogLevel.DEBUG);

                            Trace.WriteLine(debugString);

                            // The disconnected flag is set before GoOffline.
                            device.SetDisconnectedFlag();
                            device.GoOffline();

                            debugString = string.Format("UpdateDeviceList - device GoOffline() method finished");
                            logWriter.Write_DeviceRelated(debugString, device, eLogLevel.DEBUG);

                            Trace.WriteLine(debugString);
                        }
                    }
                }
            }

            return result;
        }

        bool device_ErrorIndicatorsCheckRequested(cDevice _device)
        {
            // Returns false when nothing is subscribed.
            return this.ErrorIndicatorsCheckRequested != null && this.ErrorIndicatorsCheckRequested(_device);
        }

        void device_AuthorizationSucceeded(iDevice _device, string _password)
        {
            if (AuthorizationSucceeded != null)
            {
                AuthorizationSucceeded(_device, _password);
            }
        }

        bool device_AuthorizationRequested(cDevice _device, bool _authorizationAutomatic, bool _previousRequestFailed, out string _password)
        {
            if (AuthorizationRequested != null)
            {
                return AuthorizationRequested(_device, _authorizationAutomatic, _previousRequestFailed, out _password);
            }
            else
            {
                // With no subscriber, authorization is refused and an empty password is returned.
                _password = "";

                return false;
            }
        }
    }
}
