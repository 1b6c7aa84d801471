using CybeRa.UIBlocks.AddressBook;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.AddressBookSync
{
    /// <summary>
    /// Contact data of a card as the e-mail client's address book holds it, its names read in the
    /// given order.
    /// </summary>
    public class ContactDataOutlook : ContactData
    {
        public ContactDataOutlook(cVCard vCard, eFormatedNameOrder aOrder)
            : base(vCard, aOrder)
        {
        }
    }
}
