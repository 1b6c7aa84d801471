using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.AddressBook;

namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// Represents the structure with the interfaces which are used from SIM card management.
    /// </summary>
    public struct IFs
    {
        /// <summary>
        /// Represents the phone address book interface.
        /// </summary>
        public iPhoneBookAdvanced _addressBook;

        /// <summary>
        /// Represents the device manager interface.
        /// </summary>
       public iDeviceManagerInterface _deviceManager;

        /// <summary>
        /// Represents the generic address book interface.
        /// </summary>
       public Interfaces.iAddressBookInterface _dbAddressBook;

        /// <summary>
        /// Represents the generic address book engine interface.
        /// </summary>
       public Interfaces.iAddressBookEngineInterface _abEngine;

        /// <summary>
        /// Represents the configuration manager interface.
        /// </summary>
       public Interfaces.Configuration.iConfigurationAPP _configManager;

        /// <summary>
        /// Represents the log interface.
        /// </summary>
       public Interfaces.Log.iLogInterface _loger;

        /// <summary>
        /// Represents the device which is used from the non-visual block.
        /// </summary>
       public iDevice _device;

        /// <summary>
        /// Represents the SIM UI Block.
        /// </summary>
        public CybeRa.UIBlocks.iSIMFormInterface _simForm;

        /// <summary>
        /// Represents the FDN UI Block.
        /// </summary>
        public CybeRa.UIBlocks.iFDNFormInterface _fdnForm;

        /// <summary>
        /// Represents the address book UI Block.
        /// </summary>
        public CybeRa.UIBlocks.iAddressBookFormInterface _abForm;

        /// <summary>
        /// Represents the address book sync UI Block.
        /// </summary>
        public CybeRa.UIBlocks.iAddressBookSyncFormInterface _absForm;    
        }
}
