using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// Base of the synchronisation engines: the two address books being compared, as vCards
    /// (the PC side and the external side).
    /// </summary>
    public class SynchronizationEngine
    {
        protected cVCardArray PCData;
        protected cVCardArray PhoneData;
    }
}
