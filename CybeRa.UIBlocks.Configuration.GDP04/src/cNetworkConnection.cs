/*
 * Manages a Windows dial-up (RAS) entry for the device's modem. It finds the modem's serial port,
 * stores it in the shared cInterfaces.Instance.PortInfo, and names the entry after that port. It
 * can then create, load, delete, dial or hang up the entry. ExistInternetConnection,
 * ConnectToInternet and LoadInternetConnection search for the port first. SaveModemAPN,
 * SaveInternetConnection and DeleteInternetConnection read the shared port without searching, so a
 * search through one of those calls, or through the RequestedPortInfo setter, must come first. The
 * rasEntry field keeps the entry last loaded, saved or dialled, and disconnecting relies on it. A
 * test entry uses the same name followed by " test".
 */
using System;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.TextManager;
using System.Windows.Forms;
using System.Drawing;
using SOLRITOR.Utils.RAS;
using SOLRITOR.IO;
using SOLRITOR.IO.SerialPort;
using SOLRITOR.Devices;
using SOLRITOR.Utils.ShellLink;
using CybeRa.UIBlocks.Interfaces.Configuration;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public class cNetworkConnection
    {
        #region Private Fields
        private RasEntry rasEntry;
        private iPortInfo requestedPortInfo;
        private string deviceDataStorePath;
        private Image deviceImage;
        private iConfigurationAPP configuration;
        private Form parentForm;

        #endregion Private Fields

        #region Constructors and Destructor

        /// <summary>
        /// Only stores the arguments; no port search happens until a method or the
        /// RequestedPortInfo setter asks for one.
        /// </summary>
        public cNetworkConnection(Form _parentForm, iPortInfo _requestedPort, String _deviceDataStorePath, Image _deviceImage, iConfigurationAPP _configuration)
        {
            configuration = _configuration;
            requestedPortInfo = _requestedPort;
            deviceDataStorePath = _deviceDataStorePath;
            deviceImage = _deviceImage;
            parentForm = _parentForm;
        }
        #endregion Constructors and Destructor

        #region Destructor
        /// <summary>
        /// Destructor definition.
        /// </summary>
        ~cNetworkConnection()
        {
        }
        #endregion Destructor

        #region Private Functions

        private string getRASName()
        {
            return getRASName(cInterfaces.Instance.PortInfo);
        }
        #endregion Private Functions

        #region Internal Functions
        /// <summary>
        /// The entry name is the port's Name; a null port gives "", and callers append " test" for
        /// the test entry.
        /// </summary>
        internal string getRASName(iPortInfo _portInfo)
        {
            if (_portInfo != null)
            {
                return String.Format("{0}", _portInfo.Name);
            }
            return "";
        }

        /// <summary>
        /// The shared PortInfo is cleared first, so a failed search, or a null requested port,
        /// leaves it null; callers treat null as "no modem".
        /// </summary>
        private void findModemPort()
        {            
            cInterfaces.Instance.PortInfo = null;
            if (requestedPortInfo == null)
            {
                return;
            }
            // For this PID the vendor-wide search runs first and the CybeRa enumeration is the
            // fallback. Neither search compares the requested port's parent path.
            if (requestedPortInfo is iSolriTorUSBPortInfo && (int)(requestedPortInfo as iSolriTorUSBPortInfo).PID == 32779)
            {
                cSerialPortInfo[] foundSerialPortInfos = cSerialPortInfo.FindVendorUSBCommunicationDevices(new String[]{"modem"}, 7725, 0);
                if ((foundSerialPortInfos != null) && (foundSerialPortInfos.Length > 0))
                {
                    foreach (cSerialPortInfo portInfo in foundSerialPortInfos)
                    {
                        // The first serial port with a USB PID of 0x51 is taken, and the search
                        // stops.
                        if ((portInfo.PortType == ePortType.SERIAL_PORT) && (portInfo.USBPID == 0x00000051))
                        {
                            cInterfaces.Instance.PortInfo = portInfo;
                            return;
                        }
                    }
                }
                // Reached only when the vendor search found no match, and it requires PID 32777
                // among the enumerated ports.
                iSolriTorUSBPortInfo[] foundSolriTorPortInfo = cCybeRaSerialPortInfo.EnumCybeRaPorts(new String[] { "Modem" });
                if (foundSolriTorPortInfo != null && foundSolriTorPortInfo.Length > 0)
                {
                    foreach (iSolriTorUSBPortInfo portInfo in foundSolriTorPortInfo)
                    {
                        if (portInfo.PortType == ePortType.SERIAL_PORT && (int)portInfo.PID == 32777)
                        {
                            cInterfaces.Instance.PortInfo = portInfo;
                            return;
                        }
                    }
                }
            }
            else
            {
                iSolriTorUSBPortInfo[] foundSolriTorPortInfo = cCybeRaSerialPortInfo.EnumCybeRaPorts(new String[] { "Modem" });
                if (foundSolriTorPortInfo != null && foundSolriTorPortInfo.Length > 0)
                {
                    foreach (iSolriTorUSBPortInfo portInfo in foundSolriTorPortInfo)
                    {
                        // For other devices the modem must be a serial port under the same parent
                        // device path as the requested port, and the first such port wins.
                        if (portInfo.PortType == ePortType.SERIAL_PORT && portInfo.DevicePathParent == requestedPortInfo.DevicePathParent && cInterfaces.Instance.PortInfo == null)
                        {
                            cInterfaces.Instance.PortInfo = portInfo;
                            return;
                        }
                    }
                }
            }
        }

        private RasConnection getActiveConnection()
        {
            return RasConnectionEnumerator.GetActiveConnection(getRASName());
        }
        #endregion Internal Functions

        #region Public Functions
        public bool ExistInternetConnection()
        {
            // Returns true both when no modem port is found and when an entry with the port's name
            // exists; false only when a modem is found but has no entry.
            findModemPort();
            if (cInterfaces.Instance.PortInfo == null)
            {
                //Invalid Port, no modem attached.
                return true;
            }
            return RasEntry.Exist(getRASName());
        }

        public bool ConnectToInternet()
        {
            return ConnectToInternet(false);
        }

        /// <summary>
        /// If GetEntry throws, this is treated the same as a missing entry. The result is whatever
        /// the dial dialog returns, and rasEntry is kept so that Disconnect can find the
        /// connection.
        /// </summary>
        public bool ConnectToInternet(bool connectAsTest)
        {
            findModemPort();
            if (cInterfaces.Instance.PortInfo == null)
            {
                return false;
            }

            try
            {
                rasEntry = RasEntry.GetEntry(getRASName()+(connectAsTest?" test":""));
            }
            catch
            {
                rasEntry = null;
            }

            if (rasEntry == null)
            {
                return false;
            }
            RasConnection conn = new RasConnection();
            return conn.DialDlg(rasEntry);
        }

        public bool DisconnectFromInternet()
        {
            // Works only after an entry was loaded, saved or dialled in this object; otherwise
            // returns false without checking for live connections.
            if (rasEntry == null)
            {
                return false;
            }
            // The active connection is found by the stored entry name, so a test entry dialled by
            // name + " test" is hung up under that name.
            RasConnection conn = RasConnectionEnumerator.GetActiveConnection(rasEntry.EntryName);
            if (conn == null)
            {
                return false;
            }

            conn.HangUp();
            return true;
        }

        public iPortInfo RequestedPortInfo
        {
            // Assigning the port runs the search at once and overwrites the shared PortInfo,
            // including setting it to null when nothing matches.
            set
            {
                requestedPortInfo = value;
                findModemPort();
            }
        }

        public void SaveModemAPN(string _apn)
        {
            // Uses the shared port without searching and passes its PortId to the setup wrapper as
            // a string.
            cSetupDiWin32Wrapper.SetModemAPN((string)cInterfaces.Instance.PortInfo.PortId, _apn);
        }

        public bool SaveInternetConnection(string _apn, string _name, string _password, bool _createShortCut, bool _silentMode, bool _saveAsTest)
        {
            // The APN is written to the modem before the RAS entry is built, so it is already
            // changed even if a later RAS step fails.
            SaveModemAPN(_apn);

            string deviceName = cInterfaces.Instance.PortInfo.FriendlyName;
            string rasName = getRASName() + (_saveAsTest ? " test" : "");
            // The entry dials through the modem named by the port's friendly name; rasEntry now
            // holds this new entry.
            rasEntry = new RasEntry(rasName, "*99***1#", "modem", deviceName, 0, 1035797272u);
            try
            {
                rasEntry.NetProtocols = (uint)eRASNetProtocols.IP;
                RasEntry.SetEntry(null, rasEntry);
                // Order: write the entry, bind it to this port, then store the user name and
                // password for dialling.
                RasEntry.SetRASConnectionSpecific(rasName, deviceName, cInterfaces.Instance.PortInfo.PortId.ToString());

                RasEntry.SetRasDialParams(null, rasName, _name, _password);
                // A desktop shortcut is made only for the normal entry, never for the test entry.
                if(_createShortCut && !_saveAsTest)
                {
                    string deskTop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                    string rnkPath = RasEntry.CreateRNKFile(String.Format(cInterfaces.Instance.GetText("GS0201"), getRASName()),getRASName(),deviceDataStorePath);
                    // An empty path means no RNK file was made, so no shortcut is attempted;
                    // errors while saving the .lnk are swallowed and do not fail the save.
                    if (rnkPath.Length > 0)
                    {
                        try
                        {
                            ShellLink shortcut = new ShellLink();
                            shortcut.ShortCutFile = deskTop + ".\\" + String.Format(cInterfaces.Instance.GetText("GS0201"), getRASName()) + ".lnk";
                            shortcut.Target = "rasphone.exe";
                            // The shortcut starts rasphone.exe with -lt and the quoted RNK path.
                            shortcut.Arguments = String.Format("-lt \"{0}\"", rnkPath);
                            shortcut.Description = "SOLRITOR Internet Connection";
                            shortcut.IconPath = Application.StartupPath + "\\CybeRa.ico";
                            shortcut.IconIndex = 0;
                            shortcut.Save();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                RasEntry.ChangeRasConnectionSilentMode(rasName, _silentMode);
                return true;
            }
            catch(RasException)
            {
                MessageBox.Show(parentForm, cInterfaces.Instance.GetText("GS0012"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }      
        
        public bool DeleteInternetConnection(bool _deleteAsTest)
        {
            // Uses the current shared port name without searching; with no port found the name is
            // "" or " test".
            return (RasEntry.DeleteEntry(getRASName() + (_deleteAsTest?" test":"")));
        }

        public bool LoadInternetConnection(out string _apn, out string _name, out string _password, out bool _createShortCut,out bool _silentMode)
        {
            // Every output is given a default first, so callers get defined values even when false
            // is returned.
            _apn = "";
            _name = "";
            _password = "";
            _createShortCut = false;
            _silentMode = false;

            findModemPort();
            if (cInterfaces.Instance.PortInfo == null)
            {
                return false;
            }

            try
            {
                rasEntry = RasEntry.GetEntry(getRASName());
            }
            catch
            {
                rasEntry = null;
            }    

            if (rasEntry == null)
            {
                return false;
            }

            if (rasEntry == null)
            {
                return false;
            }
            RASDIALPARAMS rasDialParams = rasEntry.GetRasDialParams();

            // The APN is read back from the modem; a null value becomes "", and all double quotes
            // are removed, so "abc" with quotes comes back as abc.
            cSetupDiWin32Wrapper.GetModemAPN((string)cInterfaces.Instance.PortInfo.PortId, out _apn);
            if (_apn == null)
            {
                _apn = "";
            }
            _apn = _apn.Replace("\"", "");

            string deskTop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            // The shortcut flag reflects whether the RNK file for this entry's title exists in
            // deviceDataStorePath, not whether the desktop .lnk exists.
            _createShortCut = RasEntry.ExistRNKFile(String.Format(cInterfaces.Instance.GetText("GS0201"), rasEntry.EntryName),deviceDataStorePath);
            rasEntry.GetRasConnectionSilentMode(out _silentMode);

            // User name and password come from the entry's stored dial parameters that were read
            // above.
            _name = rasDialParams.szUserName;
            _password = rasDialParams.szPassword;
            return true;
        }
        #endregion Public Functions
    }
}
