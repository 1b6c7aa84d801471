using System;
using Redemption;

namespace SOLRITOR.AddressBooks.MSOutlook
{
    /// <summary>
    /// an action on a particular contact item
    /// </summary>
    abstract class cParticularContactAction: cContactsActionBase
    {
        /// <summary>
        /// entryId of the contact to ereasse
        /// </summary>
        protected string entryId;
        /// <summary>
        /// did we find the entryId ?
        /// </summary>
        protected Boolean found;
        public Boolean Found
        {
            get { return found; }
        }
        /// <summary>
        /// constructor with the session and the item to delete
        /// </summary>
        /// <param name="_session"></param>
        /// <param name="_entryId"></param>
        public cParticularContactAction(RDOSession _session, string _entryId)
            : base(_session, null)
        {
            this.entryId = _entryId;
        }
    }
}
