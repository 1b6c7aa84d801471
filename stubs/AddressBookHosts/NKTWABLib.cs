// Stand-in for the Windows Address Book (Outlook Express / Windows Mail) reached through the NKTWAB COM library:
// one in-memory store, shared by the process, with a root folder and one sub-folder. Only the members
// SOLRITOR.AddressBooks calls. Written from those callers.
using System;
using System.Collections.Generic;

namespace NKTWABLib
{
    public interface NKTWAB
    {
        Folder RootFolder { get; }
    }

    public class NKTWABClass : NKTWAB
    {
        static int nextId;
        internal static string NewEntryID() { return (++nextId).ToString("X8"); }
        static readonly Folder root = newRoot();
        static Folder newRoot()
        {
            Folder r = new Folder("Address Book");
            r.Folders.list.Add(new Folder("Main Identity"));
            return r;
        }
        /// <summary>Deleted contacts stay in their folder (invalid) until the root is read again.</summary>
        public Folder RootFolder { get { root.purge(); return root; } }
    }

    public class Folder
    {
        internal Folder(string name) { Name = name; EntryID = NKTWABClass.NewEntryID(); Folders = new Folders(); Contacts = new Contacts(); }
        public string EntryID { get; private set; }
        public string Name { get; private set; }
        public Folders Folders { get; private set; }
        public Contacts Contacts { get; private set; }
        public int IsValid() { return 1; }
        internal void purge()
        {
            Contacts.list.RemoveAll(c => c.deleted);
            foreach (Folder f in Folders.list) f.purge();
        }
    }

    /// <summary>Sub-folders, indexed from 1.</summary>
    public class Folders
    {
        internal readonly List<Folder> list = new List<Folder>();
        public int Count { get { return list.Count; } }
        public object this[int index] { get { return list[index - 1]; } }
    }

    /// <summary>Contacts of a folder, indexed from 1.</summary>
    public class Contacts
    {
        internal readonly List<ContactClass> list = new List<ContactClass>();
        public int Count { get { return list.Count; } }
        public object this[int index] { get { return list[index - 1]; } }
        public object Add() { ContactClass c = new ContactClass(); list.Add(c); return c; }
    }

    public interface Contact
    {
        string EntryID { get; }
        string DisplayName { get; }
        string FirstName { get; set; }
        string LastName { get; set; }
        string CompanyName { get; set; }
        string Comment { get; set; }
        string BusinessTelephoneNumber { get; set; }
        string HomeTelephoneNumber { get; set; }
        string MobileTelephoneNumber { get; set; }
        string Email1Address { get; set; }
        string Email2Address { get; set; }
        string Email3Address { get; set; }
        int DefaultEmailAddressIndex { get; set; }
        void Save();
        void Delete();
        int IsValid();
    }

    public class ContactClass : Contact
    {
        bool saved;
        internal bool deleted;
        public ContactClass() { EntryID = NKTWABClass.NewEntryID(); }
        public string EntryID { get; private set; }
        public string DisplayName { get { return ((FirstName ?? "") + " " + (LastName ?? "")).Trim(); } }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string Comment { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
        public int DefaultEmailAddressIndex { get; set; }
        public void Save() { saved = true; }
        public void Delete() { deleted = true; }
        /// <summary>1 once saved and not deleted.</summary>
        public int IsValid() { return saved && !deleted ? 1 : 0; }
    }
}
