/*
 * Offers a device-level maintenance menu entry that hands a connected device to the external
 * update tool and restores device management afterwards. The host passes its interfaces one at a
 * time into SetRequestedInterface, which fills the matching fields and registers the menu entry
 * once a text manager arrives. The menu click and ShowUpdateTool both lead to the private
 * startUpdateTool, which keeps the tray exit item disabled around the static START_UPDATE_TOOL.
 * That method locks and disconnects devices, raises the shared started flag while the tool runs,
 * then unlocks and reloads devices.
 */
namespace CybeRa.UIBlocks._UpdateTool
{
    using System;
    using SOLRITOR.Communication.Interfaces;
    using CybeRa.UIBlocks.Interfaces;
    using CybeRa.UIBlocks.TextManager;
    using CybeRa.UIBlocks.Interfaces.Log;
    using DevExpress.XtraEditors;
    using SOLRITOR.IO;
    using CybeRa.UIBlocks.Interfaces.DeviceManager;

    public class cUpdateToolDeviceUIBlock : CybeRa.UIBlocks.cUIBlockDevice, iWindowInterface
        , CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolInterface
    {
        /// <summary>
        /// RequiredInterfaceNames returns this same array instance, not a copy.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[]{"iLogInterface", 
                                                                          "iIdentification", 
                                                                          "iBasicDevice", 
                                                                          "iTextManager", 
                                                                          "iDeviceManagerInterface",
                                                                          "iApplicationFrameInterface"};

        private iIdentification identification = null;
        private iExceptionInterface exceptions = null;
        private iTextManager textManager = null;
        private iLogInterface log = null;
        private iBasicDevice basicDevice = null;
        private iDeviceManagerInterface deviceManager = null;
        private iApplicationFrameInterface applicationFrame = null;
        private System.Threading.TimerCallback updateCheckTimerDelegate;
        private System.Threading.Timer updateCheckTimer;

        string enteredPINPUK = "";
        string enteredNewPIN = "";

        private CybeRa.UIBlocks.Interfaces.cMenuItemList menuItemList = new cMenuItemList();

        public cUpdateToolDeviceUIBlock()
        {
        }

        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }

        public override bool Ready
        {
            get 
            { 
                // Also false for a demo device, so the block only reports ready for a real device;
                // device comes from the base class.
                return (basicDevice != null) && (identification != null)
                    && (textManager != null) && (deviceManager != null) && (!device.IsDemoDevice); 
            }
        }

        public override string Name
        {
            get { return "UpdateToolD"; }
        }

        public override string Version
        {
            get
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.GetAssembly(typeof(UpdateTool.Forms.cUpdateToolEntryPoint)); //Get reference to Update Tool version

                System.Reflection.AssemblyName a_aname = a.GetName(); //Get version number of UpdateTool
                return string.Format("{0};{1}.{2}.{3}",
                                base.Version, a_aname.Version.Major, a_aname.Version.Minor, a_aname.Version.Build);
            }
        }

        public override void SetRequestedInterface(object _interface)
        {
            // A null argument throws before any type test.
            if (_interface == null)
            {
                throw new System.ArgumentNullException();
            }
            // The tests are independent rather than else-if, so one object that implements several
            // interfaces fills every matching field.
            if (_interface is iExceptionInterface)
                exceptions = (iExceptionInterface)_interface;
            if (_interface is iIdentification)
                identification = (iIdentification)_interface;
            if (_interface is iBasicDevice)
                basicDevice = (iBasicDevice)_interface;
            if (_interface is iDeviceManagerInterface)
                deviceManager = (iDeviceManagerInterface)_interface;
            if (_interface is iApplicationFrameInterface)
                applicationFrame = (iApplicationFrameInterface)_interface;
            if (_interface is CybeRa.UIBlocks.Interfaces.Log.iLogInterface)
                log = (CybeRa.UIBlocks.Interfaces.Log.iLogInterface)_interface;
            if (_interface is CybeRa.UIBlocks.TextManager.iTextManager)
            {
                // Each call that passes a text manager appends another menu entry, so handing it
                // over twice would list the entry twice.
                textManager = (CybeRa.UIBlocks.TextManager.iTextManager)_interface;
                // the device's menu entry for the menu click handler startUpdateTool below
                menuItemList.Add(new cMenuItem(textManager, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.Maintenance, null, "UT0010", startUpdateTool));
            }
        }

        public override void Start()
        {
        }

        public override void Stop()
        {
        }

        public CybeRa.UIBlocks.Interfaces.cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }

        public void SetApplicationFrameInterface(CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface _applicationFrameInterface)
        {
        }

        public void ShowUpdateTool()
        {
            startUpdateTool();
        }

        public static void START_UPDATE_TOOL(
            iDevice _device, 
            System.Windows.Forms.Form _mainForm, 
            iTextManager _textManager, 
            iDeviceManagerInterface _deviceManager, 
            UIBlocks.Interfaces.UpdateTool.eSoftwareDownloadAccessRight _updateAccessRights,
            bool _updateToolLogEnabled,
            string _logStoreDirectory,
            bool _updateToolUseSDCard)
        {
            // Only ONLINE or COMMUNICATIONERROR proceed; any other line state shows a message and
            // returns before anything is locked or disconnected.
            if ((_device.LineState != 
                Interfaces.DeviceManager.eLineState.ONLINE) &&
                (_device.LineState != Interfaces.DeviceManager.eLineState.COMMUNICATIONERROR))
            {
                XtraMessageBox.Show(_mainForm, _textManager.GetText("JT_UT_DeviceIsOffline"),
                    _textManager.GetText("JT_APPLICATION_NAME"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            // The path is read while the device is still connected and is handed to the tool after
            // every device has been disconnected.
            string devicePath = ((iPortInfo)_device.PortInfo).DevicePath;
            //Lock for device connect
            _deviceManager.DisableConnectDevices();
            //Finish communication on device
            _device.InvokeFinishCommunicationRequest();
            // Order matters: connecting is locked first so no device reconnects, then this device
            // is asked to finish communicating and is told the update is coming, and only then are
            // all devices dropped.
            _device.InvokeBeforeUpdateEvent();
            //Disconnect all devices
            _deviceManager.DisconnectDevices();
            // While this flag is set, the application block ignores bootloader connected events,
            // so no second update prompt appears during the run.
            cUpdateToolInfo.UPDATE_TOOL_STARTED = true;
            try
            {
                // The access right cast maps by numeric value, so both enums must keep the same
                // underlying values.
                UpdateTool.Forms.cUpdateToolEntryPoint.ShowUpdateTool(_mainForm,
                            _textManager.TextEngine, devicePath, _device.AuthorizationPassword, (UpdateTool.Library.eSoftwareDownloadAccessRight)_updateAccessRights, _updateToolLogEnabled, _logStoreDirectory, false, _updateToolUseSDCard, _device.ShortDescription);
            }
            catch (System.Exception)
            {
                // On failure only the flag and the connect lock are restored; the device list is
                // neither cleared nor reloaded, and the exception reaches startUpdateTool, whose
                // finally still re-enables the tray item.
                cUpdateToolInfo.UPDATE_TOOL_STARTED = false;
                _deviceManager.EnableConnectDevices();
                throw;
            }
            // On success the device list is cleared before connecting is re-enabled, so
            // ReloadDevices rebuilds it from an empty list.
            cUpdateToolInfo.UPDATE_TOOL_STARTED = false;

            //Unlock for device connect
            _deviceManager.ClearDeviceList();
            _deviceManager.EnableConnectDevices();
            _deviceManager.ReloadDevices();
        }

        private void startUpdateTool()
        {
            // The exit item stays disabled for the whole run and is re-enabled in finally, also
            // when the device is offline and the call returns early or when it throws.
            applicationFrame.DisableTrayIconExitMenuItem();
            try
            {
                // The device's data store directory is used as the tool's log directory.
                START_UPDATE_TOOL(device, applicationFrame.MainForm, textManager, deviceManager, 
                    applicationFrame.UpdateAccessRights, applicationFrame.UpdateToolLogEnabled, device.DataStoreDirectory, applicationFrame.UpdateToolUseSDCard);
            }
            finally
            {
                applicationFrame.EnableTrayIconExitMenuItem();
            }
        }

        /// <summary>
        /// Menu click handler; sender and arguments are ignored.
        /// </summary>
        protected void startUpdateTool(object _sender, CybeRa.UIBlocks.Interfaces.cMenuItemClickEventArgs _e)
        {
            startUpdateTool();
        }
    }
}
