/*
 * Implements iPhoneBookInterface over the Windows address book exposed by NKTWABLib, keeping one
 * active folder that every contact operation works on. Initialize creates the NKTWAB object, picks
 * the first valid subfolder of the root (or else the root) as the active folder and remembers its
 * EntryID. Until then, every public member except the constructor, Initialize, Dispose,
 * Uninitialize and Initialized throws NKTWABWrapperException. Each read or write first calls
 * refreshData, which looks the stored EntryID up again in the folder tree. It then hands the
 * folder to a contact action class whose Process walks its contacts.
 */
using System;
using NKTWABLib;
using SOLRITOR.AddressBooks;
using SOLRITOR.Communication.OBEX;


namespace SOLRITOR.AddressBooks.OutlookExpress
{
    /// <summary>
    /// Thrown by checkInitialization when a member is used before Initialize or after Uninitialize.
    /// </summary>
    public class NKTWABWrapperException : Exception
    {
        public NKTWABWrapperException(string _text) : base(_text) { }
    }

    public class cNKTWABWrapper : iPhoneBookInterface,IDisposable
    {
        private string lastError = "";
        /// <summary>
        /// EntryID of the chosen folder; this, not activeFolder, is what carries the choice between
        /// calls, since refreshData rebuilds activeFolder from it.
        /// </summary>
        private string activeFolderId;
        NKTWABLib.NKTWAB NKT;
        bool initialized;
        /// <summary>
        /// Its Tag holds the NKTWABLib.Folder the contact actions read.
        /// </summary>
        cPhoneBookFolder activeFolder;

        /// <summary>
        /// Forwarded to the filler, the all-contacts eraser and the bulk changer; the single-item
        /// delete and change pass no handler.
        /// </summary>
        public event dPhoneBookProgressEventHandler OnPhoneBookProgress;

		public cNKTWABWrapper()
		{
			
		}

        #region iPhoneBookInterface Members

        public eInitializeResult Initialize()
        {
            NKT = new NKTWABClass();

            // After an Uninitialize/Initialize cycle the earlier activeFolder survives and its Id
            // is copied back, so the selection is kept; only the first call looks up a default
            // folder.
            if (this.activeFolder == null)
                activeFolder = getRootFolder();

            this.activeFolderId = activeFolder.Id;

            initialized = true;

            return eInitializeResult.Success;
        }


        public void Dispose()
        {
            this.Uninitialize();
        }

        public void Uninitialize()
        {
            initialized = false;
            // Dropping the reference is the only cleanup; activeFolder and activeFolderId are kept
            // for a later Initialize.
            NKT = null;
        }

        public string GetErrorDetails()
        {
            checkInitialization();

            return lastError;
        }


        public int GetPhoneBookItemCount()
        {
            checkInitialization();
            // Rebuilds activeFolder from its id, so the count comes from the folder as it is now,
            // or from the root if that id no longer resolves.
            refreshData();
            

            return (this.activeFolder.Tag as NKTWABLib.Folder).Contacts.Count;
        }

        public cVCardArray GetPhoneBook()
        {
            checkInitialization();
            refreshData();
            
            cVCardArray item = new cVCardArray();

            cContactsVCardsFiller fill = new cContactsVCardsFiller(NKT, OnPhoneBookProgress, item);
            // Process fills item in place, so the returned array holds what the filler added while
            // walking the folder.
            fill.Process(this.activeFolder);
            
            return item;
        }


        public bool DeletePhoneBook()
        {
            checkInitialization();
            refreshData();
            
            cAllContactsEreaser ereaser = new cAllContactsEreaser(NKT, this.OnPhoneBookProgress);
            ereaser.Process(this.activeFolder);

            return true;
        }

        public bool DeletePhoneBookItem(string _luid)
        {
            checkInitialization();
            refreshData();
            
            cContactEreaser ereaser = new cContactEreaser(NKT, _luid);
            ereaser.Process(this.activeFolder);
            
            // True is returned whether or not a contact matched _luid.
            return true;
        }


        public bool ChangePhoneBookItem(cVCard _item)
        {
            checkInitialization();
            refreshData();

            cContactChanger changer = new cContactChanger(NKT, _item);
            changer.Process(this.activeFolder);

            return true;
        }

        public int ChangeOrAddPhoneBookItems(cVCardArray _items)
        {
            checkInitialization();
            refreshData();

            cBulkContactsChanger changer = new cBulkContactsChanger(NKT, OnPhoneBookProgress, _items);
            changer.Process(this.activeFolder);

            // The changer's own tally, accumulated during Process.
            return changer.ChangedItemsCount;
        }


        public bool AddPhoneBookItem(cVCard _item, out string _luid)
        {
            checkInitialization();
            refreshData();

            return cContactHelpers.AddPhoneBookItem(this.activeFolder,_item, out  _luid);
        }

        public cPhoneBookFolderList GetContactFolders()
        {
            checkInitialization();

            // Starts at the true root, not at the folder getRootFolder picks; the returned list
            // holds the root's valid subfolders, each filled recursively, without the root itself.
            cPhoneBookFolder rootFolder = new cPhoneBookFolder(NKT.RootFolder.EntryID, NKT.RootFolder, NKT.RootFolder.Name, null);

            fillChildFolders(rootFolder);

            return rootFolder.Children;
        }

        private void refreshData()
        {
            // If the id no longer resolves, the root becomes active but activeFolderId stays
            // unchanged, so the next refresh tries the same id again.
            setActiveFolder(this.activeFolderId);
        }
        /// <summary>
        /// set the active folder, with the passed entryId
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        private bool setActiveFolder(string _id)
        {
            bool ok = true;
            // A null or empty id selects the address book root itself, not the first valid
            // subfolder that getRootFolder would choose.
            if (_id == null || _id.Length == 0)
            {
                this.activeFolder = new cPhoneBookFolder(this.NKT.RootFolder.EntryID, NKT.RootFolder, NKT.RootFolder.Name,null);
            }
            else
            {
                // findFolder checks the root's own EntryID first, then descends depth-first only
                // into subfolders whose IsValid() returns 1.
                cPhoneBookFolder folder = this.findFolder(_id,NKT.RootFolder);
                if (folder == null)
                {
                    this.activeFolder = new cPhoneBookFolder(this.NKT.RootFolder.EntryID, NKT.RootFolder, NKT.RootFolder.Name, null);
                    // false tells SetActiveFolder the id was not found, even though the root is
                    // now active.
                    ok = false;
                }
                else
                    this.activeFolder = folder;
            }
            return ok;
        }
		public bool SetActiveFolder(string _id)
		{
            bool ok = false;
            checkInitialization();
            // The id is stored before the lookup, so even an unknown id is kept and retried by
            // every refreshData.
            this.activeFolderId = _id;
            ok = this.setActiveFolder(_id);
            
            return ok;
		}

		public string GetActiveFolderId()
		{
            checkInitialization();

            if (this.activeFolder == null)
                this.activeFolder = getRootFolder();

            // I want it to be up to date
            return this.activeFolderId = this.activeFolder.Id;
		}

		public string GetActiveFolderName()
		{
            checkInitialization();

            if (this.activeFolder == null)
                this.activeFolder = getRootFolder();
            
            // I want it to be up to date
            return this.activeFolder.Text;
		}

		public bool Initialized
		{
			get { return initialized; }
		}

		#endregion


        /// <summary>
        /// gets the root folder of the OutlookExpress / WindowsMail database
        /// </summary>
        /// <returns></returns>
        private cPhoneBookFolder getRootFolder()
        {
            // root folder is typically the one with that index. 
            // but it might happen that the root folder has no contact!
            NKTWABLib.Folder most = null;
            // The loop starts at 1 and runs through Count, so every subfolder is
            // considered.
            for (int i = 1; i <= NKT.RootFolder.Folders.Count; i++)
            {
                // Subfolders are indexed from 1 to Count; entries that are not NKTWABLib.Folder
                // are skipped.
                NKTWABLib.Folder folder = NKT.RootFolder.Folders[i] as NKTWABLib.Folder;

                if (folder == null)
                    continue;

                // The first subfolder whose IsValid() returns 1 wins: with subfolders [invalid, A
                // valid, B valid] the result is A.
                if (folder.IsValid() == 1)
                {
                    most = folder;
                    break;
                }
            }


            // With no valid subfolder, the root itself is used.
            if (most == null)
                most = NKT.RootFolder;

            return new cPhoneBookFolder(most.EntryID, most, most.Name,null);
        }

        #region private methods

        private void checkInitialization()
        {
            if (!initialized)
            {
                throw new NKTWABWrapperException("NKTWAB is not initialized.");
            }
        }

        void fillChildFolders(cPhoneBookFolder _folder)
        {
            Folder folder = _folder.Tag as Folder;
            // Each child's subtree is built before AddChild attaches it; AddChild sets parent
            // again to the same folder passed to the constructor.
            for (int i = 1; i <= folder.Folders.Count; i++)
            {
                NKTWABLib.Folder children = folder.Folders[i] as NKTWABLib.Folder;

                if (children == null)
                    continue;

                // A folder whose IsValid() isn't 1 is left out together with its whole subtree.
                if (children.IsValid() == 1)
                {
                    cPhoneBookFolder child = new cPhoneBookFolder(children.EntryID, children, children.Name, _folder);
                    fillChildFolders(child);


                    _folder.AddChild(child);
                }
            }
        }

        /// <summary>
        /// wrapper for findFolder returns an actual folder so that it's possible to create a PhoneBook
        /// </summary>
        /// <param name="_folderId"></param>
        /// <param name="_folder"></param>
        /// <returns></returns>
        private cPhoneBookFolder findFolder(string _folderId, NKTWABLib.Folder _folder)
        {
            // if this is an actual folder, return a new cPhoneBookFolder object
            if (_folder.EntryID == _folderId)
            {
                // The new wrapper has a null parent, so Parent can't be used to climb from a
                // folder found here.
                return new cPhoneBookFolder(_folder.EntryID, _folder, _folder.Name,null);
            }

            for (int i = 1; i <= _folder.Folders.Count; i++)
            {
                // the actual folder to iterate
                NKTWABLib.Folder child = _folder.Folders[i] as NKTWABLib.Folder;
                if (child == null)
                    continue;
                // Folders that aren't valid are not searched, so an id lying beneath one is
                // reported as not found.
                if (child.IsValid() == 1)
                {
                    // does not use subfolders, so we need to dig deeper if not found in this folder
                    cPhoneBookFolder child_result = findFolder(_folderId, child);

                    if (child_result != null)
                        return child_result;
                }
            }

            // null when neither this folder nor any valid descendant has the id.
            return null;
        }
        #endregion
    }
}
