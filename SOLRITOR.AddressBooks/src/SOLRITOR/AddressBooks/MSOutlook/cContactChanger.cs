/*
 * Rewrites the one contact whose EntryID equals the vCard's LUID with that vCard's fields, and
 * records the outcome in Found.
 */
using Redemption;

namespace SOLRITOR.AddressBooks.MSOutlook
{
    class cContactChanger: cParticularContactAction
    {
        protected Communication.OBEX.cVCard vCard;
        public cContactChanger(RDOSession _session, Communication.OBEX.cVCard _vcard):base(_session, _vcard.LUID )
        {
            this.vCard = _vcard;
        }

        protected override bool action(RDOFolder _folder, RDOContactItem _contactItem, int _index)
        {
            if (_contactItem.EntryID == this.entryId)
            {
                this.found = cContactHelpers.ChangeAddressBookItem(this.vCard, _contactItem);

                // Returning false makes the base loop stop, so no later item is checked.
                return false;
            }

            return true;
        }
    }
}
