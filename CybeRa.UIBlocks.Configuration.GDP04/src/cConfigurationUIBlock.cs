using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.ModemConfiguration;
using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Communication.Interfaces;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
  /// <summary>
  /// This class implements an configuration user interface block for Jablotron GD-Devices
  /// </summary>
  public class cConfigurationUIBlock : cUIWindowDevice
  {
    public const string DEVICE_TYPE_NAME_GDP04 = "GDP-04";
    /// <summary>
    /// This array holds the names of all requred interfaces 
    /// </summary>
    private readonly String[] REQUIRED_INTERFACE_NAMES = { "iTextManager", "iAddressBookInterface", "iModemConfigurationInterface", "iRFControl", "iMemoryManagement" };

    /// <summary>
    /// List of menu items of this block
    /// </summary>
    private cMenuItemList menuItemList = new cMenuItemList();

    /// <summary>
    /// Address book UI-Block 
    /// </summary>
    private iAddressBookInterface addressBook;

    /// <summary>
    /// Modem cofiguration UI-Block
    /// </summary>
    private iModemConfigurationInterface modemCfg;

    /// <summary>
    /// RF configuration UI-Block
    /// </summary>
    private iRFControl RFCtrl;

    /// <summary>
    /// PGXY configuration UI-Block
    /// </summary>
    private iPGXYControl PgXYCtrl;

    /// <summary>
    /// Memory management UI-Block
    /// </summary>
    private iMemoryManagement memoryManager;

    /// <summary>
    /// Own assembly
    /// </summary>
    private Assembly assembly;

    /// <summary>
    /// The text manager for language translation
    /// </summary>
    private iTextManager textManager;

    /// <summary>
    /// Actual Configuration form
    /// </summary>
    private FPhoneConfiguration phoneConfigurationForm;

    /// <summary>
    /// GSM Configuration All Blocks
    /// </summary>
    private IFs ExternalBlocks;

    /// <summary>
    /// Delegate to show a message box
    /// </summary>
    private delegate void dShowMessageBox(Form _owner, string _message, string _header, MessageBoxButtons _buttons, MessageBoxIcon _icon);

    /// <summary>
    /// Constructor
    /// </summary>
    public cConfigurationUIBlock()
    {

    }

    /// <summary>
    /// (Re)Initialize object with new values
    /// </summary>
    private void initialize()
    {
      // Clearing first keeps a repeated Start from adding the toolbar entry twice.
      menuItemList.Clear();
      // At Position 0
      menuItemList.Add(new cMenuItem(textManager, eMenuType.MAINFORM_CONFIGURATION, eMenuItemPriority.NORMAL_LOWER, global::CybeRa.UIBlocks.Configuration.GDP04.Properties.Resources.config_gdp04, "CF0703", showForm, null));

      device.DeviceLineStateChanged += new Interfaces.DeviceManager.dDeviceLineStateChanged(device_DeviceLineStateChanged);
    }

    /// <summary>
    /// Fires when line state of device changed
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="_e"></param>
    private void device_DeviceLineStateChanged(object _sender, Interfaces.DeviceManager.cDeviceEventArgs _e)
    {
      // Only ONLINE_UNLOCKED enables the form; every other line state disables it.
      switch (_e.Device.LineState)
      {
        case Interfaces.DeviceManager.eLineState.ONLINE:

          if ((this.phoneConfigurationForm != null) && (!this.phoneConfigurationForm.GetIsDisposed()))
          {
            // The blocks are handed over again before the form is enabled, so it works with the
            // interfaces current at that moment.
            this.phoneConfigurationForm.SetExternBlocks(this.ExternalBlocks);
            this.phoneConfigurationForm.OnLineState = true;
          }
          break;

        default:

          // The user may have closed the form, leaving a disposed object behind this reference; it
          // is then left alone.
          if ((this.phoneConfigurationForm != null) && (!this.phoneConfigurationForm.GetIsDisposed()))
          {
            this.phoneConfigurationForm.OnLineState = false;
          }
          break;
      }
    }

    #region -iUIBlock Members-
    /// <summary>
    /// Names of the interfaces required by this block
    /// </summary>
    public override string[] RequiredInterfaceNames
    {
      get { return REQUIRED_INTERFACE_NAMES; }
    }

    /// <summary>
    /// This block is ready, if the required interface(s) and device is set
    /// </summary>
    public override bool Ready
    {
      get 
      {
        return device.CommunicationLibrary is iBasicDevice &&
               device.CommunicationLibrary is iMemoryManagement &&
               !device.IsDemoDevice &&
               (device.Type == DEVICE_TYPE_NAME_GDP04 || device.Type.ToUpper() == "GDP-04I");
      }
    }

    /// <summary>
    /// The name of this block
    /// </summary>
    public override string Name
    {
      get { return @"GDP-04 Configuration"; }
    }

    /// <summary>
    /// Sets UI-Interface needed by this UI-Element
    /// </summary>
    /// <param name="_interface"></param>
    public override void SetRequestedInterface(object _interface)
    {
      // Null throws before any check. The checks are independent, so one object implementing
      // several interfaces fills every matching slot.
      if (_interface == null)
      {
        throw new ArgumentNullException();
      }
      // Check for Text Manager
      if (_interface is iTextManager)
      {
        textManager = (_interface as iTextManager);
      }
      // Check for Address Book
      if (_interface is iAddressBookInterface)
      {
        ExternalBlocks.addressBook = (_interface as iAddressBookInterface);
      }
      // Check for Modem control
      if (_interface is iModemConfigurationInterface)
      {
        ExternalBlocks.modemCfg = (_interface as iModemConfigurationInterface);
      }
      // Check for RF Control
      if (_interface is iRFControl)
      {
        ExternalBlocks.rfControl = (_interface as iRFControl);
      }
      // Check for PGXY Control
      if (_interface is iPGXYControl)
      {
        // iPGXYControl is not among the required names, so this slot may stay unset.
        ExternalBlocks.pgxyControl = (_interface as iPGXYControl);
      }
      // Check for Memorymanegement
      if (_interface is iMemoryManagement)
      {
        ExternalBlocks.memoryManager = (_interface as iMemoryManagement);
      }
    }

    /// <summary>
    /// Starts this block
    /// </summary>
    public override void Start()
    {
      // For a device that is not Ready nothing is registered: no toolbar entry and no line state
      // handler.
      if (Ready)
      {
        initialize();
      }
    }

    /// <summary>
    /// Stops this block
    /// </summary>
    public override void Stop()
    {
      base.Stop();
    }

    /// <summary>
    /// Returns the MenuItemList-Object
    /// </summary>
    public override cMenuItemList MenuItemList
    {
      get { return menuItemList; }
    }

    /// <summary>
    /// Creates a new instance of this user-control
    /// </summary>
    /// <returns></returns>
    protected override cCybeRaUserControl createUserControl()
    {
      // The current device is stored just before the form is built. The form is kept so the line
      // state handler can reach it.
      ExternalBlocks.device = device;
      this.phoneConfigurationForm = new FPhoneConfiguration(textManager, ExternalBlocks);
      return this.phoneConfigurationForm;
    }
    #endregion
  }
}
