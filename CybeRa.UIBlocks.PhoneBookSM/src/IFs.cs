/*
 * Groups the device, data, configuration, call and text service interfaces and the SIM, FDN,
 * address book and sync form interfaces into one struct. Copying it copies the references, not the
 * objects behind them.
 */
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;

namespace CybeRa.UIBlocks.PhoneBookSM
{
    public struct IFs
    {
        public Interfaces.DeviceManager.iDeviceManagerInterface _deviceManager;
        public iAddressBookInterface _dbAddressBook;
        public iConfigurationAPP _configManager;
        public iCallManager _callManager;
        public Interfaces.DeviceManager.iDevice _device;
        public CybeRa.UIBlocks.TextManager.iTextManager _textManager;

        public iSIMFormInterface _simForm;
        public iFDNFormInterface _fdnForm;
        public iAddressBookFormInterface _abForm;
        public iAddressBookSyncFormInterface _absForm;
    }
}
