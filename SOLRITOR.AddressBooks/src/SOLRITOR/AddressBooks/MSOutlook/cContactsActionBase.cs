using Redemption;

namespace SOLRITOR.AddressBooks.MSOutlook
{
    /// <summary>
    /// base class for all the cContactsAction classes : it allows easy navigation in items of the
    /// address list. This class iterates all the contacts, we have to define a class called "action"
    /// for each contact in the folder.
    ///  to add a specific behaviour on all contact items, use this class as base class!
    /// allows for example to empty a folder, get all the contacts, etc ......
    /// 
    /// </summary>
    abstract class cContactsActionBase
    {
        /// <summary>
        /// internal session var : Outlook session 
        /// </summary>
        protected RDOSession session;
        /// <summary>
        /// progress event handler
        /// </summary>
        private dPhoneBookProgressEventHandler phoneBookProgressEventHandler;
        /// <summary>
        /// abstract method : should be implemented with a certain behaviour on each contact item.
        /// </summary>
        /// <param name="_folder"></param>
        /// <param name="_contactItem"></param>
        /// <param name="_index"></param>
        /// <returns></returns>
        protected abstract bool action(RDOFolder _folder, RDOContactItem _contactItem, int _index);

        /// <summary>
        /// constructor with the session in parameter.
        /// </summary>
        /// <param name="_session"></param>
        public cContactsActionBase(RDOSession _session, dPhoneBookProgressEventHandler _progressEventHandler)
        {
            this.session = _session;
            this.phoneBookProgressEventHandler = _progressEventHandler;
        }

        /// <summary>
        /// perfors the action on a folder
        /// </summary>
        /// <param name="_folder"></param>
        public void Process(cPhoneBookFolder _folder)
        {
            this.process(_folder);
        }

        protected void phoneBookProgress(cPhoneBookProgressEventArgs _eventArgs)
        {
            if (this.phoneBookProgressEventHandler != null)
                this.phoneBookProgressEventHandler(this, _eventArgs);

        }

        /// <summary>
        /// Redemption item collections are 1-based. Count is re-read on each pass, so removing
        /// items shortens the loop.
        /// </summary>
        protected virtual void process(cPhoneBookFolder _folder)
        {
            RDOFolder folder = _folder.Tag as RDOFolder;
            for (int i = 1; i <= folder.Items.Count; i++)
            {
                if (folder.Items[i] is RDOContactItem)
                {
                    RDOContactItem contactItem = folder.Items[i] as RDOContactItem;
                    if (contactItem != null)
                    {
                        // Returning false from action stops the scan. Single-item actions use this
                        // once they have matched.
                        if (!this.action(folder, contactItem, i))
                            break;

                    }
                }
            }
        }
    }
}
