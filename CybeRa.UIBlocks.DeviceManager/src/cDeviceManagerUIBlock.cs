/*
 * Connects the host application to a device list manager and passes the manager's device and list
 * events on to its own subscribers. It asks for authorization passwords on the UI thread and
 * stores a password and a remember flag per device in the configuration. It checks a device's
 * error indicators and shows a dialog for codes not yet shown. It shows or rebuilds the device
 * list form when the list changes. The forceShowDevicesList flag is shared: the menu handler and
 * the disconnect request set it, and the next list change clears it and reopens the form. Start
 * passes logWriter and uses the configuration and frame interfaces, so SetRequestedInterface
 * should supply them before Start.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections;

using DevExpress.XtraEditors;
using CybeRa.UIBlocks.DeviceManager.Forms;
using UpdateTool.Library;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using UpdateTool.PackageObjectLibrary;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.IO;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.DeviceManager
{
  /// <summary>
  /// Block that the host drives through SetRequestedInterface, Start and Stop, and that other
  /// blocks reach through iDeviceManagerInterface.
  /// </summary>
  public class cDeviceManagerUIBlock : cUIBlockApplication, iDeviceManagerInterface
  {
    /// <summary>
    /// Interfaces the host is asked to supply; each one arrives through SetRequestedInterface.
    /// </summary>
    private readonly string[] REQUIRED_INTERFACE_NAMES = { "iTextManager", "iApplicationFrameInterface", "iLogInterface", "iConfigurationAPP" };

    private cDeviceListManager deviceListManager = null;
    private iApplicationFrameInterface applicationFrame = null;
    private iTextManager textManager = null;
    private iLogInterface logWriter = null;
    private iConfigurationAPP configuration = null;
    private cMenuItemList menuItemList = null;
    /// <summary>
    /// Static so that devices created in AddDemoDevice share the data directory that Start copies
    /// from dataDirectory; it stays null until Start runs.
    /// </summary>
    internal static string DATA_STORE_DIRECTORY = null;
    private ManualResetEvent manualResetEvent = new ManualResetEvent(true);
    /// <summary>
    /// Set by the menu handler and by a disconnect request, and cleared by the next
    /// DeviceListChanged, which then opens a new device list form instead of only marking the last
    /// connected device.
    /// </summary>
    private bool forceShowDevicesList = false;
    /// <summary>
    /// The device list form now shown, or null; each list change closes it and may replace it.
    /// </summary>
    private FNotifyDevices notifyDevices = null;
    /// <summary>
    /// Forwarding delegates are built once in the constructor, so the same instances are attached
    /// to every new device in deviceListManager_NewDeviceCreated.
    /// </summary>
    private dDeviceConnected activeDeviceConnected;
    private dDeviceConnecting activeDeviceConnecting;
    private dDeviceConnectionError activeDeviceConnectionError;
    private dDeviceDisconnected activeDeviceDisconnected;
    private dDeviceLineStateChanged activeDeviceLineStateChanged;

    public cDeviceManagerUIBlock()
    {
      activeDeviceConnected = new dDeviceConnected(activeDevice_DeviceConnected);
      activeDeviceConnecting = new dDeviceConnecting(activeDevice_DeviceConnecting);
      activeDeviceConnectionError = new dDeviceConnectionError(activeDevice_DeviceConnectionError);
      activeDeviceDisconnected = new dDeviceDisconnected(activeDevice_DeviceDisconnected);
      activeDeviceLineStateChanged = new dDeviceLineStateChanged(activeDevice_DeviceLineStateChanged);
    }
    #region cAplicationBlockBase members
    public override string[] RequiredInterfaceNames
    {
      get { return REQUIRED_INTERFACE_NAMES; }
    }

    /// <summary>
    /// Only the application frame is checked; the other three interfaces may still be null when
    /// this returns true.
    /// </summary>
    public override bool Ready
    {
      get { return (applicationFrame != null); }
    }

    public override string Name
    {
      get { return "Device manager"; }
    }

    /// <summary>
    /// The checks are separate ifs, so an object that implements several interfaces fills every
    /// matching field, and a later call for the same interface replaces the earlier one.
    /// </summary>
    public override void SetRequestedInterface(object _interface)
    {
      if (_interface == null)
      {
        throw new ArgumentNullException();
      }
      
      if (_interface is iLogInterface)
      {
        logWriter = (iLogInterface)_interface;
      }
      if (_interface is iConfigurationAPP)
      {
        configuration = (iConfigurationAPP)_interface;
      }
      if (_interface is iTextManager)
      {
        textManager = (iTextManager)_interface;
      }
      if (_interface is iApplicationFrameInterface)
      {
        applicationFrame = (iApplicationFrameInterface)_interface;
      }
    }


    /// <summary>
    /// Handlers are attached before deviceListManager.Start, so events the manager raises while
    /// starting already reach this block.
    /// </summary>
    public override void Start()
    {
      DATA_STORE_DIRECTORY = dataDirectory;
      deviceListManager = new cDeviceListManager(databaseConnectionString, applicationDatabaseFilePath, logWriter);
      deviceListManager.NewDeviceCreated += deviceListManager_NewDeviceCreated;
      deviceListManager.DeviceListChanged +=new dDeviceListChanged(deviceListManager_DeviceListChanged);
      deviceListManager.BootloaderConnected += new dBootloaderConnected(deviceListManager_BootloaderConnected);
      deviceListManager.AuthorizationRequested += new cDevice.dAuthorizationRequested(deviceListManager_AuthorizationRequested);
      deviceListManager.AuthorizationSucceeded += new dAuthorizationSucceeded(deviceListManager_AuthorizationSucceeded);
      deviceListManager.DeviceList.ErrorIndicatorsCheckRequested += new cDevice.dErrorIndicatorsCheckRequested(DeviceList_ErrorIndicatorsCheckRequested);
      deviceListManager.Start();
    }

    /// <summary>
    /// Callback for applicationFrame.CreateForm; _args[0] is the cDeviceList from the change event,
    /// and the 'as' cast yields null for any other type.
    /// </summary>
    private Form createDeviceListForm(object[] _args)
    {
      FNotifyDevices deviceListForm = new FNotifyDevices(applicationFrame, textManager);
      cDeviceList list = _args[0] as cDeviceList;
      deviceListForm.AddDevices(list);
      return deviceListForm;
    }

    private object changeDeviceListForm(object[] _args)
    {
      FNotifyDevices deviceListForm = _args[0] as FNotifyDevices;
      cDeviceList _list = _args[1] as cDeviceList;
      deviceListForm.AddDevices(_list);
      return null;
    }
    
    /// <summary>
    /// Every device the manager creates gets the five forwarding handlers; DeviceCreated is then
    /// raised with the manager as sender.
    /// </summary>
    void deviceListManager_NewDeviceCreated(object _sender, cDeviceEventArgs _e)
    {
      _e.Device.DeviceConnected += activeDeviceConnected;
      _e.Device.DeviceConnecting += activeDeviceConnecting;
      _e.Device.DeviceConnectionError += activeDeviceConnectionError;
      _e.Device.DeviceDisconnected += activeDeviceDisconnected;
      _e.Device.DeviceLineStateChanged += activeDeviceLineStateChanged;
      if (DeviceCreated != null)
      {
        DeviceCreated(_sender, _e);
      }
    }

    private void connectDevice(cDevice _device)
    {
      _device.Connect();
    }

    private void onDeviceListChanged()
    {
      if (DeviceListChanged != null)
      {
        DeviceListChanged(this, EventArgs.Empty);
      }
    }

    void deviceListManager_BootloaderConnected(iSolriTorPortInfo _bootloader)
    {
      if (BootloaderConnected != null)
      {
        BootloaderConnected(_bootloader);
      }
    }

    /// <summary>
    /// Registers the hidden DEVICE_MANAGER/PASSWORD string parameter for this device with an empty
    /// default before reading it, so the read also works for a device that has no stored value yet.
    /// </summary>
    private string getAuthorizationPassword(iDevice _device)
    {
      configuration.RegisterInvisibleParameter(_device, "DEVICE_MANAGER", 
        "PASSWORD", 1, eParameterType.String, "");
      return (string)configuration.GetParameter(_device, "DEVICE_MANAGER", "PASSWORD");
    }

    private void setAuthorizationPassword(iDevice _device, string _password)
    {
      configuration.RegisterInvisibleParameter(_device, "DEVICE_MANAGER", 
        "PASSWORD", 1, eParameterType.String, "");
      configuration.SetParameter(_device, "DEVICE_MANAGER", "PASSWORD", _password);
      configuration.SaveConfiguration();
    }

    /// <summary>
    /// Registers the hidden remember flag with a default of false, reads it and then saves the
    /// configuration.
    /// </summary>
    private bool getAuthPasswordRemember(iDevice _device)
    {
      configuration.RegisterInvisibleParameter(_device, "DEVICE_MANAGER", "REMEMBER_PASSWORD", 1, eParameterType.Bool, false);
      bool res = (bool)configuration.GetParameter(_device, "DEVICE_MANAGER", "REMEMBER_PASSWORD");
      configuration.SaveConfiguration();
      return res;
    }

    /// <summary>
    /// Does not save the configuration; the new flag is written at the next SaveConfiguration, for
    /// example in setAuthorizationPassword after a successful authorization.
    /// </summary>
    private void setAuthPasswordRemember(iDevice _device, bool _value)
    {
      configuration.RegisterInvisibleParameter(_device, "DEVICE_MANAGER", 
        "REMEMBER_PASSWORD", 1, eParameterType.Bool, false);
      configuration.SetParameter(_device, "DEVICE_MANAGER", "REMEMBER_PASSWORD", _value);
    }

    /// <summary>
    /// Matches the signature of getAuthorizationPassword_threadSafe, so the method can marshal
    /// itself to the main form with BeginInvoke.
    /// </summary>
    delegate bool dGetAuthorizationPassword(cDevice _device, bool _enableAuthorizationAutomatic,
      bool _previousAuthorizationFailed, cAuthorizationPasswordWrapper _authorizationLevel);

    /// <summary>
    /// A reference object in the argument array lets the call that runs on the UI thread hand the
    /// chosen password back to the waiting thread.
    /// </summary>
    private class cAuthorizationPasswordWrapper
    {
      private string password = "";

      public string Password
      {
        get { return password; }
        set { password = value; }
      }
    }

    /// <summary>
    /// Off the UI thread it marshals itself to the main form and blocks on the device's event; on
    /// the UI thread it chooses the password and returns true if one was chosen.
    /// </summary>
    private bool getAuthorizationPassword_threadSafe(cDevice _device, 
      bool _enableAuthorizationAutomatic, bool _previousAuthorizationFailed, cAuthorizationPasswordWrapper _authorizationLevel)
    {
      if (applicationFrame.MainForm.InvokeRequired)
      {
        dGetAuthorizationPassword d = new dGetAuthorizationPassword(getAuthorizationPassword_threadSafe);

        // The event is reset before BeginInvoke; if it were reset afterwards, a Set from a fast UI
        // call could be wiped out and WaitOne would block for good.
        _device.mre_authorization.Reset();

        IAsyncResult res = applicationFrame.MainForm.BeginInvoke(d, 
          new object[] { _device, _enableAuthorizationAutomatic, _previousAuthorizationFailed, _authorizationLevel });

        // Waits with no timeout until the UI branch's finally block sets the event, which happens
        // on every exit path.
        _device.mre_authorization.WaitOne();

        // The event is set inside the method, before the invoke counts as complete, so a short
        // wait covers that gap; if it is still not complete after 100 ms, the result is false.
        res.AsyncWaitHandle.WaitOne(100, false);

        if (res.IsCompleted)
        {
          return (bool)applicationFrame.MainForm.EndInvoke(res);
        }
        return false;
      }
      else
      {
        try
        {
          bool authPasswordRemember = getAuthPasswordRemember(_device);

          // Automatic mode shows no dialog: it gives the stored password only when the remember
          // flag is set, otherwise an empty password, and returns true in both cases.
          if (_enableAuthorizationAutomatic)
          {
            if (authPasswordRemember)
            {
              _authorizationLevel.Password = getAuthorizationPassword(_device);
            }
            else
            {
              _authorizationLevel.Password = "";
            }
            return true;
          }

          // After a failed attempt the user is asked whether to try again; any answer other than
          // Yes returns false before the password form opens.
          if (_previousAuthorizationFailed)
          {
            if (DialogResult.Yes != XtraMessageBox.Show(applicationFrame.MainForm, 
              textManager.GetText("JT_DM_AuthorizationFailed"), "CybeRa",
              MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1))
            {
              // response with no
              return false;
            }
          }

          // The form starts with the stored remember flag; OK returns its password and stores its
          // new remember flag, while any other result returns false.
          FAuthForm authForm = new FAuthForm(_device, textManager);
          authForm.RememberPassword = authPasswordRemember;
          if (DialogResult.OK == applicationFrame.ShowDialog(authForm))
          {
            _authorizationLevel.Password = authForm.Password;
            setAuthPasswordRemember(_device, authForm.RememberPassword);
            return true;
          }

          return false;
        }
        finally
        {
          // Releases the thread waiting at WaitOne whether the method returns or throws.
          _device.mre_authorization.Set();
        }
      }
    }

    /// <summary>
    /// Check device states using error indicators report.
    /// </summary>
    /// <param name="_device"></param>
    /// <returns>Return false, whether device is ready (critical error is present or read-only device).</returns>
    private bool DeviceList_ErrorIndicatorsCheckRequested(cDevice _device)
    {
      try
      {
        // A device whose communication library has no error indicator interface passes the check.
        if (!(_device.CommunicationLibrary is iErrorIndicatorInterface))
        {
          return true;
        }
        iErrorIndicatorInterface _errorIndicatorInterface = (iErrorIndicatorInterface)_device.CommunicationLibrary;
       _errorIndicatorInterface.LoadErrorIndicators();

        // The complement of the codes already shown sets a bit for every code not yet shown.
        // Example: shown 0101, active codes 0110 gives 0010 after the AND below, so the dialog
        // opens; with active codes 0100 the AND is 0 and no dialog opens.
        int notified = ~_errorIndicatorInterface.ErrorIndicatorsShownErrorCode;

        // A dialog is considered only when an active code falls in the display mask or the
        // critical flag is set; ErrorIndicatorsShown prevents a second dialog while one is open.
        if (((_errorIndicatorInterface.ErrorCodes & _errorIndicatorInterface.ErrorCodes2Show) != 0)
          || _errorIndicatorInterface.CriticalFlag)
        {
          if (!_errorIndicatorInterface.ErrorIndicatorsShown)
          {
            if ((notified & _errorIndicatorInterface.ErrorCodes) != 0)
            {
              _errorIndicatorInterface.ErrorIndicatorsShown = true;
              // Records the masked codes before showing the dialog, so the same codes do not open
              // it again on later checks.
              _errorIndicatorInterface.ErrorIndicatorsShownErrorCode = _errorIndicatorInterface.ErrorCodes & _errorIndicatorInterface.ErrorCodes2Show;
              try
              {
                FErrorIndicators errorIndicatorsForm = new FErrorIndicators(textManager, _errorIndicatorInterface);
                applicationFrame.ShowDialog(errorIndicatorsForm);
              }
              finally
              {
                _errorIndicatorInterface.ErrorIndicatorsShown = false;
              }
            }
          }
        }
        // A set critical flag fails the check even when no dialog was shown.
        return !_errorIndicatorInterface.CriticalFlag;
      }
      catch (ComLibraryException)
      {
        logWriter.Write_DeviceRelated("Failed to get error indicators", _device, eLogLevel.LL_WARNING); 
        return true; // HACK for old devices.  
      }
    }

    /// <summary>
    /// Turns the wrapper into the out parameter; when the user declines, the password stays the
    /// wrapper's empty default.
    /// </summary>
    bool deviceListManager_AuthorizationRequested(cDevice _device, bool _enableAuthorizationAutomatic, 
      bool _previousAuthorizationFailed, out string _password)
    {
      cAuthorizationPasswordWrapper authorizationLevel = new cAuthorizationPasswordWrapper();
      bool res = getAuthorizationPassword_threadSafe(_device, _enableAuthorizationAutomatic, 
        _previousAuthorizationFailed, authorizationLevel);
      _password = authorizationLevel.Password;
      return res;
    }

    /// <summary>
    /// When remember is off, the stored password is overwritten with an empty one, which clears any
    /// password remembered before; setAuthorizationPassword then saves the configuration.
    /// </summary>
    void deviceListManager_AuthorizationSucceeded(iDevice _device, string _password)
    {
      bool rememberPassword = getAuthPasswordRemember(_device);

      if (!rememberPassword)
      {
        _password = "";
      }
      setAuthorizationPassword(_device, _password);
    }


    void deviceListManager_DeviceListChanged(object _sender, cDeviceListChangedEventArgs _e)
    {
      // Carries the old form's ShowOfflineDevices setting into the new form; it is false when no
      // form was open.
      bool noOfflineDevices = false;
      if (notifyDevices != null && !notifyDevices.IsDisposed)
      {
        noOfflineDevices = notifyDevices.ShowOfflineDevices;
        applicationFrame.CloseForm(notifyDevices);
      }

      if (forceShowDevicesList)
      {
        forceShowDevicesList = false;
        notifyDevices = (FNotifyDevices)applicationFrame.CreateForm(new dCreateFormArgsHandler(createDeviceListForm), new object[] { _e.DeviceList });
        notifyDevices.ShowOfflineDevices = noOfflineDevices;
        notifyDevices.DeviceConnectRequest += new dDeviceRequest(notifyDevices_DeviceConnectRequest);
        notifyDevices.DeviceDisconnectRequest += new dDeviceRequest(notifyDevices_DeviceDisconnectRequest);
        applicationFrame.ShowForm(notifyDevices);
      }
      else
      {
        // When a new device connects while devices are online but none of them is connected, the
        // online device with the latest LastConnection is flagged. Example: online devices with
        // times t1 < t2 flag the t2 device.
        if (_e.DeviceList.OnlineCount != 0)
        {
          if (_e.NewDeviceConnected && _e.DeviceList.OnlineConnectedDeviceCount == 0)
          {
            cDevice lastConnectedDevice = null;
            // The list is shared with the list manager, so it is iterated under its lock.
            lock (_e.DeviceList.Lock)
            {
              foreach (cDevice device in _e.DeviceList)
              {
                if (device.LineState == eLineState.ONLINE)
                {
                  if ((lastConnectedDevice == null) || (lastConnectedDevice.LastConnection < device.LastConnection))
                  {
                    lastConnectedDevice = device;
                  }
                }
              }
            }
            lastConnectedDevice.lastConnectedDevice = true;
          }
        }
      }

      // Subscribers are told of the change on every path, after the form has been handled.
      onDeviceListChanged();
    }

    /// <summary>
    /// Setting the flag makes the refresh started by ForceRefresh reopen the list after the
    /// disconnect; with no device the refresh runs without forcing the list open.
    /// </summary>
    void notifyDevices_DeviceDisconnectRequest(object _sender, cDeviceRequestEventArgs _e)
    {
      if (_e.Device != null)
      {
        forceShowDevicesList = true;
        _e.Device.Disconnect();
      }

      // force show
      deviceListManager.ForceRefresh();
    }

    void notifyDevices_DeviceConnectRequest(object sender, cDeviceRequestEventArgs e)
    {
      // The list form is closed before the connect starts.
      applicationFrame.CloseForm(notifyDevices);
      connectDevice(e.Device);
    }

    void activeDevice_DeviceDisconnected(object _sender, cDeviceEventArgs _e)
    {
      closeDevice(_e.Device);
      if (DeviceDisconnected != null)
      {
        DeviceDisconnected(_sender, _e);
      }
    }

    void closeDevice(iDevice _device)
    {
    }

    void activeDevice_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
    {
      // Raises the private field behind the custom DeviceLineStateChanged event.
      if (deviceLineStateChanged != null)
      {
        deviceLineStateChanged(_sender, _e);
      }
    }

    void activeDevice_DeviceConnectionError(object _sender, cDeviceErrorEventArgs _e)
    {
      closeDevice(_e.Device);
      if (DeviceConnectionError != null)
      {
        DeviceConnectionError(_sender, _e);
      }
    }

    void activeDevice_DeviceConnecting(object _sender, cDeviceEventArgs _e)
    {
      if (DeviceConnecting != null)
      {
        DeviceConnecting(_sender, _e);
      }
    }

    void activeDevice_DeviceConnected(object _sender, cDeviceEventArgs _e)
    {
      if (DeviceConnected != null)
      {
        DeviceConnected(_sender, _e);
      }
    }

    /// <summary>
    /// The device list is saved first, then the manager is stopped, and only then are all devices
    /// disconnected.
    /// </summary>
    public override void Stop()
    {
      deviceListManager.SaveDeviceList();
      deviceListManager.Stop();
      deviceListManager.DisconnectAllDevices();
    }

    public override void CheckDatabaseStructure()
    {
      cDeviceDatabaseRepository.CheckDatabaseStructure(databaseConnectionString, applicationDatabaseFilePath);
    }

    #endregion

    #region iApplication members

    public event dBootloaderConnected BootloaderConnected;

    public cMenuItemList MenuItemList
    {
      get { return menuItemList; }
    }
    #endregion iApplication members

    #region iDeviceManager members

    public void showDevicesForm_EventHandler(object _sender, cMenuItemClickEventArgs _e)
    {
      forceShowDevicesList = true;
      // The refresh raises DeviceListChanged, which sees the flag and opens the list form.
      deviceListManager.ForceRefresh();
    }

    public iDevice ShowDeviceList()
    {
      return null;
    }

    public event EventHandler DeviceListChanged;

    public event dDeviceConnected DeviceConnected;

    public event dDeviceDisconnected DeviceDisconnected;

    public event dDeviceConnecting DeviceConnecting;

    public event dDeviceConnectionError DeviceConnectionError;

    /// <summary>
    /// Custom accessors store subscribers in deviceLineStateChanged, which Dispose can clear
    /// directly.
    /// </summary>
    public event dDeviceLineStateChanged DeviceLineStateChanged
    {
      add { deviceLineStateChanged += value; }
      remove { deviceLineStateChanged -= value; }
    }
    private dDeviceLineStateChanged deviceLineStateChanged = null;

    public event dDeviceCreated DeviceCreated;


    public cDeviceListI DeviceList
    {
      get { return deviceListManager.DeviceList; }
    }


    public void ReloadDevices()
    {
      deviceListManager.ForceRefresh();
    }


    public bool IsConnectingDevicesEnabled
    {
      // False before Start, while the manager is still null.
      get { return deviceListManager != null && deviceListManager.Enabled; }
    }


    /// <summary>
    /// Sets Enabled on the UI thread and waits for it, then marks every device ConnectDisabled
    /// while holding the list lock.
    /// </summary>
    public void DisableConnectDevices()
    {
      enableDisableDeviceListManager(false);
      lock (deviceListManager.DeviceList.Lock)
      {
        foreach (iDevice device in deviceListManager.DeviceList)
        {
          device.ConnectDisabled = true;
        }
      }
      logWriter.Write("Automatic device connecting disabled", eLogLevel.LL_INFO);
    }

    /// <summary>
    /// Takes an object so it fits dUniversalCallback; Invoke is synchronous, so the flag is set
    /// before the caller goes on.
    /// </summary>
    private void enableDisableDeviceListManager(object state)
    {
      if (applicationFrame.MainForm.InvokeRequired)
      {
        dUniversalCallback d = new dUniversalCallback(enableDisableDeviceListManager);
        applicationFrame.MainForm.Invoke(d, new object[] { state });
      }
      else
      {
        deviceListManager.Enabled = (bool)state;
      }
    }


    public void EnableConnectDevices()
    {
      enableDisableDeviceListManager(true);
      lock (deviceListManager.DeviceList.Lock)
      {
        foreach (iDevice device in deviceListManager.DeviceList)
        {
          device.ConnectDisabled = false;
        }
      }
      logWriter.Write("Automatic device connecting enabled", eLogLevel.LL_INFO);
    }


    public void DisconnectDevices()
    {
      deviceListManager.DisconnectAllDevices();
    }


    /// <summary>
    /// Pauses the manager while it disconnects and clears, and turns it back on only if it was on
    /// before; the result is true on every path.
    /// </summary>
    public bool ClearDeviceList()
    {
      bool stoppedEnabled = false;
      if (deviceListManager.Enabled)
      {
        deviceListManager.Enabled = false;
        stoppedEnabled = true;
      }
      DisconnectDevices();
      deviceListManager.Clear();

      if (stoppedEnabled)
      {
        deviceListManager.Enabled = true;
      }

      return true;
    }


    /// <summary>
    /// Each parameter set becomes a demo device that uses the shared data directory; the list is
    /// saved and one change event is raised after the whole batch.
    /// </summary>
    public void AddDemoDevice(List<cDeviceBasicParams> devices)
    {
      cDevice device;
      foreach (cDeviceBasicParams param in devices)
      {
        device = new cDevice(param, logWriter, DATA_STORE_DIRECTORY);
        if (device != null)
        {
          deviceListManager.DeviceList.AddDemoDevice(device);
        }
      }
      deviceListManager.SaveDeviceList();
      onDeviceListChanged();
    }


    /// <summary>
    /// Loads the device list, then collects each distinct Type once, using the Hashtable keys to
    /// drop duplicates. Example: types A, B, A give two entries, in the Hashtable's order.
    /// </summary>
    string[] iDeviceManagerInterface.DeviceTypesInDatabase
    {
      get 
      {
        deviceListManager.InicializeDeviceList();
        Hashtable ht = new Hashtable();
        lock (DeviceList.Lock)
        {
          foreach (cDevice device in DeviceList)
          {
            if (!ht.ContainsKey(device.Type))
            {
              ht.Add(device.Type, device.Type);
            }
          }
        }

        string[] res = new string[ht.Values.Count];
        ht.Values.CopyTo(res, 0);
        return res;
      }
    }

    #endregion

    public override void Dispose()
    {
      // Drops every line-state subscriber before the base class disposes.
      deviceLineStateChanged = null;
      base.Dispose();
    }
  }
}
