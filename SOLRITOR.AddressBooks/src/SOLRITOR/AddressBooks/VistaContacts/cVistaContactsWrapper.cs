/*
 * Implements iPhoneBookInterface over the Windows Contacts store, where folders are directories on
 * disk and a ContactManager is bound to one of them. Initialize asks a default ContactManager for
 * its root directory and rebinds to that path. SetActiveFolder later swaps in a manager for
 * another directory found under that root, and the active folder is whatever RootDirectory the
 * current manager reports. Contacts are converted between vCards and Contact objects through
 * ContactData. The owner's own contact (MeContact) is left out of GetPhoneBook and skipped by both
 * delete methods.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using CybeRa.UIBlocks.AddressBook;

#endregion

namespace SOLRITOR.AddressBooks.VistaContacts
{
    /// <summary>
    /// Thrown by checkInitialization.
    /// </summary>
    internal class ContactsWrapperException : Exception
    {
        public ContactsWrapperException(string text) : base(text) { }
    }
    
    public class cVistaContactsWrapper : IDisposable, iPhoneBookInterface
    {
        /// <summary>
        /// Replaced, not reset, when the active folder changes; GetActiveFolderId reads its
        /// RootDirectory.
        /// </summary>
        Microsoft.Communications.Contacts.ContactManager _contactManager;
        /// <summary>
        /// Root directory captured at Initialize; GetContactFolders and findDir always build the
        /// tree from it, whichever folder is active.
        /// </summary>
        string _rootpath;
        bool _initialized;
        /// <summary>
        /// Id of the last contact ChangePhoneBookItem committed; AddPhoneBookItem doesn't set it.
        /// </summary>
        string _lastChangedLUID;
        public string LastChangedLUID
        {
            get { return _lastChangedLUID; }
        }
        


        public cVistaContactsWrapper()
		{
            _initialized = false;
		}
        #region Private Methods
        private void checkInitialization()
        {
            if (!Initialized)
            {
                throw new ContactsWrapperException("VistaContacts is not initialized.");
            }
        }


        void fillChildFolders(cPhoneBookFolder rootfolder)
        {
            // Folder ids are full directory paths and Tag holds the same path; Path.GetFileName
            // gives the display name, so a path ending in \Work is shown as Work.
            string[] directories = Directory.GetDirectories(rootfolder.Id);
            foreach (string id in directories)
            {
                string text = Path.GetFileName(id);
                cPhoneBookFolder subfolder = new cPhoneBookFolder(id, id, text, rootfolder);
                // Recurses before attaching, so every subdirectory at any depth becomes a folder.
                fillChildFolders(subfolder);
                rootfolder.AddChild(subfolder);
            }
        }

        

        bool findDir(string _folderId)
        {
            bool res = true;
            // Rebuilds the whole folder tree from disk on each call, then searches it.
            cPhoneBookFolderList rootFolders = GetContactFolders();
            res = _findDir(rootFolders,_folderId);
            return res;
        }
        private bool _findDir(cPhoneBookFolderList folders,string _folderId)
        {
            bool result= false;
            foreach (cPhoneBookFolder folder in folders)
            {
                // Ids are compared as exact, case-sensitive strings, so a path differing only in
                // letter case or a trailing separator is not found.
                if (folder.Id == _folderId)
                {
                    result = true;
                    break;
                }
                // Searches each folder's subtree before moving on to its next sibling.
                if (_findDir(folder.Children,_folderId))
                {
                    result = true;
                    break;
                }
            }

            return result;
            
        }
        #endregion
		#region iPhoneBookInterface Members
        public eInitializeResult Initialize()
        {
            eInitializeResult result = eInitializeResult.UnspecifiedError;
            _contactManager = new Microsoft.Communications.Contacts.ContactManager();
            if (_contactManager != null)
            {
                // The default manager only supplies the root directory; a second manager is opened
                // on that path with false as its second argument.
                _rootpath = _contactManager.RootDirectory;
                _contactManager = null;
                _contactManager = new Microsoft.Communications.Contacts.ContactManager(_rootpath,false);
            }
            // A constructor never yields null, so this branch reports Success unless construction
            // throws, and such an exception reaches the caller.
            if (_contactManager != null)
            {
                _initialized = true;
                result = eInitializeResult.Success;
            }
            else
            {
                result = eInitializeResult.UnspecifiedError;
            }

            return result;
        }

        

        

		public void Uninitialize()
		{
            // Only the manager is dropped; _rootpath is kept.
            _contactManager = null;
            _initialized = false;
		}

        public int GetPhoneBookItemCount()
        {
            int itemcount = 0;
            // Counts every contact, MeContact included, which GetPhoneBook skips.
            Microsoft.Communications.Contacts.ContactCollection contactCollection = _contactManager.GetContactCollection();
            foreach (Microsoft.Communications.Contacts.Contact contact in contactCollection)
            {
                itemcount++;
            }
            return itemcount;
        }

        public SOLRITOR.Communication.OBEX.cVCardArray GetPhoneBook()
        {
            SOLRITOR.Communication.OBEX.cVCardArray res = new SOLRITOR.Communication.OBEX.cVCardArray();
            Microsoft.Communications.Contacts.ContactCollection contactCollection = _contactManager.GetContactCollection();
            foreach (Microsoft.Communications.Contacts.Contact contact in contactCollection)
            {
                // Checks for null first because the store may have no MeContact.
                if (_contactManager.MeContact != null && contact.Id == _contactManager.MeContact.Id)
                {
                    continue;
                }
                SOLRITOR.Communication.OBEX.cVCard item = new SOLRITOR.Communication.OBEX.cVCard();
                CybeRa.UIBlocks.AddressBook.ContactData cdata = new ContactData(contact);
                cdata.FillOBEXvCard(ref item);
                res.Add(item);
            }
            return res;
        }

        public bool DeletePhoneBook()
        {
            bool ok = true;
            Microsoft.Communications.Contacts.ContactCollection contactCollection = _contactManager.GetContactCollection();
            foreach (Microsoft.Communications.Contacts.Contact contact in contactCollection)
            {
                // Removes every contact except MeContact; ok stays true whatever Remove reports.
                if (_contactManager.MeContact == null || contact.Id != _contactManager.MeContact.Id)
                {
                    _contactManager.Remove(contact.Id);
                }
            }
            
            return ok;
        }

		public bool DeletePhoneBookItem(string _luid)
		{
            bool ok = false;
            // With a MeContact, asking to delete it returns false and removes nothing; otherwise
            // ok is Remove's own result.
            if (_contactManager.MeContact != null)
            {
                if (_luid != _contactManager.MeContact.Id)   // on vire pas mon contact
                {
                    ok = _contactManager.Remove(_luid);
                }
            }
            else
            {
                ok = _contactManager.Remove(_luid);
            }        
            
            return ok;
		}

        
		public bool ChangePhoneBookItem(SOLRITOR.Communication.OBEX.cVCard _item)
		{
            bool ok = false;
            try
            {
                // The ContactData is built from the vCard before the lookup, and the contact is
                // looked up by the vCard's LUID.
                ContactData current = new ContactData(_item);
                Microsoft.Communications.Contacts.Contact c;
                bool _found = _contactManager.TryGetContact(_item.LUID, out c);
                // An unknown LUID leaves ok false; nothing is written and no contact is created.
                if (_found)
                {
                    // Called with false here and with true for a new contact in AddPhoneBookItem.
                    current.FillMSContact(ref c, false);
                    c.CommitChanges();
                    // Set only after CommitChanges has returned.
                    _lastChangedLUID = c.Id;
                    ok = true;
                }
            }
            catch (Exception e)
            {
                // Any failure, in ContactData, the fill or the commit, is traced and reported as
                // false instead of thrown.
                System.Diagnostics.Trace.WriteLine(string.Format("ChangePhoneBookItem throws exception : {0}", e.Message));
            }
            return ok;
         }
        
		public bool AddPhoneBookItem(SOLRITOR.Communication.OBEX.cVCard _item, out string _luid)
		{
            // _luid stays empty unless the new contact is committed.
            _luid = string.Empty;
            bool ok = false;
            try
            {
                ContactData current = new ContactData(_item);
                Microsoft.Communications.Contacts.Contact newContact = _contactManager.CreateContact();
                current.FillMSContact(ref newContact, true);
                newContact.CommitChanges();
                // Read after the commit; callers pass this id back as the LUID for
                // ChangePhoneBookItem and DeletePhoneBookItem.
                _luid = newContact.Id;
                ok = true;
            }
            catch (Exception e)
            {

                System.Diagnostics.Trace.WriteLine(string.Format("AddPhoneBookItem throws exception : {0}", e.Message));
            }
            return ok;
		}

		public string GetErrorDetails()
		{
            string text = "No Error Details";
            return text;
		}

		public SOLRITOR.AddressBooks.cPhoneBookFolderList GetContactFolders()
		{
            cPhoneBookFolderList list = new cPhoneBookFolderList();

            // The root folder's id and tag are both the full path; its name is the last path
            // segment.
            string text = Path.GetFileName(_rootpath);
            cPhoneBookFolder rootfolder = new cPhoneBookFolder(_rootpath, _rootpath, text, null);

            fillChildFolders(rootfolder);

            // The list holds a single entry, the root, with all subfolders under its Children.
            list.Add(rootfolder);
            return list;
		}

		public bool SetActiveFolder(string _folderId)
		{
            bool ok = true;


            try
            {
                // subdirfound ends up true when the manager should be left alone: for an id that
                // Support.AssertNull turns into an empty string, and for an id not found in the
                // tree.
                bool subdirfound = false;
                if (Support.AssertNull(_folderId) == string.Empty)
                {
                    subdirfound = true;
                }
                else
                {
                    subdirfound = !findDir(_folderId);
                }
                // Only an id found in the tree under _rootpath rebinds the manager; an unknown id
                // leaves the current folder active and still returns true.
                if (!subdirfound)
                {
                    _contactManager = null;
                    _contactManager = new Microsoft.Communications.Contacts.ContactManager(_folderId, false);
                }
            }
            catch (Exception e)
            {
                // false only when something throws, for example while reading directories or
                // opening the new manager.
                ok = false;
                Trace.WriteLine(string.Format("SetActiveFolder throws exception : {0}", e.Message));
            }
            return ok;
        }

		public string GetActiveFolderId()
		{
                // After Initialize this is _rootpath, and after a successful SetActiveFolder the
                // directory it was given.
                return _contactManager.RootDirectory;
		}

		public string GetActiveFolderName()
		{
            // Last segment of the active directory path.
            string text = Path.GetFileName(GetActiveFolderId());
            return text;
		}

		

		public bool Initialized
		{
			get { return _initialized; }
		}

		#endregion
        #region iPhoneBookInterface Members

        public event SOLRITOR.AddressBooks.dPhoneBookProgressEventHandler OnPhoneBookProgress;

        #endregion
        #region IDisposable Members

        public void Dispose()
        {
            this.Uninitialize();
        }

        #endregion
    }
}
