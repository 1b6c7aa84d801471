/*
 * Represents one device known to the device manager, whether it was found on a port, restored from
 * a database row or built from basic parameters, and drives its connection lifecycle. It keeps two
 * states apart: the line state says whether the hardware is present and reachable, and the
 * connection state says whether a communication library session is open. A device that goes
 * offline while connected stays connected in offline emulation. Connecting loads a driver plugin
 * chosen by model and protocol, initializes it, then asks subscribers for authorization and for an
 * error indicator check. Several state changes only queue one pending event, which
 * InvokePendingEvents raises later, after the connect lock is released.
 */
using System;
using System.Drawing;
using SOLRITOR.IO;
using System.Data;
using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using System.Threading;
using System.Windows.Forms;
using SOLRITOR.Communication.OBEX;
using System.IO;
using UpdateTool.Library;
using IDeviceManager = CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.DeviceManager
  {
  /// <summary>
  /// Device object
  /// </summary>
  public class cDevice : Interfaces.DeviceManager.iDevice, IComparable
    {
    #region events

    /// <summary>
    /// Request for authorization
    /// </summary>
    /// <param name="_device"></param>
    /// <param name="_automaticAuthorizationEnabled"></param>
    /// <param name="_authorizationPassword"></param>
    /// <returns></returns>
    public delegate Boolean dAuthorizationRequested(cDevice _device, Boolean _automaticAuthorizationEnabled, Boolean _previousRequestFailed, out string _authorizationPassword);
    /// <summary>
    /// Request for check error indicators
    /// </summary>
    /// <param name="_device"></param>
    /// <returns></returns>
    public delegate Boolean dErrorIndicatorsCheckRequested(cDevice _device);
    /// <summary>
    /// Error indicators check request
    /// </summary>
    public event dErrorIndicatorsCheckRequested ErrorIndicatorsCheckRequested;
    /// <summary>
    /// 
    /// </summary>
    public event dAuthorizationRequested AuthorizationRequested;
    /// <summary>
    /// 
    /// </summary>
    public event Interfaces.DeviceManager.dVisibilityChanged VisibilityChanged;
    /// <summary>
    /// 
    /// </summary>
    public event Interfaces.DeviceManager.dAuthorizationSucceeded AuthorizationSucceeded;
    /// <summary>
    /// 
    /// </summary>
    public event EventHandler ShortDescriptionChanged;
    #endregion
    #region Constants
    /// <summary>
    /// Url prefix of demo device comunication protocol
    /// </summary>
    private const string CONST_DEMO = "DEMO";
    #endregion
    #region Data
    /// <summary>
    /// Array of available software upgrades for this device
    /// </summary>
    private cPackage[] packages;
    /// <summary>
    /// 
    /// </summary>
    private bool criticalUpdate;
    /// <summary>
    /// Authorization level of connected device
    /// </summary>
    private int authorizationLevel = -1;
    /// <summary>
    /// Flag - True - device was connected as a new device by the last special discovery request



    /// </summary>
    internal bool newConnectedDevice;
    /// <summary>
    /// Stores state of connection for correct using in multithred environment - did not affect UI thread ( use LineState instead )
    /// </summary>
    private IDeviceManager.eConnectionState connectionState = IDeviceManager.eConnectionState.DISCONNECTED;
    /// <summary>
    /// 
    /// </summary>
    private bool offlineModeDisabled;
    /// <summary>
    /// 
    /// </summary>
    private bool disableConnect;
    /// <summary>
    /// 
    /// </summary>
    private string authorizationPassword;
    /// <summary>
    /// 
    /// </summary>
    private String globalDataDirectory;
    /// <summary>
    /// To avoid concurrent accesses to functions Connect and Disconnect
    /// </summary>
    private Object connectDisconnectLock = new object();
    /// <summary>
    /// 
    /// </summary>
    internal ManualResetEvent mre_authorization = new ManualResetEvent(false);
    /// <summary>
    /// 
    /// </summary>
    private iBasicDevice communicationLibrary;
    /// <summary>
    /// 
    /// </summary>
    private IDeviceManager.eLineState _lineState = IDeviceManager.eLineState.ONLINE;
    /// <summary>
    /// 
    /// </summary>
    private SOLRITOR.IO.iSolriTorPortInfo portInfo;
    /// <summary>
    /// 
    /// </summary>
    private cDeviceInfo deviceInfo;

    /// <summary>
    /// 
    /// </summary>
    private Interfaces.Log.iLogInterface logWriter;
    /// <summary>
    /// 
    /// </summary>
    private IDeviceManager.eConnectionErrorCode lastConnectionErrorCode;
    /// <summary>
    /// Identificators readen from database or from device
    /// </summary>
    private UpdateTool.PackageObjectLibrary.cIdentificators identificators;
    /// <summary>
    /// Number of USB bus port resets
    /// </summary>
    private int busResetCounter;
    #endregion
    #region Database item data
    /// <summary>
    /// 
    /// </summary>
    int id; // Database key
    /// <summary>
    /// 
    /// </summary>
    int resetCounter;
    /// <summary>
    /// User name - user customizable
    /// </summary>
    string name;
    /// <summary>
    /// Serial number - device unique id - obtained from the device
    /// </summary>
    string serialNumber;
    /// <summary>
    /// 
    /// </summary>
    DateTime lastConnection;
    /// <summary>
    /// 
    /// </summary>
    bool visible;
    /// <summary>
    /// Firmware version - obtained from the device
    /// </summary>
    string software;
    /// <summary>
    /// 
    /// </summary>     
    string hardware;
    /// <summary>
    /// Device model - obtained from the device
    /// </summary>
    string type;
    /// <summary>
    /// Communication protocol version (Syvirex) - obtained from the device
    /// </summary>
    string comProtocol;
    /// <summary>
    /// 
    /// </summary>
    string communicationError;
    /// <summary>
    /// 
    /// </summary>
    IDeviceManager.ePendingEvents pendingEvents;

    // other variables

    internal bool communicationProtocolChanged;    // Flag - True - if after load from DB there was different Communication protocol or software
    internal bool lastConnectedDevice;         // Flag - True - device was last connected

    #endregion
    #region Constructors
    /// <summary>
    /// Constructor of disconnected online device
    /// </summary>
    public cDevice(SOLRITOR.IO.iSolriTorPortInfo _port, Interfaces.Log.iLogInterface _logWriter, String _globalDataDirectory)
      {
      // Built for a device seen on a port before anything has been read from it. id keeps its
      // default of 0 here, and LoadDeviceInfo later sets it to -1 while it reads the model and
      // serial number from the hardware.
      globalDataDirectory = _globalDataDirectory;
      logWriter = _logWriter;
      portInfo = _port;
      resetCounter = 1;
      // user customizable ( database )
      lineState = IDeviceManager.eLineState.ONLINE;
      visible = true;
      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_dataRow"></param>
    /// <param name="_logWriter"></param>
    /// <param name="_globalDataDirectory"></param>
    public cDevice(DataRow _dataRow, Interfaces.Log.iLogInterface _logWriter, String _globalDataDirectory)
      {
      // Restores a device stored in the database. It starts OFFLINE and portInfo stays null, so
      // Connect on it takes the offline emulation path until GoOnline supplies a port.
      globalDataDirectory = _globalDataDirectory;
      logWriter = _logWriter;
      id = Convert.ToInt32(_dataRow["Id"]);
      resetCounter = 1;
      name = _dataRow["Name"].ToString();
      serialNumber = _dataRow["SerialNumber"].ToString();
      lastConnection = Convert.ToDateTime(_dataRow["TimeStamp"]);
      software = _dataRow["Software"].ToString();
      hardware = _dataRow["Hardware"].ToString();
      comProtocol = _dataRow["ComProtocol"].ToString();
      type = _dataRow["Type"].ToString();
      // Visible is stored as a number: 0 gives a hidden device, and any positive value such as 1
      // or 2 gives a visible one.
      visible = Convert.ToInt32(_dataRow["Visible"]) > 0;
      lineState = IDeviceManager.eLineState.OFFLINE;
      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="data"></param>
    /// <param name="_logWriter"></param>
    /// <param name="_globalDataDirectory"></param>
    public cDevice(Interfaces.DeviceManager.cDeviceBasicParams data, Interfaces.Log.iLogInterface _logWriter, String _globalDataDirectory)
      {
      globalDataDirectory = _globalDataDirectory;
      logWriter = _logWriter;
      // An id of -1 marks a device that has not been saved yet; CreateDatabaseId accepts a new key
      // only in that state.
      id = -1;
      resetCounter = 1;
      name = data.Name;
      serialNumber = data.SerialNumber;
      lastConnection = DateTime.Now;
      software = data.Software;
      hardware = data.Hardware;
      comProtocol = data.ComProtocol;
      type = data.Type;
      visible = true;
      lineState = IDeviceManager.eLineState.ONLINE;
      }
    #endregion
    #region IComparable Members
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_device"></param>
    /// <returns></returns>
    public int CompareTo(object _device)
      {
      // Orders devices by Type, then by SerialNumber. Example: types "A" and "B" give a negative
      // result without looking at serial numbers, while two devices of type "A" are ordered by
      // their serial numbers.
      cDevice device = _device as cDevice;
      // comparison by Type + serial number
      int result = String.Compare(this.Type, device.Type);
      // LoadDeviceInfo sets COMMUNICATIONERROR before it reads a serial number. In that state only
      // the Type comparison is used, so two such devices of the same type compare as equal.
      if (this.LineState == IDeviceManager.eLineState.COMMUNICATIONERROR)
        return result;
      if (result == 0)
        return String.Compare(this.SerialNumber, device.SerialNumber);
      return result;
      }
    #endregion

    /// <summary>
    /// 
    /// </summary>
    private bool disconnectedFlag;
    /// <summary>
    /// 
    /// </summary>
    public bool DisconnectFlag { get { return disconnectedFlag; } }
    /// <summary>
    /// 
    /// </summary>
    public IDeviceManager.eConnectionState ConnectionState { get { return connectionState; } }
    /// <summary>
    /// 
    /// </summary>
    public bool CommunicationProtocolChanged { get { return communicationProtocolChanged; } }
    /// <summary>
    /// 
    /// </summary>
    public bool ConnectDisabled
      {
      get { return disableConnect; }
      set
        {
        // Connect returns at once while this is true. Disconnect_SetComError also sets the field
        // directly, without the log entry written here.
        disableConnect = value;
        if (value)
          logWriter.Write_DeviceRelated("Device automatic connection disabled", this, Interfaces.Log.eLogLevel.Log);
        else
          logWriter.Write_DeviceRelated("Device automatic connection enabled", this, Interfaces.Log.eLogLevel.Log);
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public bool OfflineModeDisabled
      {
      get { return offlineModeDisabled; }
      set
        {
        // Turning this on while the device is offline but still connected in emulation closes that
        // session at once. Turning it off leaves the current state alone and only affects the next
        // GoOffline.
        offlineModeDisabled = value;
        if (LineState == IDeviceManager.eLineState.OFFLINE && Connected)
          Disconnect();
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public string DataStoreDirectory
      {
      // Each read goes through GetDataStoreDirectory, so reading this property creates the
      // directory on disk if it is missing.
      get { return GetDataStoreDirectory(SerialNumber); }
      }
    /// <summary>
    /// Id in the database
    /// </summary>
    public int Id
      {
      get { return id; }
      }
    /// <summary>
    /// 
    /// </summary>
    public int AuthorizationLevel
      {
      get { return authorizationLevel; }
      }
    /// <summary>
    /// 
    /// </summary>
    public string AuthorizationPassword
      {
      get { return authorizationPassword; }
      }
    /// <summary>
    /// Number of hard resets since last connection
    /// </summary>
    public int ResetCounter
      {
      get { return resetCounter; }
      }
    /// <summary>
    /// 
    /// </summary>
    public Boolean IsNewConnectedDevice
      {
      get { return newConnectedDevice; }
      }
    /// <summary>
    /// 
    /// </summary>
    public bool IsLastConnectedDevice
      {
      get { return lastConnectedDevice; }
      }
    /// <summary>
    /// 
    /// </summary>
    public UpdateTool.PackageObjectLibrary.cIdentificators Identificators
      {
      get { return identificators; }
      }
    /// <summary>
    /// 
    /// </summary>
    public bool IsDeviceCommunicationReady
      {
      // True only when the hardware is present (ONLINE), a session is open (CONNECTED) and the
      // library itself reports a live connection. An offline emulation session fails the first
      // check.
      get { return lineState == IDeviceManager.eLineState.ONLINE && connectionState == IDeviceManager.eConnectionState.CONNECTED && (communicationLibrary != null && communicationLibrary.Connected == true); }
      }
    /// <summary>
    /// Line state
    /// </summary>
    public IDeviceManager.eLineState LineState
      {
      get
        {
        return lineState;
        }
      }
    /// <summary>
    /// User customizable
    /// </summary>
    public bool Visible
      {
      get { return visible; }
      set
        {
        // Hiding a connected device disconnects it first. VisibilityChanged is raised on every
        // assignment, even when the value does not change.
        visible = value;
        if (visible == false && Connected == true)
          Disconnect();
        if (VisibilityChanged != null)
          VisibilityChanged(this);
        }
      }
    /// <summary>
    /// Connected info
    /// </summary>
    public bool Connected
      {
      // Reflects only the connection state. It stays true after GoOffline when offline mode is
      // allowed, because that path closes the library without changing connectionState.
      get { return connectionState == IDeviceManager.eConnectionState.CONNECTED; }
      }
    /// <summary>
    /// 
    /// </summary>
    public SOLRITOR.IO.iSolriTorPortInfo PortInfo { get { return portInfo; } }
    /// <summary>
    /// Device info obtained from the device (online) or from database (offline)
   
    /// </summary>
    public SOLRITOR.Communication.OBEX.cDeviceInfo DeviceInfo
      {
      get { return deviceInfo; }
      set
        {
        // Assigning device info overwrites serial number, versions, protocol and type together;
        // assigning null leaves those fields as they were.
        deviceInfo = value;
        if (deviceInfo != null)
          refreshDataFromDeviceInfo();
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public string ShortDescription
      {
      get
        {
        // Falls back to the device type when no usable name is set. Example: the name "  " trims
        // to length 0, so a device of type "X" reports "X".
        if (name != null && name.Trim().Length > 0)
          return name;
        else
          return type;
        }
      set
        {
        // ShortDescriptionChanged is raised only when the stored name actually changes.
        // commLibraryGoOnline also assigns this from the name the device reports.
        if (name != value)
          {
          name = value;
          if (ShortDescriptionChanged != null)
            ShortDescriptionChanged(this, EventArgs.Empty);
          }
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public string LongDescription
      {
      get
        {
        string result = ShortDescription;
        result += " - " + SerialNumber;
        return result;
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public DateTime LastConnection
      {
      get { return lastConnection; }
      }
    /// <summary>
    /// 
    /// </summary>
    public string SerialNumber
      { get { return serialNumber; } }
    /// <summary>
    /// 
    /// </summary>
    public string CommunicationProtocol
      {
      get { return comProtocol; }
      }
    /// <summary>
    /// 
    /// </summary>
    public string CommunicationError { get { return communicationError; } }
    /// <summary>
    /// Device type
    /// </summary>
    public string Type
      { get { return type; } }
    /// <summary>
    /// 
    /// </summary>
    public string Software
      { get { return software; } }
    /// <summary>
    /// 
    /// </summary>
    public string Hardware
      { get { return hardware; } }
    /// <summary>
    /// 
    /// </summary>
    public object CommunicationLibrary
      {
      get { return communicationLibrary; }
      }

    /// <summary>
    /// 
    /// </summary>
    public System.Drawing.Image Photo
      {
      get
        {
        // Null when no library is loaded or the library offers no resources; in the same case the
        // icon properties below return built-in unknown images.
        if (communicationLibrary == null || (communicationLibrary is iResourcesInterface) == false)
          return null;
        return (communicationLibrary as iResourcesInterface).Photo;
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public event EventHandler ImageChanged;
    /// <summary>
    /// 
    /// </summary>
    public System.Drawing.Image Image_48x48
      {
      get
        {
        if (communicationLibrary == null || (communicationLibrary is iResourcesInterface) == false)
          return CybeRa.UIBlocks.DeviceManager.Properties.Resources.unknown_32x32;
        return (communicationLibrary as iResourcesInterface).Icon48x48;
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public System.Drawing.Image Image_32x32
      {
      get
        {
        if (communicationLibrary == null || (communicationLibrary is iResourcesInterface) == false)
          return CybeRa.UIBlocks.DeviceManager.Properties.Resources.unknown_32x32;
        return (communicationLibrary as iResourcesInterface).Icon32x32;
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public System.Drawing.Image Image_16x16
      {
      get
        {
        if (communicationLibrary == null || (communicationLibrary is iResourcesInterface) == false)
          return CybeRa.UIBlocks.DeviceManager.Properties.Resources.unknown_16x16;
        // Icons cant be animated, we use state images
         if (lineState == IDeviceManager.eLineState.COMMUNICATIONERROR ||
             lineState == IDeviceManager.eLineState.CONNECTIONERROR)
          {
            // An error line state takes precedence over an available update, and the update icon
            // takes precedence over the plain one.
            return (this.CommunicationLibrary as iResourcesInterface).Icon16x16_Error;
          }
        if (this.UpdatesAvailable == true)
          return (communicationLibrary as iResourcesInterface).Icon16x16_Update;
        else
          return (communicationLibrary as iResourcesInterface).Icon16x16;
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public bool UpdatesAvailable
      {
      // Reads only the cache that GetAvailableUpdates fills. It is false until that call has found
      // packages, and false again after GoOffline or Disconnect clear the cache.
      get { return this.packages != null && this.packages.Length > 0; }
      }
    /// <summary>
    /// 
    /// </summary>
    IDeviceManager.eLineState lineState
      {
      get { return _lineState; }
      set
        {
        // ImageChanged is raised only on an actual change, because Image_16x16 picks its icon from
        // this state.
        if (_lineState != value)
          {
          _lineState = value;
          if (ImageChanged != null)
            ImageChanged(this, EventArgs.Empty);
          }
        }
      }
    /// <summary>
    /// 
    /// </summary>
    void refreshDataFromDeviceInfo()
      {
      // Overwrite database fields

      serialNumber = deviceInfo.SerialNumber;
      // Values reported by the hardware replace any loaded from the database. The user name is
      // kept, and the reset counter restarts at 1.
      software = deviceInfo.FirmwareVersion;
      hardware = deviceInfo.HardwareVersion;
      comProtocol = deviceInfo.SyviRexVersion;
      type = deviceInfo.DeviceModel;
      resetCounter = 1;
      }
    /// <summary>
    /// 
    /// </summary>
    public void PerformBusReset()
      {
      // Limits port cycling to five per device object. The counter is incremented before the port
      // type check, so calls for other port types also use up the limit. From the sixth call on,
      // nothing happens.
      if (busResetCounter >= 5)
        return;     // Bus port was reseted too much times
      busResetCounter++;
      // reset USB bus port

      if (portInfo.PortType == SOLRITOR.IO.ePortType.USBIO_PORT)
        {
        // A separate local port object is initialized on the same port info only to cycle the
        // port; it is not kept afterwards.
        SOLRITOR.IO.USBIOPort.cUSBIOSerialPort port = new SOLRITOR.IO.USBIOPort.cUSBIOSerialPort();
        port.Initialize(portInfo);
        port.Cycle();
        }
      }
    /// <summary>
    /// 
    /// </summary>
    internal void LoadDeviceInfo()
      {
      // Probes the hardware on portInfo with a temporary driver to fill deviceInfo. Expected
      // failures set communicationError and COMMUNICATIONERROR and return without throwing; other
      // exceptions propagate after the driver is closed. Success queues an Online event, which the
      // caller still has to raise with InvokePendingEvents.
      if (portInfo == null)
        throw new ApplicationException("");
      deviceInfo = null;

      // Type takes the port name first and keeps it if any probe step fails; on success
      // refreshDataFromDeviceInfo replaces it with the reported model.
      type = portInfo.Name;

      id = -1;

      // This driver is separate from communicationLibrary. The outer finally closes it on every
      // path, so the port is free again for a later Connect.
      iBasicDevice dev = new SOLRITOR.Communication.cBasicDriver();
      try
        {
        try
          {
          string errorDetails;
          // A false result from Initialize, or either of the two caught exception types, ends the
          // probe with COMMUNICATIONERROR; the outer finally still closes the driver.
          if (dev.Initialize(portInfo, false, false, out errorDetails, 4096) == false)
            {
            this.communicationError = "Driver inicialization failed.";
            lineState = IDeviceManager.eLineState.COMMUNICATIONERROR;
            return;
            }
          }
        catch (cSerialPortAllreadyBoundException ex)
          {
          this.communicationError = "Device is already connected to another application.";
          lineState = IDeviceManager.eLineState.COMMUNICATIONERROR;
          return;
          }
        catch (ComLibraryException ex)
          {
          this.communicationError = "Comunication error:" + ex.ToString();
          lineState = IDeviceManager.eLineState.COMMUNICATIONERROR;
          return;
          }

        // The driver's monitor is registered with the log writer only for the duration of the
        // probe. The inner finally deregisters it before the outer finally closes the driver.
        logWriter.RegisterMonitor(dev.Monitor);
        try
          {
          // if the device is in deep communication session try to close it

          (dev as iATCommands).ATClient.SendATCommand("+++", eATClientAccessLevel.FREE, eATResponse.NOT_DEFINED, 0, false);
          cATResponse response = null;
          // After the preceding command, which is sent without waiting for a reply, up to ten
          // attempts are made to get an OK reply to AT. The device is marked as not responding
          // only when none of them succeeds.
          for (int i = 0; i < 10; i++)
            {
            response = (dev as iATCommands).ATClient.SendATCommand("AT", eATClientAccessLevel.FREE, eATResponse.OK, 1000, true);
            if (response != null && response.Result == eATResponse.OK) // device responded
              break;
            }
          if (response == null || response.Result != eATResponse.OK)
            {
            this.communicationError = "No response to AT";
            lineState = IDeviceManager.eLineState.COMMUNICATIONERROR;
            return;
            }

          // A null result means the reply could not be turned into device info; the serial number
          // and versions are then left as they were.
          deviceInfo = dev.GetDeviceInfo();
          if (deviceInfo == null)
            {
            this.communicationError = "Device data format error.";
            lineState = IDeviceManager.eLineState.COMMUNICATIONERROR;
            return;
            }
          refreshDataFromDeviceInfo();
          lineState = IDeviceManager.eLineState.ONLINE;
          // Only queued here; nothing is raised until InvokePendingEvents is called, and an event
          // queued later would replace this one.
          pendingEvents = IDeviceManager.ePendingEvents.Online;
          }
        catch (ComLibraryException ex)
          {
          this.communicationError = ex.Message;
          lineState = IDeviceManager.eLineState.COMMUNICATIONERROR;
          return;
          }
        finally
          {
          logWriter.DeregisterMonitor(dev.Monitor);
          }
        }
      finally
        {
        dev.Close(); //in finally because not sure about dev.close in each catch
        }     
      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="dataRow"></param>
    internal void UpdateDeviceFromDataTable(DataRow _dataRow)
      {
      // Merges a stored database row into a device already read from hardware. The row must carry
      // the same serial number once both sides are trimmed, otherwise ArgumentException is thrown.
      // The id, name and last connection time always come from the row.
      if (_dataRow == null)
        throw new ArgumentNullException();
      if (_dataRow["SerialNumber"].ToString().Trim() != serialNumber.Trim())
        throw new ArgumentException("Serial number not equal");
      id = Convert.ToInt32(_dataRow["Id"]);
      name = _dataRow["Name"].ToString();
      lastConnection = Convert.ToDateTime(_dataRow["TimeStamp"]);
      // Protocol and type read from the hardware win; the row fills them only when they are still
      // null.
      if (comProtocol == null)
        comProtocol = _dataRow["ComProtocol"].ToString();
      if (type == null)
        type = _dataRow["Type"].ToString();
      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_id"></param>
    internal void CreateDatabaseId(int _id)
      {
      // Works only while id is -1, which the basic-parameters constructor and LoadDeviceInfo set.
      // A second call, or a call on a device restored from the database, throws.
      if (id != -1)
        throw new ApplicationException("Id allready exist!");
      id = _id;
      }
    /// <summary>
    /// 
    /// </summary>
    public event IDeviceManager.dDeviceConnected DeviceConnected;
    /// <summary>
    /// 
    /// </summary>
    public event IDeviceManager.dDeviceDisconnected DeviceDisconnected;
    /// <summary>
    /// 
    /// </summary>
    public event IDeviceManager.dDeviceConnecting DeviceConnecting;
    /// <summary>
    /// 
    /// </summary>
    public event IDeviceManager.dDeviceConnectionError DeviceConnectionError;
    /// <summary>
    /// 
    /// </summary>
    public event IDeviceManager.dDeviceLineStateChanged DeviceLineStateChanged;
    /// <summary>
    /// 
    /// </summary>
    void onConnectingStart()
      {
      // These helpers raise their event only when a subscriber exists, and each one passes this
      // device in new event arguments.
      if (this.DeviceConnecting != null)
        this.DeviceConnecting(this, new Interfaces.DeviceManager.cDeviceEventArgs(this));
      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_errorDetails"></param>
    void onConnectionError(IDeviceManager.eConnectionErrorCode _errorDetails)
      {
      if (this.DeviceConnectionError != null)
        this.DeviceConnectionError(this, new Interfaces.DeviceManager.cDeviceErrorEventArgs(this, _errorDetails));
      }
    /// <summary>
    /// 
    /// </summary>
    void onConnected()
      {
      if (this.DeviceConnected != null)
        this.DeviceConnected(this, new Interfaces.DeviceManager.cDeviceEventArgs(this));
      }

    /// <summary>
    /// Handler for device removal from system
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void deviceInterface_OnDisconnected(object sender, EventArgs e)
      {
      // as when the device list no longer finds the port of an online device; a disconnect asked for is not a
      // removal
      if (this.Connected && this.lineState == IDeviceManager.eLineState.ONLINE)
        {
        // The flag stays set, and readable through DisconnectFlag, until commLibraryGoOnline
        // clears it at the next connection attempt. GoOffline then closes the library and raises
        // any queued event.
        SetDisconnectedFlag();
        GoOffline();
        }
      }

    /// <summary>
    /// 
    /// </summary>
    public void SetDisconnectedFlag()
      {
      disconnectedFlag = true;
      }
    /// <summary>
    /// 
    /// </summary>
    public void Disconnect_SetComError()
      {
      // Blocks later automatic connects before disconnecting. The error line state is set after
      // Disconnect, so it is still in place when this returns, and Connect does nothing until
      // ConnectDisabled is set to false.
      disableConnect = true;
      Disconnect();
      this.lineState = IDeviceManager.eLineState.CONNECTIONERROR;
      }
    /// <summary>
    /// Get info about available updates 
    /// </summary>
    /// <returns></returns>
    public cPackage[] GetAvailableUpdates(out bool _criticalUpdate, Interfaces.UpdateTool.eSoftwareDownloadAccessRight _accessRights)
      {
      // Queries the update server only when no packages are cached; otherwise it returns the
      // cached array together with the critical flag stored by the query that filled it. GoOffline
      // and Disconnect clear the cache, so a reconnect checks again.
      _criticalUpdate = this.criticalUpdate;
      if (packages == null)
        {
        byte[] identificators;
        try
          {
          // A library without iIdentification, or no library at all, fails here. The exception is
          // caught, so the method logs the error and returns null instead of throwing.
          identificators = (communicationLibrary as SOLRITOR.Communication.Interfaces.iIdentification).GetIdentificators();
          }
        catch (Exception e)
          {
          logWriter.Write_DeviceRelated("Failed to load identificators - unable to check updates on the update server: " + e.Message, this, Interfaces.Log.eLogLevel.Error);
          return null; // compatibility with older devices 
          }
        if (identificators == null)
          return null;
        string packageName;
        try
          {
          // The access right is converted between the two enum types by its numeric value; the
          // version pattern string is passed unchanged.
          packages = cUpdateCentre.CheckUpdates(identificators, "v_[1-3]_0_0_3", SerialNumber, out packageName, out _criticalUpdate, (eSoftwareDownloadAccessRight)_accessRights);
          this.criticalUpdate = _criticalUpdate;
          }
        catch (Exception e)
          {
          logWriter.Write_DeviceRelated("Failed to check updates on update server - message: " + e.Message, this, Interfaces.Log.eLogLevel.Error);
          return null;
          }
        if (packages == null || packages.Length == 0)
          {
          logWriter.Write_DeviceRelated("Device update check - no updates available.", this, Interfaces.Log.eLogLevel.Log);
          return null;
          }
        else if (packages.Length > 0 && ImageChanged != null)
          {
          // Raised so that Image_16x16 switches to the update icon.
          ImageChanged(this, EventArgs.Empty);
          }

        }
      return packages;
      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_serialNumber"></param>
    /// <returns></returns>
    public string GetDataStoreDirectory(string _serialNumber)
      {

      // Example: type "X1" with an empty serial number gives globalDataDirectory followed by
      // .\Devices\X1_UNKNOWN_SERIAL. The directory is created if it is missing, and its full path
      // is returned.
      DirectoryInfo devicesDirectoryInfo = new DirectoryInfo(
        globalDataDirectory +
          @".\Devices\" + this.Type + "_" + (_serialNumber.Length == 0 ? "UNKNOWN_SERIAL" : _serialNumber));
      if (!devicesDirectoryInfo.Exists)
        devicesDirectoryInfo.Create();
      return devicesDirectoryInfo.FullName;
      }
    #region Functions
    /// <summary>
    /// 
    /// </summary>
    public void GoOffline()
      {
      // Goes offline with the line state event queued and raises it at once. Use the overload with
      // false to go offline without a line state event.
      GoOffline(true);
      InvokePendingEvents();
      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_invokeDisconnectEvent"></param>
    public void GoOffline(bool _invokeDisconnectEvent)
      {
      // The library is closed but connectionState is left as it is, so a connected device keeps
      // its session state and GoOnline can reconnect it. The update cache is dropped because it
      // belongs to the hardware session.
      if (this.Connected == true)
        communicationLibrary.Close();
      packages = null;
      criticalUpdate = false;
      lineState = IDeviceManager.eLineState.OFFLINE;
      // When offline mode is disabled the session ends completely, and DeviceDisconnected takes
      // the place of the line state event. Otherwise an Offline event is queued when requested.
      if (this.offlineModeDisabled)
        {
        Disconnect();
        }
      else
        {
        if (_invokeDisconnectEvent)
          pendingEvents = IDeviceManager.ePendingEvents.Offline;
        }

      }
    /// <summary>
    /// 
    /// </summary>
    public void InvokePendingEvents()
      {
      // Raises the single event that was queued. Offline and Online both raise
      // DeviceLineStateChanged, and subscribers read LineState to tell them apart. ComError
      // reports the error code that was stored when the failure was queued.
      switch (pendingEvents)
        {
        case IDeviceManager.ePendingEvents.Offline:
          if (DeviceLineStateChanged != null)
            DeviceLineStateChanged(this, new Interfaces.DeviceManager.cDeviceEventArgs(this));
          break;
        case IDeviceManager.ePendingEvents.Online:
          if (DeviceLineStateChanged != null)
            DeviceLineStateChanged(this, new Interfaces.DeviceManager.cDeviceEventArgs(this));
          break;
        case IDeviceManager.ePendingEvents.ComError:
          onConnectionError(lastConnectionErrorCode);
          break;
        }
      // Clearing the slot makes each queued event fire only once, even if this method is called
      // again.
      pendingEvents = IDeviceManager.ePendingEvents.NothingToInvoke;
      }
    /// <summary>
    /// 
    /// </summary>
    public void InvokeFinishCommunicationRequest()
      {
      // Raises FinishCommunicationRequest for subscribers; nothing in this class acts on it.
      if (FinishCommunicationRequest != null)
        FinishCommunicationRequest(this, EventArgs.Empty);
      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_port"></param>
    public void GoOnline(SOLRITOR.IO.iSolriTorPortInfo _port)
      {
      // Called when the device's port appears again. A connected device reconnects through
      // commLibraryGoOnline using the new port, and an unconnected offline device is only marked
      // ONLINE. Devices in an error line state are left unchanged. Queued events are not raised
      // here.
      portInfo = _port;
      if (Connected)
        {
        onConnectingStart();
        IDeviceManager.eConnectionErrorCode connectionError;
        // On success an Online event is queued. On failure the session is ended, and the error
        // code is kept for the queued ComError event.
        if (commLibraryGoOnline(out connectionError)) // connect to device
          {
          lineState = IDeviceManager.eLineState.ONLINE;
          pendingEvents = IDeviceManager.ePendingEvents.Online;
          }
        else
          {
          if (Connected == true)
            Disconnect();
          lastConnectionErrorCode = connectionError;
          pendingEvents = IDeviceManager.ePendingEvents.ComError;
          }
        }
      else if (lineState == IDeviceManager.eLineState.OFFLINE)
        {
          lineState = IDeviceManager.eLineState.ONLINE;
        }
      }

    public string GetDeviceLabelLong()
      {
      // Same text as LongDescription, except that a blank ShortDescription is also replaced by
      // Type.
      return String.Format("{0} - {1}", ShortDescription != null && ShortDescription.Trim().Length > 0 ? ShortDescription : Type, SerialNumber);
      }
    public string GetDeviceLabelShort()
      {
      return String.Format("{0}", ShortDescription != null && ShortDescription.Trim().Length > 0 ? ShortDescription : Type);
      }
    /// <summary>
    /// 
    /// </summary>
    public void Disconnect()
      {
      // The update cache is cleared and the authorization event is set before the lock is taken,
      // so both happen even while Connect holds the lock.
      this.packages = null;
      this.criticalUpdate = false;
      // Setting the event lets any thread waiting on mre_authorization continue.
      mre_authorization.Set();
      // Polls for the lock instead of blocking, and pumps Windows messages between tries, so a UI
      // thread calling this stays responsive while another thread is inside Connect. Monitor locks
      // are reentrant, so a thread that already holds the lock gets it at once.
      while (!Monitor.TryEnter(connectDisconnectLock))
        Application.DoEvents();

      try
        {
        // DeviceDisconnected is raised only when a library existed; without one the state is
        // simply set to DISCONNECTED with no event.
        if (communicationLibrary != null)
          {
          connectionState = IDeviceManager.eConnectionState.DISCONNECTING;
          communicationLibrary.Close();
          connectionState = IDeviceManager.eConnectionState.DISCONNECTED;
          if (DeviceDisconnected != null)
            DeviceDisconnected(this, new Interfaces.DeviceManager.cDeviceEventArgs(this));
          }
        else
          connectionState = IDeviceManager.eConnectionState.DISCONNECTED;
        }
      finally
        {
        Monitor.Exit(connectDisconnectLock);
        }
      }
    /// <summary>
    /// 
    /// </summary>
    public void connectOnLineDevice()
      {
      // Opens a session to hardware that is present. Success records the connection time and
      // raises DeviceConnected directly. Failure queues ComError, which Connect raises after
      // releasing the lock it holds around this call.
      connectionState = IDeviceManager.eConnectionState.CONNECTING;
      onConnectingStart();
      IDeviceManager.eConnectionErrorCode connectionError;
      if (commLibraryGoOnline(out connectionError))   // connect to device
        {
        lastConnection = DateTime.Now;
        connectionState = IDeviceManager.eConnectionState.CONNECTED;
        onConnected();
        }
      else
        {
        // commLibraryGoOnline has already set the line state to CONNECTIONERROR; the next Connect
        // resets it to ONLINE and tries again.
        connectionState = IDeviceManager.eConnectionState.DISCONNECTED;
        lastConnectionErrorCode = connectionError;
        pendingEvents = IDeviceManager.ePendingEvents.ComError;
        }

      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_errorDetails"></param>
    /// <returns></returns>
    private bool commLibraryGoOnline(out IDeviceManager.eConnectionErrorCode _errorDetails)
      {
      // Loads, initializes and checks the driver plugin. The order matters: the device info picks
      // the plugin, Initialize opens the port, and authorization and the error indicator check may
      // refuse the device. Only after those steps are the AT probe, name and identificators read.
      // Any refusal jumps to the failure label.
      this.disconnectedFlag = false;
      _errorDetails = IDeviceManager.eConnectionErrorCode.SUCCESS;
      // A demo device has no hardware to probe, so a plugin chosen by the stored type and protocol
      // supplies the device info instead.
      if (this.IsDemoDevice)
        {
        cDeviceDriverPlugInManager m = new cDeviceDriverPlugInManager(Type, CommunicationProtocol);
        communicationLibrary = m.GetPlugin(new object[0]) as iBasicDevice;
        if (communicationLibrary != null)
          deviceInfo = communicationLibrary.GetDeviceInfo();
        else
          return false;
        } 
      _errorDetails = IDeviceManager.eConnectionErrorCode.SUCCESS;

      // Devices that are not demo devices rely on deviceInfo already filled by LoadDeviceInfo or
      // by the DeviceInfo setter; without it no plugin can be chosen.
      if (deviceInfo == null)
        {
        _errorDetails = IDeviceManager.eConnectionErrorCode.DRIVER_DOESNT_EXIST;
        return false;
        }
      // reload corresponding plugin library in case of communication protocol changed
      cDeviceDriverPlugInManager m2 = new cDeviceDriverPlugInManager(deviceInfo.DeviceModel, deviceInfo.ExistSyviRexVersion ? deviceInfo.SyviRexVersion : "");
      // Any library left from an earlier session, or from the demo lookup, is closed and followed
      // by a 500 ms pause before the plugin matching the reported model and SyviRex version is
      // loaded.
      if (communicationLibrary != null)
        communicationLibrary.Close();
      Thread.Sleep(500);
      communicationLibrary = m2.GetPlugin(new object[0]) as iBasicDevice;
      if (communicationLibrary != null)
        {
        // Port removal reported by the new library reaches deviceInterface_OnDisconnected, which
        // takes the device offline.
        communicationLibrary.OnDisconnected += new SOLRITOR.Communication.Interfaces.dCommunicationPortDisconnected(deviceInterface_OnDisconnected);

        try
          {
          // A library exposing a DataStoreDirectory property receives this device's data
          // directory, which is created if it is missing.
          System.Reflection.PropertyInfo propertyInfo = communicationLibrary.GetType().GetProperty("DataStoreDirectory");
          if (propertyInfo != null)
            {
            SOLRITOR.Communication.cBasicDemoDriver d2 = communicationLibrary as SOLRITOR.Communication.cBasicDemoDriver;
            d2.DataStoreDirectory = this.DataStoreDirectory;
            }
          string errorDetails;
          // An initialization failure is logged with the driver's details and reported as
          // DRIVER_INICIALIZATION_FAILED.
          if (communicationLibrary.Initialize(portInfo, false, false, out errorDetails, 65535) == false)
            {
            logWriter.Write_DeviceRelated("Device connection error - initialization failed: " + errorDetails, this, Interfaces.Log.eLogLevel.Error);
            _errorDetails = IDeviceManager.eConnectionErrorCode.DRIVER_INICIALIZATION_FAILED;
            goto FailedOrCanceledConnection;
            }
          // Authorization first tries the password from the handler and requires level 1. With no
          // AuthorizationRequested subscriber it fails, so the connect fails too.
          if (onAuthorize(true, 1) == false)
            {
            _errorDetails = IDeviceManager.eConnectionErrorCode.AUTHORIZATION_FAILED;
            logWriter.Write_DeviceRelated("Device connection error - authorization failed", this, Interfaces.Log.eLogLevel.Log);
            goto FailedOrCanceledConnection;
            }
          // A subscriber can refuse the device after inspecting its error indicators; a refusal
          // ends the connect with CRITICAL_ERROR_INDICATOR.
          if (onCheckErrorIndicators(true) == false)
          {
            _errorDetails = IDeviceManager.eConnectionErrorCode.CRITICAL_ERROR_INDICATOR;
            logWriter.Write_DeviceRelated("Device connection error - critical error indicator detected", this, Interfaces.Log.eLogLevel.Log);
            goto FailedOrCanceledConnection;
          }

          // Registered only after the check has passed, so later indicator changes during the
          // session run the check again.
          registerErrorIndicatorsChangedEvent();

         

          if (communicationLibrary is iATCommands)
            {
            // Up to ten AT probes are sent. A communication exception waits 100 ms and tries
            // again. The loop ends after ten tries whatever the outcome, and its result does not
            // decide whether the connect succeeds.
            for (int i = 0; i < 10; i++)
              {
              cATResponse response;
              try
                {
                response = (communicationLibrary as iATCommands).SendATCommand("AT", eATResponse.OK, eATResponse.NOT_DEFINED, 1000, 1);
                }
              catch (ComLibraryException er)
                {
                Thread.Sleep(100);
                continue;
                }

              if (response.Result == eATResponse.OK)
                break;
              }
            }

          // Force caching of deviceInfo in inside Commlibrary - really devices deviceinfo is crap for loading every time
          if (communicationLibrary != null)
            {
            communicationLibrary.CachedDeviceInfo = deviceInfo;

            if (communicationLibrary.DeviceNameSupported)
              {
              try
                {
                // A name reported by the device replaces the user name through ShortDescription,
                // which raises ShortDescriptionChanged when the name differs. If reading fails,
                // the model name is used instead.
                this.ShortDescription = communicationLibrary.DeviceName;
                }
              catch (Exception ex)
                {
                logWriter.Write_DeviceRelated("Device connection error - failed to load device name: " + ex.Message, this, Interfaces.Log.eLogLevel.Error);
                this.ShortDescription = deviceInfo.DeviceModel;
                }
              }
            }

          // compatibility
          if (communicationLibrary is iIdentification)
            {
            try
              {
              // Identificators are parsed when the device returns them. A null result leaves any
              // identificators from an earlier session in place, while an exception clears them.
              byte[] readedIdentificators = (communicationLibrary as iIdentification).GetIdentificators();
              if (readedIdentificators != null)
                {
                // Successfully readed identificators
                identificators = UpdateTool.PackageObjectLibrary.cIdentificators.ParseIdentificators(readedIdentificators);
                }
              }
            catch (Exception ex)
              {
              logWriter.Write_DeviceRelated("Device connection error - failed to load device identificators: " + ex.Message, this, Interfaces.Log.eLogLevel.Error);
              this.identificators = null;
              } // compatibility with old devices - devices cant be refused
            }
          }
        catch (ComLibraryException ex)
          {
          // Communication exceptions from any step above are reported as initialization failures;
          // other exception types are not caught here.
          logWriter.Write_DeviceRelated("Device connection error: " + ex.Message, this, Interfaces.Log.eLogLevel.Error);
          _errorDetails = IDeviceManager.eConnectionErrorCode.DRIVER_INICIALIZATION_FAILED;
          goto FailedOrCanceledConnection;
          }
        }
      else
        {
        _errorDetails = IDeviceManager.eConnectionErrorCode.DRIVER_DOESNT_EXIST;
        goto FailedOrCanceledConnection;
        }

      return true;

      // Shared exit for every failure. The library is closed but its reference stays assigned, and
      // the line state becomes CONNECTIONERROR, which Connect resets before it retries.
      FailedOrCanceledConnection:
      if (communicationLibrary != null)
        communicationLibrary.Close();
      lineState = IDeviceManager.eLineState.CONNECTIONERROR;
      return false;

      }


    /// <summary>
    /// 
    /// </summary>
    /// <param name="_newConnection"></param>
    /// <returns></returns>
    private bool onCheckErrorIndicators(bool _newConnection)
    {
      // Returns true, allowing the connection, when nobody subscribes or the library has no error
      // indicators; otherwise the subscriber's answer decides.
      if (ErrorIndicatorsCheckRequested == null)
        return true;
      if (communicationLibrary is iErrorIndicatorInterface)
      {
        // On a new connection the shown flag and code are reset to false and 0 before the
        // subscriber is asked.
        if (_newConnection)
        {
          (communicationLibrary as iErrorIndicatorInterface).ErrorIndicatorsShown = false;
          (communicationLibrary as iErrorIndicatorInterface).ErrorIndicatorsShownErrorCode = 0;
        }
        return ErrorIndicatorsCheckRequested(this);
      }
      return true;
    }

    /// <summary>
    /// 
    /// </summary>
    private void registerErrorIndicatorsChangedEvent()
    {
       // Subscribes on the current library instance. Each connect loads a new instance, so the
       // subscription is made again then.
       if (communicationLibrary is iErrorIndicatorInterface)
        (communicationLibrary as iErrorIndicatorInterface).ErrIndicatorsChanged += cDevice_ErrIndicatorsChanged;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cDevice_ErrIndicatorsChanged(object sender, EventArgs e)
    {
      // Runs the check again for an existing session, keeping the shown flag and code; the result
      // is not used here.
      onCheckErrorIndicators(false);
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_automaticAuthorizationEnabled"></param>
    /// <returns></returns>
    bool onAuthorize(bool _automaticAuthorizationEnabled, int _levelRequired)
      {
      // Returns true when the device may be used. With no AuthorizationRequested subscriber the
      // level becomes -1 and the result is false. Libraries without an authorization interface
      // succeed at once: AuthorizationSucceeded is raised with an empty code and the level is left
      // unchanged.
      if (AuthorizationRequested == null)
        {
        authorizationLevel = -1;
        return false;
        }
      if (communicationLibrary is iAuthorizationInterface)
        {
        iAuthorizationInterface authorizationInterface = communicationLibrary as iAuthorizationInterface;
        string authorizationCode;
        // Automatic attempt, in which the handler may supply a stored password. Success returns
        // true without comparing the level to _levelRequired. A rejected password falls through to
        // the interactive loop, and an exception ends with false.
        if (_automaticAuthorizationEnabled == true && AuthorizationRequested(this, true, false, out authorizationCode))
          {
          try
            {
            if (authorizationInterface.Authorize(authorizationCode, out authorizationLevel)) // authorized
              {
              authorizationPassword = authorizationCode;
              if (this.AuthorizationSucceeded != null)
                this.AuthorizationSucceeded(this, authorizationCode);
              return true;
              }
            }
          catch (Exception ex)
            {
            logWriter.Write_DeviceRelated("Authorization failed, com. error:" + ex.Message, this, Interfaces.Log.eLogLevel.Error);
            return false;
            }
          }
        
        // Interactive loop: the handler is asked again, and told whether the previous try failed.
        // It runs until the handler returns false, which ends with false, or until a password
        // grants a high enough level.
        bool previous_authorization_failed = false;
       // User has to enter his password
        while (AuthorizationRequested(this, false, previous_authorization_failed, out authorizationCode) == true)
          {
          try
            {
            if (authorizationInterface.Authorize(authorizationCode, out authorizationLevel)) // authorized
              {
              // Example: with _levelRequired 2, a password granting level 1 is rejected and the
              // handler is asked again; level 2 or higher succeeds and the password is stored.
              if (_levelRequired <= authorizationLevel)
                {
                authorizationPassword = authorizationCode;
                if (AuthorizationSucceeded != null)
                  AuthorizationSucceeded(this, authorizationCode);
                return true;
                }
              else
                previous_authorization_failed = true; // User has to enter his password
              }
            else
              {
              previous_authorization_failed = true; // User has to enter his password
              }
            }
          catch (Exception ex)
            {
            logWriter.Write_DeviceRelated("Authorization failed - user form experience - com. error:" + ex.Message, this, Interfaces.Log.eLogLevel.Error);
            return false;
            }
          }
        return false;
        }
      else
        {
        if (AuthorizationSucceeded != null)
          AuthorizationSucceeded(this, "");
        }
      return true;
      }

    /// <summary>
    /// 
    /// </summary>
    void connectOffLineDevice()
      {
      // Offline emulation. The plugin is chosen from the stored type and protocol and is neither
      // initialized nor bound to a port, so a device known only from the database can still be
      // opened. A missing plugin queues DRIVER_DOESNT_EXIST for Connect to raise.
      connectionState = IDeviceManager.eConnectionState.CONNECTING;

      onConnectingStart();
      IDeviceManager.eConnectionErrorCode connectionError = IDeviceManager.eConnectionErrorCode.SUCCESS;
      if (DeviceConnecting != null)
        DeviceConnecting(this, new Interfaces.DeviceManager.cDeviceEventArgs(this));

      cDeviceDriverPlugInManager m3 = new cDeviceDriverPlugInManager(this.type, this.comProtocol);
      communicationLibrary = m3.GetPlugin(new object[0]) as iBasicDevice;

      if (communicationLibrary == null)
        connectionError = IDeviceManager.eConnectionErrorCode.DRIVER_DOESNT_EXIST;
      else
        {
        // The line state stays OFFLINE; GoOnline later reconnects this session to real hardware
        // when the port appears.
        connectionState = IDeviceManager.eConnectionState.CONNECTED;
        onConnected();
        return;

        }
      connectionState = IDeviceManager.eConnectionState.DISCONNECTED;
      lastConnectionErrorCode = connectionError;
      pendingEvents = IDeviceManager.ePendingEvents.ComError;

      }
    /// <summary>
    /// the main connect name was already connect
    /// </summary>
    public void Connect()
      {
      // Main entry point for connecting. The assertion fails for a device in COMMUNICATIONERROR,
      // which is one that LoadDeviceInfo could not probe. Nothing happens while ConnectDisabled is
      // set.
      System.Diagnostics.Trace.Assert(this.LineState != IDeviceManager.eLineState.COMMUNICATIONERROR, "Connect called on the device in COMERROR state");
      if (disableConnect)
        return;

      lock (connectDisconnectLock)
        {
        // ONLINE devices connect to hardware. A CONNECTIONERROR device is first reset to ONLINE so
        // it can be retried. Other states use offline emulation.
        if (lineState == IDeviceManager.eLineState.ONLINE || lineState == IDeviceManager.eLineState.CONNECTIONERROR)
          {
          if (lineState == IDeviceManager.eLineState.CONNECTIONERROR)
            lineState = IDeviceManager.eLineState.ONLINE;
          connectOnLineDevice();
          }
        else
          connectOffLineDevice(); // Offline emulation!
        }
      // Queued events, such as a ComError from a failed connect, are raised only after the lock
      // has been released.
      InvokePendingEvents();
      }
    #endregion
    #region Line State Checking


    /// <summary>
    /// Check the line state - COM port devices only
    /// </summary>
    public IDeviceManager.eLineState CheckConnectionState()
      {

      // Looks for this device's path among the ports enumerated now and returns the resulting
      // state without changing lineState. It requires portInfo to be set.
      iSolriTorPortInfo[] comports = cDeviceListManager.ENUM_PORTS(null);

      foreach (iSolriTorPortInfo port in comports)
        {
        if (this.portInfo.DevicePath == port.DevicePath)
          return IDeviceManager.eLineState.ONLINE;
        }
      return IDeviceManager.eLineState.OFFLINE;


      }
    #endregion
    #region Authorization
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_useStoredPassword"></param>
    /// <returns></returns>
    public bool Authorize(bool _useStoredPassword)
      {
      // This form requires level 1, the same level used when connecting. The flag chooses whether
      // the handler's stored-password attempt is made before the interactive loop.
      return onAuthorize(_useStoredPassword, 1);
      }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="_useStoredPassword"></param>
    /// <param name="_levelRequired"></param>
    /// <returns></returns>
    public bool Authorize(bool _useStoredPassword, int _levelRequired)
      {
      return onAuthorize(_useStoredPassword, _levelRequired);
      }
    #endregion
    /// <summary>
    /// 
    /// </summary>
    public event EventHandler BeforeUpdate;
    /// <summary>
    /// 
    /// </summary>
    public event EventHandler BeforeReset;
    /// <summary>
    /// 
    /// </summary>
    public event EventHandler FinishCommunicationRequest;
    /// <summary>
    /// 
    /// </summary>
    public void InvokeBeforeUpdateEvent()
      {
      // BeforeUpdate and BeforeReset are raised only through these two methods; the device does
      // not raise them on its own.
      if (BeforeUpdate != null)
        BeforeUpdate(this, EventArgs.Empty);
      }
    /// <summary>
    /// 
    /// </summary>
    public void InvokeBeforeResetEvent()
      {
      if (BeforeReset != null)
        BeforeReset(this, EventArgs.Empty);
      }

    #region Support fuctions

    /// <summary>
    /// Is this devices based on real device communication or it is just an demo device ?
    /// </summary>
    public bool IsDemoDevice
      {
      get
        {
        // A device counts as a demo device when its stored protocol string begins with DEMO; a
        // null protocol means it is not a demo device.
        return this.comProtocol != null && this.comProtocol.StartsWith(CONST_DEMO);
        }
      }

    #endregion

    }
  }
