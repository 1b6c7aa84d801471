/*
 * Carries the device, modem configuration, address book, RF, PGX/PGY and memory interfaces that
 * SetExternBlocks copies into the phone configuration control.
 */
namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public struct IFs
    {
        public CybeRa.UIBlocks.Interfaces.DeviceManager.iDevice device;
        public CybeRa.UIBlocks.Interfaces.ModemConfiguration.iModemConfigurationInterface modemCfg;
        public CybeRa.UIBlocks.Interfaces.iAddressBookInterface addressBook;
        public SOLRITOR.Communication.Interfaces.iRFControl rfControl;
        public SOLRITOR.Communication.Interfaces.iPGXYControl pgxyControl;
        public SOLRITOR.Communication.Interfaces.iMemoryManagement memoryManager;
    }
}
