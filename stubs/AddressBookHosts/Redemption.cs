// Stand-in for Outlook reached through the Redemption COM library (RDOSession, RDOFolder, RDOContactItem, MAPIUtils):
// one in-memory message store, shared by all sessions of the process, with a "Contacts" folder. Only the members
// SOLRITOR.AddressBooks calls. Written from those callers. With OUTLOOK_STANDIN_CONTACTS naming a file, the
// Contacts folder is read from it at each logon and written to it at each change (one contact a line, tab-separated:
// EntryID, first name, last name, mobile, home, business, company, note; a line with no EntryID gets one), so that
// a user can change "Outlook's" contacts between synchronisations.
using System;
using System.Collections.Generic;

namespace Redemption
{
    public enum rdoDefaultFolders { olFolderContacts = 10 }

    public class RDOSession
    {
        internal static int nextId;
        internal static string NewEntryID() { return (++nextId).ToString("X8"); }
        static readonly RDOStore store = new RDOStore();

        public bool LoggedOn { get; private set; }
        public RDOStores Stores { get { return new RDOStores(store); } }
        /// <summary>
        /// All six arguments are ignored and no MAPI profile is opened, unlike Redemption, where
        /// Logon logs on to a profile; here it only sets LoggedOn and reloads the contacts file.
        /// </summary>
        public void Logon(object profileName, object password, object showDialog, object newSession, object parentWindow, object noMailIntegration) { LoggedOn = true; store.contacts.Items.Load(); }
        internal static void Store() { store.contacts.Items.Store(); }
        public void Logoff() { LoggedOn = false; }
        /// <summary>
        /// The folder type is ignored and the Contacts folder is always returned, unlike
        /// Redemption, which returns the default folder of the requested type.
        /// </summary>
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
        /// <summary>
        /// The type argument is ignored and a contact item is always created, unlike Redemption,
        /// which creates an item of the given message class.
        /// </summary>
        public object Add(object type) { RDOContactItem item = new RDOContactItem(); list.Add(item); return item; }
        public void Remove(int index, object unused) { list.RemoveAt(index - 1); RDOSession.Store(); }

        static string file { get { return Environment.GetEnvironmentVariable("OUTLOOK_STANDIN_CONTACTS"); } }

        internal void Load()
        {
            if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file)) return;
            list.Clear();
            foreach (string line in System.IO.File.ReadAllLines(file))
            {
                if (line.Trim() == "") continue;
                string[] f = (line + "\t\t\t\t\t\t\t").Split('\t');
                RDOContactItem item = new RDOContactItem();
                int id;
                if (f[0] != "") item.EntryID = f[0];
                if (int.TryParse(f[0], System.Globalization.NumberStyles.HexNumber, null, out id) && id > RDOSession.nextId) RDOSession.nextId = id;
                item.FirstName = f[1]; item.LastName = f[2]; item.MobileTelephoneNumber = f[3]; item.HomeTelephoneNumber = f[4];
                item.BusinessTelephoneNumber = f[5]; item.CompanyName = f[6]; item.Body = f[7];
                list.Add(item);
            }
            Store();
        }

        internal void Store()
        {
            if (string.IsNullOrEmpty(file)) return;
            List<string> lines = new List<string>();
            foreach (RDOContactItem c in list)
                lines.Add(string.Join("\t", new string[] { c.EntryID, c.FirstName, c.LastName, c.MobileTelephoneNumber, c.HomeTelephoneNumber,
                    c.BusinessTelephoneNumber, c.CompanyName, c.Body }));
            System.IO.File.WriteAllLines(file, lines.ToArray());
        }
    }

    public class RDOContactItem
    {
        readonly Dictionary<int, object> props = new Dictionary<int, object>();
        public RDOContactItem() { EntryID = RDOSession.NewEntryID(); }
        public string EntryID { get; internal set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string CompanyName { get; set; }
        public string Body { get; set; }
        /// <summary>The item's named-property bag, read and written through MAPIUtils.</summary>
        public object MAPIOBJECT { get { return props; } }
        public void Save() { RDOSession.Store(); }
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
        /// <summary>
        /// The save argument is ignored here, unlike Redemption, where true saves the object after
        /// the property is set.
        /// </summary>
        public void HrSetOneProp(object mapiObject, int propTag, object value, bool save) { ((Dictionary<int, object>)mapiObject)[propTag] = value; }
        public object HrGetOneProp(object mapiObject, int propTag) { return ((Dictionary<int, object>)mapiObject)[propTag]; }
    }
}
