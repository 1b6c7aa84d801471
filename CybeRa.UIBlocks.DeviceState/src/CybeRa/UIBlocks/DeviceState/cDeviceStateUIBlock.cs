/*
 * Plugs a device-state window into the host UI. The host first passes each service named in the
 * required list to SetRequestedInterface, which stores it in a matching field; passing the text
 * manager also registers a menu entry whose action is showForm. Start subscribes to the device's
 * line-state event, and Stop unsubscribes and closes the form. createUserControl builds the form
 * from the collected services, and each time the device comes online the handler pushes fresh
 * references into that form.
 */
using System;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.DeviceState.Forms;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02;
using CybeRa.UIBlocks.Interfaces.Configuration;

namespace CybeRa.UIBlocks.DeviceState
{
    public class cDeviceStateUIBlock : cUIWindowDevice
    {


        /// <summary>
        /// Set only by createUserControl and null until the form is first built, so Stop and the
        /// line-state handler test it before use.
        /// </summary>
        UCDeviceState deviceStateUserControl = null;
        iBateryStateInterface batery = null;
        iConfigurationDEV deviceConfiguration = null;
        iGSMModuleStateInterface gsmmodule = null;
        iControlPanelState controlPanel = null;
        iIdentification identification = null;
        TextManager.iTextManager textManager = null;
        Interfaces.UpdateTool.iUpdateToolInterface updateToolInterface = null;
        iAddressBookInterface addressBookInterface = null;
        iApplicationFrameInterface applicationFrame = null;
        iConfigurationAPP config = null;
        iCallManager callManager = null;
        ICallHistoryInterface callHistory = null;
        iSmsEditor smsEditor = null;
        iSmsManagerInterface smsManager = null;
        iSmsRepository smsRepository = null;
        iPairedHandsfreeDevices pairedHFDevices = null;
        CybeRa.UIBlocks.Interfaces.Log.iLogInterface _loger = null;
        CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface modemConfig = null;
        cMenuItemList menuItemList = new cMenuItemList();
        /// <summary>
        /// Built in the constructor and used by Stop to unsubscribe. Start subscribes a separate
        /// delegate instance, which -= still removes because C# delegates compare equal when their
        /// target and method match.
        /// </summary>
        public Interfaces.DeviceManager.dDeviceLineStateChanged deviceLineStateChanged;
        public cDeviceStateUIBlock()
        {
            deviceLineStateChanged = new Interfaces.DeviceManager.dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
        }
        /// <summary>
        /// Names the services the host is expected to pass, one at a time, to
        /// SetRequestedInterface. RequiredInterfaceNames returns this same array instance.
        /// </summary>
        readonly string[] REQUIRED_INTERFACE_NAMES =
        {
            "iBateryStateInterface",
            "iGSMModuleStateInterface",
            "iControlPanelState",
            "iTextManager",
            "iIdentification",
            "iUpdateToolInterface",
            "iAddressBookInterface",
            "iConfigurationAPP",
            "iCallManager",
            "iSmsEditor",
            "ICallHistoryInterface",
            "iSmsManagerInterface",
            "iConfigurationDEV",
            "iSmsRepository",
            "iPairedHandsfreeDevices",
            "iLogInterface",
            "iApplicationFrameInterface",
            "iModemConfigurationInterface"
        };
        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }

        /// <summary>
        /// True only in the two online states, with or without authentication; every other line
        /// state reports not ready.
        /// </summary>
        public override bool Ready
        {
            get
            {
                switch (device.LineState)
                {
                    case eLineState.ONLINE:
                    case eLineState.OnlineNoAuth:
                        return true;

                    default:
                        return false;
                }
            }
        }
        public override String Name
        {
            get { return "EYE-02 Configuration"; }
        }

        /// <summary>
        /// Each type test is independent, so an object implementing several of the listed
        /// interfaces fills several fields in one call. An object matching none is ignored, and
        /// null throws ArgumentNullException.
        /// </summary>
        public override void SetRequestedInterface(object _interface)
        {
            if (_interface == null) { throw new ArgumentNullException(); }



            if (_interface is iControlPanelState)
            {
                controlPanel = _interface as iControlPanelState;
            }
            if (_interface is iBateryStateInterface)
            {
                batery = _interface as iBateryStateInterface;
            }
            if (_interface is iConfigurationDEV)
            {
                deviceConfiguration = _interface as iConfigurationDEV;
            }
            if (_interface is iGSMModuleStateInterface)
            {
                gsmmodule = _interface as iGSMModuleStateInterface;
            }
            if (_interface is iIdentification)
            {
                identification = _interface as iIdentification;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolInterface)
            {
                updateToolInterface = _interface as CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolInterface;
            }
            if (_interface is iAddressBookInterface)
            {
                addressBookInterface = _interface as iAddressBookInterface;
            }
            if (_interface is iConfigurationAPP)
            {
                config = _interface as iConfigurationAPP;
            }
            if (_interface is iCallManager)
            {
                callManager = _interface as iCallManager;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.ICallHistoryInterface)
            {
                callHistory = _interface as CybeRa.UIBlocks.Interfaces.ICallHistoryInterface;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.iSmsEditor)
            {
                smsEditor = _interface as CybeRa.UIBlocks.Interfaces.iSmsEditor;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.iSmsManagerInterface)
            {
                smsManager = _interface as CybeRa.UIBlocks.Interfaces.iSmsManagerInterface;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface)
            {
                applicationFrame = _interface as CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.iSmsRepository)
            {
                smsRepository = _interface as CybeRa.UIBlocks.Interfaces.iSmsRepository;
            }
            if (_interface is SOLRITOR.Communication.Interfaces.iPairedHandsfreeDevices)
            {
                pairedHFDevices = _interface as SOLRITOR.Communication.Interfaces.iPairedHandsfreeDevices;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.Log.iLogInterface)
            {
                _loger = _interface as CybeRa.UIBlocks.Interfaces.Log.iLogInterface;
            }
            if (_interface is CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface)
            {
                modemConfig = _interface as CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface;
            }
            // The menu entry is created here because cMenuItem takes the text manager. Each call
            // that passes a text manager appends another entry to menuItemList.
            if (_interface is TextManager.iTextManager)
            {
                textManager = _interface as TextManager.iTextManager;
                menuItemList.Add(new cMenuItem(
                    textManager,
                    eMenuType.MAINFORM_DEVICE,
                    eMenuItemPriority.Medium,
                    null,
                    "JT_DS_DeviceState",
                    showForm,
                    this)
                    );
            }






        }

        public override void Start()
        {
            // device is dereferenced here, so it must be set before Start runs. The delegate added
            // here is later removed through the equal deviceLineStateChanged field.
            device.DeviceLineStateChanged += new Interfaces.DeviceManager.dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
        }

        public override void Stop()
        {
            if (device != null)
            {
                device.DeviceLineStateChanged -= deviceLineStateChanged;
            }
            // Closes the form only if createUserControl has built one.
            if (deviceStateUserControl != null)
            {
                deviceStateUserControl.Close();
            }
        }

        /// <summary>
        /// Acts only on the two online states and only once the form exists. For example, a change
        /// to ONLINE before the form is opened does nothing; createUserControl reads the current
        /// references when it later runs. All other states fall through without action.
        /// </summary>
        private void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            switch (_e.Device.LineState)
            {
                case eLineState.ONLINE:
                case eLineState.OnlineNoAuth:
                    if (deviceStateUserControl != null)
                    {
                        deviceStateUserControl.Device = device;
                        deviceStateUserControl.SmsEditor = this.smsEditor;

                        // device.CommunicationLibrary is read again at each online change rather
                        // than reused from when the form was built. The stored service references
                        // go into the array alongside it.
                        deviceStateUserControl.SetRefreshedDeviceInterface(new object[] {
                            device.CommunicationLibrary,
                            updateToolInterface,
                            addressBookInterface,
                            callManager,
                            smsEditor,
                            callHistory,
                            smsManager,
                            pairedHFDevices,
                            modemConfig
                        });
                    }
                    break;
            }
        }

        public override cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }

        /// <summary>
        /// Stores the new form in deviceStateUserControl so Stop and the line-state handler can
        /// reach it. It reads the fields filled by SetRequestedInterface, so the services should be
        /// passed before this runs; any not yet passed arrive as null.
        /// </summary>
        protected override cCybeRaUserControl createUserControl()
        {
            return deviceStateUserControl = new UCDeviceState(
                textManager,
                this.device,
                applicationFrame,
                deviceConfiguration,
                this.config,
                new object[] {
                device.CommunicationLibrary,
                updateToolInterface,
                addressBookInterface,
                callManager,
                smsEditor,
                callHistory,
                smsManager,
                smsRepository,
                _loger,
                modemConfig
            });


        }
    }
}
