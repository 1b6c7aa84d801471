using System;
using Redemption;

namespace SOLRITOR.AddressBooks.MSOutlook
{
    /// <summary>
    /// ereases a contact in the database
    /// </summary>
    class cContactEreaser: cParticularContactAction
    {
        public cContactEreaser(RDOSession _session, string _entryId)
            : base(_session, _entryId)
        {
        }
        protected override Boolean action(RDOFolder _folder, RDOContactItem _contactItem, int _index)
        {
            // The item is removed by its 1-based index. Stopping right after the removal keeps the
            // shifted indices from being used.
            if (_contactItem.EntryID == this.entryId)
            {
                _folder.Items.Remove(_index, null);
                this.found = true;
                // found the contact and removed it, stop searching
                return false;
            }
            return true;
        }
    }
}
