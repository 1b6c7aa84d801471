/*
 * Synchronizes the phone's inbox and sent SMS folders with the repository database, and models the
 * repository's folder tree. cMessageDownloader reads message PDUs from the store, turns them into
 * cMessage lists, loads the matching database folders, works out which messages to insert, update
 * or delete in each folder, writes those changes and raises Done with the outcome. Its steps run
 * in a fixed order on one worker thread and share per-folder lists indexed 0 for inbox and 1 for
 * sent. cFolder holds one folder node and builds its path from its parent chain, and a small
 * comparer orders chat items by time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Utils;

using CybeRa.Components.ProgressWindow;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.SmsRepository {
    /// <summary>
    /// One instance is meant for one run: Download, GetPhoneLists, GetDbaseLists, GetChangeLists
    /// and SaveChanges must run in that order, because each fills the arrays the next reads.
    /// </summary>
    public class cMessageDownloader {
        private bool changedOnly;
        private iSMSStore smsStore;
        private iDatabaseProvider dbProvider;
        private iSmsRepository msgRep;
        private cVPDUArray[] pduArrays = new cVPDUArray[2];

        private FProgress fProgress;
        private Form parent;

        /// <summary>
        /// Folder indexes used by every per-folder array below: 0 is the inbox, 1 is the sent
        /// folder, which is why each array has length 2.
        /// </summary>
        private int[] types = { 0, 1 };

        /// <summary>
        /// phone and dbase hold what was read; inserts, updates and deletes hold the computed
        /// changes, with deletes keeping only database IDs.
        /// </summary>
        private List<cMessage>[] phone = new List<cMessage>[2];
        private List<cMessage>[] dbase = new List<cMessage>[2];
        private List<cMessage>[] inserts = new List<cMessage>[2];
        private List<cMessage>[] updates = new List<cMessage>[2];
        private List<long>[] deletes = new List<long>[2];

        private EventHandler<TypedEventArgs<bool>> done;

        private bool markNew, newReceived;
        private string newNumber;
        private iDevice device;

        public cMessageDownloader(iSMSStore smsStore, iDatabaseProvider dbProvider, iSmsRepository msgRep, iDevice device) {
            this.smsStore = smsStore;
            this.dbProvider = dbProvider;
            this.msgRep = msgRep;
            this.device = device;
        }

        /// <summary>
        /// With ChangedOnly set and a store that supports it, only changed messages are fetched;
        /// otherwise whole folders are read. A null result for either folder is handled by the
        /// caller as a failure.
        /// </summary>
        private void Download() {
            if (changedOnly && smsStore is iSMSStoreAdvanced) {
                iSMSStoreAdvanced ssa = (iSMSStoreAdvanced)smsStore;
                pduArrays[0] = ssa.GetChangedSMS(eMessageListType.Inbox);
                pduArrays[1] = ssa.GetChangedSMS(eMessageListType.SentPhone);
            } else {
                pduArrays[0] = smsStore.GetSMS(eMessageListType.Inbox);
                pduArrays[1] = smsStore.GetSMS(eMessageListType.SentPhone);
            }
        }
        /// <summary>
        /// Searches the database list, then the pending updates, then the pending inserts. This
        /// lets later parts of a multipart message in the same download join the same object that
        /// an earlier part already queued.
        /// </summary>
        private cMessage FindMsgByInPartsID(int type, int inPartsID) {
            foreach (cMessage msg in dbase[type])
                if (msg.InPartsID == inPartsID)
                    return msg;
            foreach (cMessage msg in updates[type])
                if (msg.InPartsID == inPartsID)
                    return msg;
            foreach (cMessage msg in inserts[type])
                if (msg.InPartsID == inPartsID)
                    return msg;
            return null;
        }
        /// <summary>
        /// Matches on the store's SMS ID, so it is used only for stores implementing
        /// iSMSStoreAdvanced.
        /// </summary>
        private cMessage FindMsgBySmsID(int type, string smsID) {
            foreach (cMessage msg in dbase[type])
                if (msg.SmsIDAsString == smsID)
                    return msg;
            return null;
        }
        /// <summary>
        /// Fallback match by cMessage.Equals, used for stores without SMS IDs.
        /// </summary>
        private cMessage FindMsgByContents(int type, cMessage msg) {
            foreach (cMessage msgFile in dbase[type])
                if (msg.Equals(msgFile))
                    return msgFile;
            return null;
        }

        /// <summary>
        /// The PDU arrays are read as ArrayList; position 0 is fetched as Inbox and position 1 as
        /// SentPhone.
        /// </summary>
        private void GetPhoneLists() {
            cMessage msg;
            foreach (int type in types) {
                phone[type] = new List<cMessage>(((ArrayList)pduArrays[type]).Count);
                foreach (cVPDU vpdu in ((ArrayList)pduArrays[type])) {
                    msg = new cMessage();
                    msg.Fetch(vpdu, type == 0 ? eMessageListType.Inbox : eMessageListType.SentPhone);
                    phone[type].Add(msg);
                }
            }
        }
        /// <summary>
        /// Loads the repository folder that pairs with each phone folder and converts every row to
        /// a cMessage.
        /// </summary>
        private void GetDbaseLists() {
            cMessage msg;
            DataTable t = new DataTable();
            foreach (int type in types) {
                t = msgRep.GetFolderContents(type == 0 ? msgRep.FolderInbox : msgRep.FolderSentPhone);
                dbase[type] = new List<cMessage>(t.Rows.Count);
                foreach (DataRow r in t.Rows) {
                    msg = SmsDbInfo.FetchMessage(r);
                    dbase[type].Add(msg);
                }
            }
        }

        /// <summary>
        /// Fills inserts, updates and deletes for both folders. Single messages are queued by
        /// whether a match exists; parts of multipart messages are merged into one joined message
        /// keyed by InPartsID; database messages no longer on the phone are queued for deletion.
        /// </summary>
        private void GetChangeLists() {
            cMessage msgFile;
            bool advanced = smsStore is iSMSStoreAdvanced;
            bool advanced2 = smsStore is iSMSStoreAdvanced2;

            dFuncCallback<int, cMessage, bool> dFInPhone;

            foreach (int type in types) {
                inserts[type] = new List<cMessage>(((ArrayList)pduArrays[type]).Count);
                updates[type] = new List<cMessage>(((ArrayList)pduArrays[type]).Count);
                deletes[type] = new List<long>(dbase[type].Count);
                foreach (cMessage msg in phone[type]) {
                    // A phone message with a database match takes over that row's ID and is queued
                    // as an update, whether or not its contents changed.
                    if (!msg.InParts) {
                        if (advanced)
                            msgFile = FindMsgBySmsID(type, msg.SmsIDAsString);
                        else
                            msgFile = FindMsgByContents(type, msg);
                        if (msgFile == null) {
                            inserts[type].Add(msg);
                            if (!advanced2)
                                msg.New = markNew && type == 0;
                        } else {
                            msg.ID = msgFile.ID;
                            updates[type].Add(msg);
                        }
                    } else {
                        // No joined message yet for this InPartsID, so a new one is built from
                        // this part's header data; its ID decides below whether it ends up
                        // inserted or updated.
                        msgFile = FindMsgByInPartsID(type, msg.InPartsID);
                        if (msgFile == null) {
                            msgFile = new cMessage();
                            msgFile.DeviceID = device.Id;
                            msgFile.CreateDivided(msg.InPartsID, msg.TotalParts);
                            msgFile.MessageTime = msg.MessageTime;
                            msgFile.NumberString = msg.NumberString;
                            msgFile.SmsIDAsString = msg.SmsIDAsString;
                            if (!advanced2)
                                msgFile.New = markNew && type == 0;
                            // With iSMSStoreAdvanced2 the flag of a joined message made here starts
                            // true and is ANDed with each added part's New. The joined message stays
                            // new only while every part is new.
                            if (advanced2)
                                msgFile.New = true;
                        }
                        // Only a part that SetPart accepts changes the lists. The same joined
                        // object comes back for each later part, so the Contains checks keep it
                        // from being queued twice.
                        if (msgFile.SetPart(msg.Part, msg.MessageText)) {
                           if (advanced)
                                msgFile.SmsID.Add(msg.SmsID[0]);
                            if (advanced2)
                                msgFile.New &= msg.New;
                            else
                                msgFile.New = (markNew && type == 0) || msgFile.New;
                            if (msgFile.ID == -1) {
                                if (!inserts[type].Contains(msgFile))
                                    inserts[type].Add(msgFile);
                            } else {
                                if (!updates[type].Contains(msgFile))
                                    updates[type].Add(msgFile);
                            }

                        }
                    }
                }
                // Deletion uses the same kind of matching as insertion: SMS ID for advanced
                // stores, contents otherwise, and InPartsID for joined messages in both cases.
                if (advanced)
                    dFInPhone = new dFuncCallback<int, cMessage, bool>(IsMsgInPhoneUsingSmsID);
                else
                    dFInPhone = new dFuncCallback<int, cMessage, bool>(IsMsgInPhone);
                foreach (cMessage msg in dbase[type])
                    if (!dFInPhone(type, msg))
                        deletes[type].Add(msg.ID);
            }
        }

        /// <summary>
        /// Looks for a joined inbox message, among the updates, that has now got all its parts, and
        /// returns the first number of the first one found.
        /// </summary>
        private bool IsCompleteDivided(out string number) {
            number = null;
            foreach (cMessage msg in updates[0]) {
                if (msg.InParts) {
                    bool complete = true;
                    for (int i = 1; i <= msg.TotalParts; i++) {
                        // A part i counts as missing while the text still holds char 1, char i and
                        // char 1 in a row. For TotalParts 3 the three markers for 1, 2 and 3 are
                        // checked.
                        string t = "\u0001" + (char)i + "\u0001";
                        if (msg.MessageText.Contains(t)) {
                            complete = false;
                            break;
                        }
                    }
                    if (complete) {
                        number = msg.NumberList[0];
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// True only when every inbox insert is a joined message still missing a part, and also
        /// true for an empty list. Any single message, or any complete joined message, gives false.
        /// </summary>
        private bool IsIncompleteDividedOnly() {
            foreach (cMessage msg in inserts[0]) {
                if (!msg.InParts)
                    return false;
                bool incomplete = false;
                for (int i = 1; i <= msg.TotalParts; i++) {
                    string t = "\u0001" + (char)i + "\u0001";
                    if (msg.MessageText.Contains(t)) {
                        incomplete = true;
                        break;
                    }
                }
                if (!incomplete)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Single messages are compared by their first SMS ID only.
        /// </summary>
        private bool IsMsgInPhoneUsingSmsID(int type, cMessage msg) {
            if (!msg.InParts) {
                foreach (cMessage msgPhone in phone[type])
                    if (msgPhone.SmsID[0] == msg.SmsID[0])
                        return true;
                return false;
            }
            foreach (cMessage msgPhone in phone[type])
                if (msgPhone.InPartsID == msg.InPartsID)
                    return true;
            return false;
        }
        private bool IsMsgInPhone(int type, cMessage msg) {
            if (!msg.InParts) {
                foreach (cMessage msgPhone in phone[type])
                    if (msgPhone.Equals(msg))
                        return true;
                return false;
            }
            foreach (cMessage msgPhone in phone[type])
                if (msgPhone.InPartsID == msg.InPartsID)
                    return true;
            return false;
        }
        /// <summary>
        /// Decides whether to report a newly received message before writing. A new inbox insert
        /// wins; failing that, a multipart message completed by this run counts. Inserts made only
        /// of incomplete multipart messages are not reported.
        /// </summary>
        private void SaveChanges() {
            if (inserts[0].Count > 0 && !IsIncompleteDividedOnly()) {
                newReceived = true;
                // The number comes from the first inbox insert, whatever kind it is.
                newNumber = inserts[0][0].NumberList[0];
            }
            string numberCopyStub;
            if (!newReceived && IsCompleteDivided(out numberCopyStub)) {
                newReceived = true;
                newNumber = numberCopyStub;
            }
            // Folder and DeviceID are set on every queued message just before writing. This
            // replaces the device.Id set on joined messages earlier with the repository's DeviceID
            // for this device.
            foreach (int type in types) {
                foreach (cMessage item in inserts[type]) {
                    item.Folder = type == 0 ? msgRep.FolderInbox : msgRep.FolderSentPhone;
                    item.DeviceID = SmsRepositoryInfo.DeviceInfo[device].DeviceID;
                }
                dbProvider.InsertMessages(inserts[type].ToArray());
                foreach (cMessage item in updates[type]) {
                    item.Folder = type == 0 ? msgRep.FolderInbox : msgRep.FolderSentPhone;
                    item.DeviceID = SmsRepositoryInfo.DeviceInfo[device].DeviceID;
                }
                dbProvider.UpdateMessages(updates[type].ToArray());
                dbProvider.DeleteMessages(deletes[type].ToArray());
            }
        }


        /// <summary>
        /// Runs the whole sync and always tries to raise Done: false when a folder read returns
        /// null or the store throws ComLibraryException, true after the changes are saved. Handlers
        /// run on the worker thread started by Start.
        /// </summary>
        public void UserDownloadThreadStarter() {
            try {
                Download();
                if (pduArrays[0] == null || pduArrays[1] == null) {
                    if (done != null)
                        done(this, new TypedEventArgs<bool>(false));
                    return;
                }
            } catch (ComLibraryException ex) {
                if (done != null)
                    done(this, new TypedEventArgs<bool>(false));
                // A user cancel ends quietly after Done(false); any other store error is rethrown
                // after Done(false) has been raised.
                if (ex.ErrorCode == ComLibraryException.eComLibraryErrorCode.GSM_GETSMS_CANCELED_BY_THE_USER)
                    return;
                throw ex;
            }
            // Exceptions from here on are not caught in this method, so Done is not raised for
            // them.
            GetPhoneLists();
            GetDbaseLists();
            GetChangeLists();
            SaveChanges();
            if (done != null)
                done(this, new TypedEventArgs<bool>(true));
        }

        /// <summary>
        /// Synchronized accessors lock on this instance while handlers are added or removed.
        /// </summary>
        public event EventHandler<TypedEventArgs<bool>> Done {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.done += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.done -= value; }
        }
        public string NewNumber {
            get { return newNumber; }
        }
        public bool ChangedOnly {
            get { return changedOnly; }
            set { changedOnly = value; }
        }
        public FProgress ProgressForm {
            get { return fProgress; }
            set { fProgress = value; }
        }
        public Form ParentForm {
            get { return parent; }
            set { parent = value; }
        }
        public bool MarkNew {
            get { return markNew; }
            set { markNew = value; }
        }
        public bool NewReceived {
            get { return newReceived; }
        }
        /// <summary>
        /// Each call starts a new foreground thread, so the process stays alive until the sync
        /// ends.
        /// </summary>
        public void Start() {
            Thread t = new Thread(new ThreadStart(UserDownloadThreadStarter));
            t.Start();
        }
    }

    /// <summary>
    /// Orders chat items by DTime, earliest first.
    /// </summary>
    public class cSmsChatListItemComparer : System.Collections.Generic.Comparer<cSmsChatListItem> {
        public override int Compare(cSmsChatListItem x, cSmsChatListItem y) {
            return DateTime.Compare(x.DTime, y.DTime);
        }
    }

    /// <summary>
    /// One node of the folder tree.
    /// </summary>
    public class cFolder : iFolder {
        private long id;
        private string name;
        private iFolder parent;
        private long parentId;
        private eFolderType type;
        private eFolderAttribs attribs;
        private List<iFolder> subfolders;
        private string textId;

        // Konstruktéry
        public cFolder() {
            // An ID and ParentID of -1 mark a folder that is not yet stored, and the subfolder
            // list starts empty.
            this.id = -1;
            this.name = null;
            this.parent = null;
            this.parentId = -1;
            this.subfolders = new List<iFolder>();
            this.type = eFolderType.Base;
        }
        /// <summary>
        /// This constructor leaves Parent and Subfolders null; callers link parents and children
        /// afterwards.
        /// </summary>
        public cFolder(long id, string name, long parentId, eFolderType type, eFolderAttribs attribs, string textId) {
            this.id = id;
            this.name = name;
            this.parentId = parentId;
            this.type = type;
            this.attribs = attribs;
            this.textId = textId;
        }

        // Propriety
        public long ID {
            get { return id; }
            set { id = value; }
        }
        public string Name {
            get { return name; }
            set { name = value; }
        }
        public iFolder Parent {
            get { return parent; }
            set {
                // ParentID is kept in step with Parent; clearing the parent stores 0, not the -1
                // of the default constructor.
                parent = value;
                parentId = parent == null ? 0 : parent.ID;
            }
        }
        public long ParentID {
            get { return parentId; }
            set { parentId = value; }
        }
        public List<iFolder> Subfolders {
            get { return subfolders; }
            set { subfolders = value; }
        }
        public eFolderType Type {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// A folder without a parent is a root and has no path. The walk stops below the topmost
        /// folder, so the root's name is left out: for B under A under root R, "/B" becomes "/A/B"
        /// and is returned as "A/B".
        /// </summary>
        public string Path {
            get {
                if (parent == null)
                    return null;
                iFolder currParent = parent;
                string retVal = "/" + name;
                while (currParent.Parent != null) {
                    retVal = "/" + currParent.Name + retVal;
                    currParent = currParent.Parent;
                }
                return retVal.Substring(1);
            }
        }
        public eFolderAttribs Attribs {
            get { return attribs; }
            set { attribs = value; }
        }
        public string TextID {
            get { return textId; }
            set { textId = value; }
        }
        
        // Interface methods
        public bool ContainsAttrib(eFolderAttribs attrib) {
            // True when attribs shares any flag with the argument, so a combined argument needs
            // only one match, and 0 always gives false.
            return ((this.attribs & attrib) != 0);
        }
    }
}
