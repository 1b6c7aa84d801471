/*
 * Groups references to the external interfaces the address book works with into one value, which
 * IFAddressBook.SetExternBlocks takes as a single argument. Each field holds one service, such as
 * the phone book, device manager, call manager, SMS editor, configuration, logger or related
 * forms.
 */
using SOLRITOR.Communication.Interfaces;

using System.Windows.Forms;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.AddressBook;

using TransEng;
using SOLRITOR.AddressBooks;
using Microsoft.VisualBasic;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// As a struct it is copied on assignment, but the copies still share the same service objects.
    /// Any field left unset stays null.
    /// </summary>
    public struct IFs
    {
        public iPhoneBookAdvanced _addressBook;
        public iPhoneBookChanged _addressBookChanged;
        public iDeviceManagerInterface _deviceManager;
        public iCallManager _callManager;
        public iSmsEditor _smsEditor;
        public iDevice _device;
        public iConfigurationAPP _configManager;
        public iLogInterface _loger;
        public iSIMFormInterface _simForm;
        public iFDNFormInterface _fdnForm;
        public iAddressBookFormInterface _abForm;
        public iAddressBookSyncFormInterface _absForm;
        public iPairedHandsfreeDevices _pairedHFDevices;
        public iCallManagementMultiLine _callManagementMultiline;
    }
}
