// Stand-in for Outlook reached through the Redemption COM library (RDOSession, RDOFolder, RDOContactItem, MAPIUtils):
// one in-memory message store, shared by all sessions of the process, with a "Contacts" folder. Only the members
// SOLRITOR.AddressBooks (003) calls. Written from those callers.
using System;
using System.Collections.Generic;

namespace Redemption
{
    public enum rdoDefaultFolders { olFolderContacts = 10 }

    public class RDOSession
    {
        static int nextId;
        internal static string NewEntryID() { return (++nextId).ToString("X8"); }
        static readonly RDOStore store = new RDOStore();

        public bool LoggedOn { get; private set; }
        public RDOStores Stores { get { return new RDOStores(store); } }
        public void Logon(object profileName, object password, object showDialog, object newSession, object parentWindow, object noMailIntegration) { LoggedOn = true; }
        public void Logoff() { LoggedOn = false; }
        public RDOFolder GetDefaultFolder(rdoDefaultFolders folderType) { return store.contacts; }
    }

    public class RDOSessionClass : RDOSession { }

    public class RDOStores
    {
        readonly RDOStore store;
        internal RDOStores(RDOStore _store) { store = _store; }
        public RDOStore DefaultStore { get { return store; } }
    }

    public class RDOStore
    {
        internal readonly RDOFolder contacts = new RDOFolder("Contacts", "IPM.Contact");
        readonly RDOFolder root = new RDOFolder("Top of Personal Folders", "IPM.Note");
        internal RDOStore() { root.Folders.list.Add(contacts); }
        public RDOFolder IPMRootFolder { get { return root; } }
    }

    public class RDOFolder
    {
        internal RDOFolder(string name, string messageClass) { Name = name; DefaultMessageClass = messageClass; EntryID = RDOSession.NewEntryID(); Items = new RDOItems(); Folders = new RDOFolders(); }
        public string EntryID { get; private set; }
        public string Name { get; private set; }
        public string DefaultMessageClass { get; private set; }
        public RDOItems Items { get; private set; }
        public RDOFolders Folders { get; private set; }
    }

    /// <summary>Sub-folders, indexed from 1 as in Redemption.</summary>
    public class RDOFolders
    {
        internal readonly List<RDOFolder> list = new List<RDOFolder>();
        public int Count { get { return list.Count; } }
        public RDOFolder this[int index] { get { return list[index - 1]; } }
    }

    /// <summary>Folder items, indexed from 1 as in Redemption.</summary>
    public class RDOItems
    {
        readonly List<object> list = new List<object>();
        public int Count { get { return list.Count; } }
        public object this[int index] { get { return list[index - 1]; } }
        public object Add(object type) { RDOContactItem item = new RDOContactItem(); list.Add(item); return item; }
        public void Remove(int index, object unused) { list.RemoveAt(index - 1); }
    }

    public class RDOContactItem
    {
        readonly Dictionary<int, object> props = new Dictionary<int, object>();
        public RDOContactItem() { EntryID = RDOSession.NewEntryID(); }
        public string EntryID { get; private set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string CompanyName { get; set; }
        public string Body { get; set; }
        /// <summary>The item's named-property bag, read and written through MAPIUtils.</summary>
        public object MAPIOBJECT { get { return props; } }
        public void Save() { }
    }

    public class MAPIUtils
    {
        static readonly Dictionary<string, int> tags = new Dictionary<string, int>();
        public int GetIDsFromNames(object mapiObject, string guid, string id, bool create)
        {
            lock (tags)
            {
                int tag;
                if (!tags.TryGetValue(guid + id, out tag))
                    tags[guid + id] = tag = 0x8000 + tags.Count;
                return tag;
            }
        }
        public void HrSetOneProp(object mapiObject, int propTag, object value, bool save) { ((Dictionary<int, object>)mapiObject)[propTag] = value; }
        public object HrGetOneProp(object mapiObject, int propTag) { return ((Dictionary<int, object>)mapiObject)[propTag]; }
    }
}
