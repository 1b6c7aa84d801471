/*
 * Configuration block for EYE-02 and EYESEE devices. It receives its collaborators one object at a
 * time through SetRequestedInterface and builds menu items for a contacts screen and a settings
 * screen. Start hooks device events, registers connector parameters and, when the device is
 * online, starts the configuration library. Each loaded configuration is mirrored into config.ini
 * in the device's data store directory. Each saved configuration is written raw to config_save.ini
 * and merged into config.ini. Before an update or reset, config.ini is copied to config.bak. The
 * screens are created on menu click and kept in fields, so Stopping, Stop and
 * IsDeactivationEnabled can reach them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CybeRa.UIBlocks;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces;
using System.Media;
using System.Windows.Forms;
using SOLRITOR.Utils.Ini;
using System.IO;
using SOLRITOR.Utils;
using UpdateTool.PackageObjectLibrary;

namespace CybeRa.UIBlocks.Configuration.EYE02
{
    public class cEYE02ConfigurationUIBlock : cUIWindowDevice
    {
        #region Declarations
        /// <summary>
        /// Replaced by device.CommunicationLibrary on each transition to ONLINE, so it can differ
        /// from the object given to SetRequestedInterface.
        /// </summary>
        iConfigurationDEV configurationDEV;
        cCybeRaUserControl cfgUserControl;
        cCybeRaUserControl contactsUserControl;
        
        iControlPanelState cpInterface;
        iEventMask eventMaskInterface;
        iEventStore eventStoreInterface;
        iConfigurationCOM configurationInterface;
        Interfaces.Video.iVideoInterface videoInterface;
        Interfaces.DeviceManager.iDeviceManagerInterface deviceManager;
        private TextManager.iTextManager textManager;
        Interfaces.TextRepository.iTextRepository textRepository;
        Interfaces.Log.iLogInterface logInterface;
        Interfaces.UpdateTool.iUpdateToolInterface updateTool;
        Interfaces.iApplicationFrameInterface appFrame;
        private CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP appConfig;
        /// <summary>
        /// Created once in Start and used for both += and -= on ConfigurationSaved.
        /// </summary>
        private dConfigSaved configurationSavedHandler;
        private readonly String[] REQUIRED_INTERFACE_NAMES = new String[] {
            "iConfigurationAPP",
            "iConfiguration",
            "iDeviceManagerInterface",
            "iTextManager",
            "iVideoInterface",
            "iEventMask",
            "iLogInterface",
            "iUpdateToolInterface",
            "iControlPanelState",
            "iEventStore",
            "iApplicationFrameInterface"
        };
        /// <summary>
        /// Filled in SetRequestedInterface when the text manager arrives, and exposed through
        /// MenuItemList.
        /// </summary>
        private cMenuItemList menuItemList = new cMenuItemList();
        #endregion

        #region Constructors

        public cEYE02ConfigurationUIBlock()
            : base() { }
        #endregion

        #region Properties / iUIBlockDevice

        public override String[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }

        /// <summary>
        /// False until the base class has a device; then true only for the two type strings.
        /// </summary>
        public override Boolean Ready
        {
            get
            {
                if (device == null)
                    return false;
                return (device.Type == "EYE-02") || (device.Type == "EYESEE");
            }
        }
        public override String Name { get { return "EYE-02 Configuration"; } }
        
        /// <summary>
        /// Pushes the flag to whichever screens exist and are not disposed.
        /// </summary>
        public override Boolean Stopping
        {
            set
            {
                stopping = value;
                if (cfgUserControl != null && !cfgUserControl.IsDisposed)
                    (cfgUserControl as CybeRa.UIBlocks.Configuration.EYE02.Forms.UCDeviceSettings).Stopping = value;
                if (contactsUserControl != null && !contactsUserControl.IsDisposed)
                    (contactsUserControl as CybeRa.UIBlocks.Configuration.EYE02.UCContacts).Stopping = value;
            }
        }
        /// <summary>
        /// Each check stands alone, so one object that implements several interfaces fills several
        /// fields. An object that matches none is ignored; null throws.
        /// </summary>
        public override void SetRequestedInterface(Object _interface)
        {
            if (_interface == null)
                throw new ArgumentNullException();

            if (_interface is iConfigurationDEV)
                configurationDEV = (iConfigurationDEV)_interface;

            if (_interface is iConfigurationCOM)
                configurationInterface = (iConfigurationCOM)_interface;

            if (_interface is Interfaces.DeviceManager.iDeviceManagerInterface)
                deviceManager = (Interfaces.DeviceManager.iDeviceManagerInterface)_interface;

            if (_interface is Interfaces.Video.iVideoInterface)
                videoInterface = (Interfaces.Video.iVideoInterface)_interface;

            if (_interface is Interfaces.Log.iLogInterface)
                logInterface = (Interfaces.Log.iLogInterface)_interface;
            
            if (_interface is iControlPanelState)
                cpInterface = (iControlPanelState)_interface;
            
            if (_interface is Interfaces.UpdateTool.iUpdateToolInterface)
                updateTool = (Interfaces.UpdateTool.iUpdateToolInterface)_interface;

            if (_interface is Interfaces.iApplicationFrameInterface)
                appFrame = (Interfaces.iApplicationFrameInterface)_interface;

            if (_interface is TextManager.iTextManager)
            {
                textManager = (TextManager.iTextManager)_interface;
                cMenuItem mi;
                // Each screen gets two entries, one on the device menu of the main form and one in
                // the quick launch menu, both bound to the same show handler. The config entries
                // keep whatever Visible value the cMenuItem constructor set.
                menuItemList.Add(mi = new cMenuItem(textManager, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.eMidPriority, Properties.Resources.contacts,
                    "JT_CFE_CONTACTS", showContactsForm, this));
                mi.Name = "CONTACTS";
                mi.Visible = true;
                menuItemList.Add(mi=new cMenuItem(textManager, eMenuType.QUICKLAUNCHMENU, eMenuItemPriority.eMidPriority, Properties.Resources.contacts,
                    "JT_CFE_CONTACTS", showContactsForm, this));
                mi.Name = "CONTACTS";
                mi.Visible = true;
                menuItemList.Add(mi=new cMenuItem(textManager, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.eMidLowPriority, 
                    Properties.Resources.config_eye02, "JT_CFE_EYE02Configuration", showConfigurationForm, this));
                mi.Name = "CONFIG";

                menuItemList.Add(mi=new cMenuItem(textManager, eMenuType.QUICKLAUNCHMENU, eMenuItemPriority.eMidLowPriority,
                    Properties.Resources.config_eye02, "JT_CFE_EYE02Configuration", showConfigurationForm, this));
                mi.Name = "CONFIG";
            }

            if (_interface is iEventMask)
                eventMaskInterface = (iEventMask)_interface;

            if (_interface is iEventStore)
                eventStoreInterface = (iEventStore)_interface;

            if (_interface is Interfaces.Configuration.iConfigurationAPP)
            {
                appConfig = (Interfaces.Configuration.iConfigurationAPP)_interface;
            }
        }
        /// <summary>
        /// Needs device and appConfig to be set first, and also configurationDEV when the device is
        /// online.
        /// </summary>
        public override void Start()
        {
            device.AuthorizationSucceeded += new Interfaces.DeviceManager.dAuthorizationSucceeded(device_AuthorizationSucceeded);
            device.DeviceLineStateChanged += new Interfaces.DeviceManager.dDeviceLineStateChanged(device_DeviceLineStateChanged);
            device.BeforeUpdate += new EventHandler(device_BeforeUpdate);
            device.BeforeReset += new EventHandler(device_BeforeReset);
            configurationSavedHandler = new dConfigSaved(configurationDEV_ConfigurationSaved);

            // Registers two invisible string parameters with default values; only the first is
            // tied to this device.
            appConfig.RegisterInvisibleParameter(device, 
                "CONFIGURATION_CONNECTOR",
                "CONFIGURATION_CONNECTOR_HASH",
                1,
                Interfaces.Configuration.eParameterType.String,
                "EMPTY");
            appConfig.RegisterInvisibleParameter("CONFIGURATION_CONNECTOR",
                "CONFIGURATION_CONNECTOR_ADDRESS",
                1,
                Interfaces.Configuration.eParameterType.String,
                "https://cfg-connector.vendor.example:10010");
            // When the device is not online here, device_DeviceLineStateChanged starts the library
            // later.
            if (device.LineState == Interfaces.DeviceManager.eLineState.ONLINE)
            {
                configurationDEV.ConfigurationLoaded += configurationDEV_ConfigurationLoaded;
                configurationDEV.ConfigurationSaved += configurationSavedHandler;
                configurationDEV.Start();
                // the connect has loaded the configuration already (for the device's name), before this block started
                if (configurationDEV.Configuration != null)
                    configurationDEV_ConfigurationLoaded(configurationDEV.Configuration);
            }
        }

        /// <summary>
        /// The two try blocks are independent: if _ini is not a cConfig_v2, the cast yields null,
        /// the name step throws and is swallowed, and config.ini is still written.
        /// </summary>
        void configurationDEV_ConfigurationLoaded(cIniData _ini)
        {
            try
            {
                device.ShortDescription = (_ini as SOLRITOR.Devices.EYE02.Configuration.cConfig_v2).System.PRM_CAMERANAME;
            }
            catch
            {
            }
            try
            {
                // FileMode.Create replaces any earlier config.ini with the UTF-8 text of the
                // loaded configuration.
                FileStream fs = new FileStream(device.DataStoreDirectory + @"\config.ini", FileMode.Create, FileAccess.Write, FileShare.Read);
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(_ini.ToString().ToCharArray());
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the first part, a marker line and the second part to config_save.ini. It then
        /// parses both parts, takes the camera name from the first, and merges both into
        /// config.ini.
        /// </summary>
        void configurationDEV_ConfigurationSaved(byte[] _config1, byte[] _config2)
        {
            try
            {
                FileStream fs = new FileStream(device.DataStoreDirectory + @"\config_save.ini", FileMode.Create, FileAccess.Write, FileShare.Read);
                fs.Write(_config1, 0, _config1.Length);
                byte[] c = System.Text.Encoding.UTF8.GetBytes("\r\nSecondPart:\r\n".ToCharArray());
                fs.Write(c, 0, c.Length);
                fs.Write(_config2, 0, _config2.Length);
                fs.Close();

                SOLRITOR.Devices.EYE02.Configuration.cConfig_v2 cfg1 = new SOLRITOR.Devices.EYE02.Configuration.cConfig_v2(_config1);
                SOLRITOR.Devices.EYE02.Configuration.cConfig_v2 cfg2 = new SOLRITOR.Devices.EYE02.Configuration.cConfig_v2(_config2);

                if (cfg1.System != null && cfg1.System.PRM_CAMERANAME != null)
                {
                    device.ShortDescription = cfg1.System.PRM_CAMERANAME;
                }

                // If config.ini does not exist, this Open throws and the catch ends the method:
                // config_save.ini is already written, but config.ini is left unchanged.
                FileStream fs_old = new FileStream(device.DataStoreDirectory + @"\config.ini", FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] old_data = new byte[fs_old.Length];
                fs_old.Read(old_data, 0, (int)fs_old.Length);
                SOLRITOR.Devices.EYE02.Configuration.cConfig_v2 cfg = new SOLRITOR.Devices.EYE02.Configuration.cConfig_v2(old_data);
                fs_old.Close();

                // Changes are applied in order, first part before second, onto the copy read from
                // disk, and then written back over config.ini.
                cfg.SaveChanges(cfg1);
                cfg.SaveChanges(cfg2);

                FileStream fs_save = new FileStream(device.DataStoreDirectory + @"\config.ini", FileMode.Create, FileAccess.Write, FileShare.Read);
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(cfg.ToString().ToCharArray());
                fs_save.Write(bytes, 0, bytes.Length);
                fs_save.Close();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Each time the device becomes authorized and connected, the communication library is
        /// fetched again and passed to an open settings screen. Any other state stops configuration
        /// and removes the loaded and saved handlers.
        /// </summary>
        void device_DeviceLineStateChanged(Object _sender, Interfaces.DeviceManager.cDeviceEventArgs _e)
        {
            if (device.LineState == Interfaces.DeviceManager.eLineState.ONLINE)
            {
                configurationDEV = device.CommunicationLibrary as iConfigurationDEV;
                if (cfgUserControl is CybeRa.UIBlocks.Configuration.EYE02.Forms.UCDeviceSettings)
                    (cfgUserControl as CybeRa.UIBlocks.Configuration.EYE02.Forms.UCDeviceSettings).SetConfigurationInterface(configurationDEV);
                // Both the loaded and the saved handlers are attached here.
                configurationDEV.ConfigurationLoaded += configurationDEV_ConfigurationLoaded;
                configurationDEV.ConfigurationSaved += configurationSavedHandler;
                configurationDEV.Start();
            }
            else
            {
                configurationDEV.Stop();
                configurationDEV.ConfigurationLoaded -= configurationDEV_ConfigurationLoaded;
                configurationDEV.ConfigurationSaved -= configurationSavedHandler;
            }
        }

        /// <summary>
        /// Subscribed in Start but has no body, so authorization has no effect here.
        /// </summary>
        void device_AuthorizationSucceeded(Interfaces.DeviceManager.iDevice _device, String _password)
        {
        }

        /// <summary>
        /// Closes whichever screens were created; their fields keep the references.
        /// </summary>
        public override void Stop()
        {
            if (cfgUserControl != null)
                cfgUserControl.Close();
            if (contactsUserControl != null)
                contactsUserControl.Close();
        }
        public override cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }
        /// <summary>
        /// Matches the item by its text key and asks the open screen. With no screen, or for any
        /// other item, deactivation is allowed.
        /// </summary>
        public override Boolean IsDeactivationEnabled(cMenuItem _mi)
        {
            if (_mi.TextShortCut == "JT_CFE_EYE02Configuration")
            {
                if (cfgUserControl != null && cfgUserControl is Forms.UCDeviceSettings)
                    return (cfgUserControl as Forms.UCDeviceSettings).IsDeactivationEnabled();
                return true;
            }
            else if (_mi.TextShortCut == "JT_CFE_CONTACTS")
            {
                if (contactsUserControl != null && contactsUserControl is Configuration.EYE02.UCContacts)
                    return (contactsUserControl as UCContacts).IsDeactivationEnabled();
                return true;
            }
            return true;
        }
        #endregion

        #region Events

        /// <summary>
        /// Returns null; this block builds its screens through the menu handlers instead.
        /// </summary>
        protected override cCybeRaUserControl createUserControl ()
        {
            return null;
        }

        /// <summary>
        /// The save-to-file request goes to the library only when the device is connected and
        /// online. The copy then takes whatever config.ini holds and overwrites config.bak; with no
        /// config.ini nothing is copied.
        /// </summary>
        private void backupLastConfiguration()
        {
            if (device.Connected && device.LineState == Interfaces.DeviceManager.eLineState.ONLINE)
            {
                configurationDEV.RunConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.RCT_SAVE_CONFIGURATION_TO_FILE, null));
            }
            FileInfo conf = new FileInfo(device.DataStoreDirectory + @"\config.ini");
            if (conf.Exists)
            {
                conf.CopyTo(device.DataStoreDirectory + @"\config.bak", true);
            }
        }
        /// <summary>
        /// Updates and resets both lead to the same backup.
        /// </summary>
        void device_BeforeUpdate(object sender, EventArgs e)
        {
            backupLastConfiguration();
        }

        void device_BeforeReset(object sender, EventArgs e)
        {
            backupLastConfiguration();
        }

        /// <summary>
        /// Stores the new screen in contactsUserControl so Stopping, Stop and IsDeactivationEnabled
        /// can reach it.
        /// </summary>
        private cCybeRaUserControl createContactsForm()
        {
            contactsUserControl = new UCContacts(configurationDEV, textManager, device, dataDirectory, logInterface);
            return contactsUserControl;
        }

        /// <summary>
        /// Passes the current configurationDEV. Later reconnects hand the new library to this
        /// screen through SetConfigurationInterface.
        /// </summary>
        private cCybeRaUserControl createConfigurationForm()
        {
            cfgUserControl = new CybeRa.UIBlocks.Configuration.EYE02.Forms.UCDeviceSettings(configurationDEV, textManager, videoInterface, device, logInterface, updateTool, cpInterface, eventStoreInterface, appFrame, appConfig);
            return cfgUserControl;
        }

        /// <summary>
        /// The factory, the field (by ref) and the target tab control from the click args go to
        /// showWindowThreadSafe.
        /// </summary>
        void showContactsForm(object _sender, cMenuItemClickEventArgs _e)
        {
            showWindowThreadSafe(createContactsForm, ref contactsUserControl, _e.ParentTabControl, _e.FormCreated);
        }
        void showConfigurationForm(object _sender, cMenuItemClickEventArgs _e)
        {
            showWindowThreadSafe(createConfigurationForm, ref cfgUserControl, _e.ParentTabControl, _e.FormCreated);
        }
        #endregion

    }
}
