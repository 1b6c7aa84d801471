using System;
using Redemption;

namespace SOLRITOR.AddressBooks.MSOutlook
{
    class cBulkContactsChanger: cContactsActionBase
    {
        protected Communication.OBEX.cVCardArray vCardArray;
        /// <summary>
        /// changed items count
        /// </summary>
        private int chagedItemsCount;
        public int ChangedItemsCount
        {
            get { return this.chagedItemsCount; }
        }
        public cBulkContactsChanger(RDOSession _session, dPhoneBookProgressEventHandler _progressEventHandler, Communication.OBEX.cVCardArray _vCardArray):base(_session, _progressEventHandler )
        {
            this.vCardArray = _vCardArray;
        }

        /// <summary>
        /// Cards with an empty LUID are skipped here. They are created later in process.
        /// </summary>
        protected override bool action(RDOFolder _folder, RDOContactItem _contactItem, int _index)
        {
            for (int i = 0; i < this.vCardArray.Count; i++)
            {
                // can't be the same if they don't have the same luid!
                if (this.vCardArray[i].LUID == null || this.vCardArray[i].LUID.Length == 0)
                    continue;

                // if the luid corresponds
                if (_contactItem.EntryID == this.vCardArray[i].LUID)
                {
                    // try to change it and keep track of how many changed items we have
                    if (cContactHelpers.ChangeAddressBookItem(this.vCardArray[i], _contactItem))
                        this.chagedItemsCount++;

                    // change this specific item...
                    return true;        // could be false to avoid unnecessary loops
                }
            }

            return true;
        }

        protected override void process(cPhoneBookFolder _folder)
        {
            // Existing items are updated first, and only afterwards are new ones added. Added
            // items therefore are not rescanned.
            base.process (_folder);

            // create all the items that were not present in the this folder at the time of process
            foreach (Communication.OBEX.cVCard item in this.vCardArray)
            {
                // check for empty luid
                if (item.LUID == null || item.LUID.Trim().Length == 0)
                {
                    string luid;
                    if (cContactHelpers.AddAddressBookItem(_folder, item, out luid))
                    {
                        this.chagedItemsCount++;
                        this.phoneBookProgress(new cPhoneBookProgressEventArgs(this.chagedItemsCount));
                        // Writes the new id back into the caller's array, so a second call updates
                        // the item instead of adding it again.
                        item.LUID = luid;
                    }
                }
            }
        }
    }
}
