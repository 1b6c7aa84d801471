using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using CybeRa.Components.Notify;


namespace CybeRa.UIBlocks.SmsRepository
{
    /// <summary>
    /// Keeps a phone's messages in a local SQLite store organised as a folder tree. Inbox and
    /// Sent/From Phone mirror what is stored on the phone, so changes there are also applied on the
    /// phone. It downloads from the phone, sends the outbox one message at a time, and builds chat
    /// views that combine messages with call history.
    /// </summary>
    public class cSmsRepositoryUIBlock : cUIBlockDevice, iSmsRepository, SOLRITOR.Utils.IHandlesEvent<cDeviceEventArgs>
    {
        private delegate void delVoid();

        private iLogInterface log;
        private SOLRITOR.Communication.Interfaces.iSMSStore smsStore;
        private iDeviceManagerInterface deviceManager;
        private SQLiteDatabaseProvider dbProvider;

        private ICallHistoryInterface callHistory;
        private iTextManager textManager;
        private iApplicationFrameInterface applicationFrame;
        private iAddressBookInterface addressBook;
        private iSmsEditor smsEditor;

        private Mutex mutex;
        private int downloadsInProgress;
        private bool sendInProgress;
        private bool wasStopped;

        private SmsRepDeviceInfo deviceInfo;

        private SOLRITOR.Communication.Interfaces.dSMSEventHandler smsEH;
        private dDeviceLineStateChanged dlscEH;

        private iFolder inboxDir;
        private iFolder sentDir;
        private iFolder sentPhDir;
        private iFolder sentPCDir;
        private iFolder outboxDir;
        private iFolder deletedDir;
        private iFolder draftsDir;
        private iFolder rootDir;
       

        public cSmsRepositoryUIBlock()
        {
            mutex = new Mutex();

            smsEH = new SOLRITOR.Communication.Interfaces.dSMSEventHandler(smsStore_OnSMS);
            deviceInfo = new SmsRepDeviceInfo();
           
        }

        /// <summary>
        /// Returns up to three patterns, one per non-empty phone field of the contact. Each pattern
        /// is the last seven characters of the number, so differently prefixed forms of the same
        /// number match; for example "00431234567" gives "1234567".
        /// </summary>
        private string[] GetContactNumberPatterns(ContactStruct contact)
        {
            List<string> patterns = new List<string>(3);
            string[] numbers = { contact.PhoneBusiness, contact.PhoneHome, contact.PhoneMobile };

            foreach (string number in numbers)
            {
                if (number != null && number.Length > 0)
                {
                    // Numbers of seven characters or fewer are used whole.
                    if (number.Length > 7)
                    {
                        patterns.Add(number.Substring(number.Length - 7));
                    }
                    else
                    {
			            patterns.Add(number);
		            }
	            }
            }

            return patterns.ToArray();
        }

        /// <summary>
        /// Merges chat entries into target. Entries without an address-book contact (ContactID -1)
        /// are merged by the last seven characters of their number. Entries with a contact are
        /// merged by contact ID. In both cases the entry with the later LatestContactTime is kept.
        /// </summary>
        private void GroupSCContactsByID(Dictionary<string, cSmsChatContactListItem> source, List<cSmsChatContactListItem> target)
        {
            log.Write_DeviceRelated(
                "GroupSCContactsByID START",
                this.device,
                eLogLevel.Info
            );

            bool found = false, found_by_pattern = false , isContactFound = false;
            string pattern1, pattern2;
            cSmsChatContactListItem sourceItem, targetItem;
            ContactStruct contact;
            int i;

            foreach (string sourceItemKey in source.Keys)
            {
                sourceItem = source[sourceItemKey];
                contact = new ContactStruct();
                if (addressBook != null)
                    isContactFound = addressBook.GetContactForPhoneNum(sourceItemKey, out contact);
                else
                    log.Write_DeviceRelated(
                        "GroupSCContactsByID addressbook is null!",
                        this.device,
                        eLogLevel.Error
                    );

                if (isContactFound)
                {
				    sourceItem.ContactID = contact.ID;
				    sourceItem.ContactName = string.Format("{0} {1}", contact.FirstName, contact.LastName);
                }
                else
                {
                    log.Write_DeviceRelated(
                        "GroupSCContactsByID contact info not retrieved!",
                        this.device,
                        eLogLevel.Error
                    );
                }

			    // Numbers without a matching contact cannot be grouped by ID, so they fall back to
			    // suffix matching.
			    if (sourceItem.ContactID == -1)
			    {
                    log.Write_DeviceRelated(
                        "GroupSCContactsByID sourceItem.ContactID == -1",
                        this.device,
                        eLogLevel.Info
                    );
				    found_by_pattern = false;

                    for (i = 0; i < target.Count; ++i)
				    {
                        targetItem = target[i];

                        // deal with the case when one of the stored numbers is longer than the other one
					    if (targetItem.ContactNumber.Length > 7)
						    pattern1 = targetItem.ContactNumber.Substring(targetItem.ContactNumber.Length - 7);
                        else 
						    pattern1 = targetItem.ContactNumber;
					    if (sourceItem.ContactNumber.Length > 7)
						    pattern2 = sourceItem.ContactNumber.Substring(sourceItem.ContactNumber.Length - 7);
                        else
						    pattern2 = sourceItem.ContactNumber;
					    if (pattern1 == pattern2)
					    {
                            log.Write_DeviceRelated(
                                              string.Format("GroupSCContactsByID pattern1 == pattern2; pattern = {0}", pattern1),
                                              this.device,
                                              eLogLevel.Info
                                          );

						    // The newer entry replaces the stored one.
						    if (sourceItem.LatestContactTime > targetItem.LatestContactTime)
							    target[i] = sourceItem; //wenn sourceItem aktueler ist, dann ersetzt es den target
						    // The shorter of the two numbers is kept on whichever entry is now
						    // stored.
						    if (sourceItem.ContactNumber.Length < targetItem.ContactNumber.Length)
							    target[i].ContactNumber = sourceItem.ContactNumber;
						    found_by_pattern = true;
						    break;
					    }
				    }
				    if (!found_by_pattern)
					    target.Add(sourceItem);
			    }
			    else
			    {
				    found = false;

				    //sonst sucht er den Vorkomen dieses sourceItems in der liste(vielleicht doch noch nicht vorhanden)
                    foreach (cSmsChatContactListItem targetItem1 in target)
				    {
                        // Several numbers of one contact collapse into a single entry.
                        if (sourceItem.ContactID == targetItem1.ContactID)
					    {
						    //wenn gefunden wird es untersucht auf datum der letzten aktiviteit
                            if (sourceItem.LatestContactTime > targetItem1.LatestContactTime)
							    target[target.IndexOf(targetItem1)] = sourceItem; //wenn sourceItem aktueler ist, dann ersetzt es den target
						    found = true;
						    break;
					    }
				    }

				    //wenn noch nicht vorhanden wird es angehaengt
				    if (!found)
                        target.Add(sourceItem);
			    }
		    }

            log.Write_DeviceRelated(
                "GroupSCContactsByID FINISH",
                this.device,
                eLogLevel.Info
            );
	    }

        private string JoinLongs(long[] longArray)
        {
            // The capacity is only an estimate of about five characters per id; the builder grows
            // as needed.
            StringBuilder sb = new StringBuilder(5 * longArray.Length);
            
            foreach(long l in longArray)
            {
                sb.Append(l.ToString() + ",");
            }

            // Drops the trailing comma; for example {3, 7} gives "3,7". An empty array gives
            // length -1 and ToString throws ArgumentOutOfRangeException, so callers must pass at
            // least one element.
            return sb.ToString(0, sb.Length - 1);
        }

        private string JoinMessageIDs(iMessage[] msgArray)
        {
            StringBuilder sb = new StringBuilder(5 * msgArray.Length);

            foreach (iMessage msg in msgArray)
            {
                sb.Append(msg.ID.ToString() + ",");
            }

            // Same trailing-comma rule as JoinLongs; an empty array throws here too.
            return sb.ToString(0, sb.Length - 1);
        }

        private void RaiseFolderUpdated(iFolder folder)
        {
            if (FolderUpdated != null)
            {
                FolderUpdated(this, new TypedEventArgs<iFolder>(folder));
            }
        }

        private void SetDevice()
        {
            if (this.device == null)
                return;

            deviceInfo.DeviceID = this.device.Id;
        }

        private void UpdateBeingSent(iMessage message, bool isBeingSent)
        {
            string idString = message.ID.ToString();
            string isBeingSentStr = isBeingSent ? "1" : "0";
            string sql = string.Format(SQLResource.SQL_UPDATEBEINGSENT, isBeingSentStr, idString);
            dbProvider.ExecuteNonQuery(sql);
        }

        #region Folder Tree & Content Lists
        private void CreateFolderTree()
        {
            // load the root
            LoadRootFolder();
            // load recursively the subfolders of the root
            LoadSubfolders(rootDir);
        }

        /// <summary>
        /// The root is the first folder whose parent id is -1. ids[0] throws if no such folder
        /// exists in the database.
        /// </summary>
        private void LoadRootFolder()
        {
            // the first one is the root folder with id=-1
            List<long> ids = dbProvider.GetFoldersByParent(-1);
            rootDir = dbProvider.GetFolderById(ids[0]);
        }

        private void LoadSubfolders(iFolder folder)
        {
            // load list of subfolders
            List<long> ids = dbProvider.GetFoldersByParent(folder.ID);

            iFolder sf;
            int sfId;

            foreach (long longSfId in ids)
            {
                // Folder ids are stored as long but looked up as int here.
                sfId = (int) longSfId;

                sf = dbProvider.GetFolderById(sfId);

                // set the parent
                sf.Parent = folder;

                // add it to the list
                folder.Subfolders.Add(sf);

                // set the root directories if they are root subfolders
                if (folder == rootDir)
                {
                    switch (sf.Type)
                    {
                        case eFolderType.INBOX:
                            inboxDir = sf;
                            break;
                        case eFolderType.SENT:
                            sentDir = sf;
                            break;
                        case eFolderType.OUTBOX:
                            outboxDir = sf;
                            break;
                        case eFolderType.DELETED:
                            deletedDir = sf;
                            break;
                        case eFolderType.DRAFTS:
                            draftsDir = sf;
                            break;
                        default:
                            break;
                    }
                }
                else if (folder == sentDir)
                {
                    // The names are compared exactly, so a renamed sub-folder is no longer
                    // recognised as Sent/From Phone or Sent/From PC.
                    if (sf.Name.Equals("From Phone"))
                    {
                        sentPhDir = sf;
                    }
                    else if (sf.Name.Equals("From PC"))
                    {
                        sentPCDir = sf;
                    }
                }
            }

            // repeat with all subfolders
            foreach (iFolder currentSf in folder.Subfolders)
            {
                LoadSubfolders(currentSf);
            }
        }

        #endregion

        #region IUIBLock
        private readonly string[] REQUIRED_INTERFACE_NAMES = {   
                                                                "iSMSStore", 
                                                                "iDeviceManagerInterface", 
                                                                "ICallHistoryInterface",
                                                                "iTextManager",
                                                                "iApplicationFrameInterface",
                                                                "iAddressBookInterface",
                                                                "iSmsEditor",
                                                                "iLogInterface"
                                                             };

        public override string[] RequiredInterfaceNames
        {
            get
            {
                return REQUIRED_INTERFACE_NAMES;
            }
        }

        public override bool Ready
        {
            get
            {
                return smsStore != null;
            }
        }

        /// <summary>
        /// Called once per provided interface. One object may implement several interfaces and fill
        /// several fields. Passing null throws ArgumentNullException; an object matching none of
        /// the interfaces throws ArgumentException.
        /// </summary>
        public override void SetRequestedInterface(object _interface)
        {
             bool wasBad = true;

            if (_interface == null)
                throw new ArgumentNullException();

             if (_interface is SOLRITOR.Communication.Interfaces.iSMSStore)
             {
                 smsStore = (SOLRITOR.Communication.Interfaces.iSMSStore)_interface;
                 wasBad = false;
             }

             if (_interface is iDeviceManagerInterface)
             {
                 deviceManager = (iDeviceManagerInterface)_interface;
                 wasBad = false;
             } 
             
             if (_interface is ICallHistoryInterface) 
             {
                 callHistory = (ICallHistoryInterface) _interface;
                 wasBad = false;
             }

             if (_interface is iTextManager)
             {
                 textManager = (iTextManager)_interface;
                 wasBad = false;
             }
                 
             if (_interface is iApplicationFrameInterface)
             {
                 applicationFrame = (iApplicationFrameInterface)_interface;
                 wasBad = false;
             }
             
             if (_interface is iAddressBookInterface)
             {
                 addressBook = (iAddressBookInterface)_interface;
                 wasBad = false;
             }
             
             if (_interface is iSmsEditor) 
             {
                 smsEditor = (iSmsEditor)(_interface);
                 wasBad = false;
             }

             if (_interface is iLogInterface)
             {
                 log = (iLogInterface)(_interface);
                 wasBad = false;
             }
            
             if (wasBad) throw new ArgumentException();
        }

        public override string Name
        {
            get
            {
                return "SMS Repository";
            }
        }

        /// <summary>
        /// The database and folder tree are loaded only when a connection string is set. The OnSMS
        /// subscription and device info are set up before the initial download and the outbox
        /// check, both of which depend on them.
        /// </summary>
        public override void Start()
        {
            // connect to the database is needed           
            if (this.databaseConnectionString != null)
            {
                dbProvider = new SQLiteDatabaseProvider(this.databaseConnectionString);
                dbProvider.Device = this.device;

                // check for latest database version
                dbProvider.CheckDatabaseVersion();

                CreateFolderTree();
            }

            smsStore.OnSMS += smsEH;
            
            // Phone-side deletion needs iSMSStoreAdvanced1. IsMovementLegal uses this flag to
            // forbid moves out of phone-backed folders when it is not available.
            deviceInfo.SupportsDelete = smsStore is SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced1;
            deviceInfo.DeviceID = this.device.Id;
            // The handler refers back to this object through IHandlesEvent, so state changes
            // arrive in CustomHandler.
            device.DeviceLineStateChanged += new SOLRITOR.Utils.WeakEventHandler<dDeviceLineStateChanged, cDeviceEventArgs>(this);
            deviceInfo.DeviceOnline = device.LineState == eLineState.ONLINE;

            //add serialized deviceinfo
            if (!SmsRepositoryInfo.DeviceInfo.ContainsKey(this.device))
            {
                SmsRepositoryInfo.DeviceInfo.Add(this.device, this.deviceInfo);
            }

            if (deviceInfo.DeviceOnline == true)
            {
                DownloadMessages(eDownloadSource.INIT);
            }

            CheckOutbox();
        }



        /// <summary>
        /// wasStopped makes a notice that closes after Stop do nothing.
        /// </summary>
        public override void Stop()
        {
            // disconnect to the database if needed
            if (dbProvider != null)
            {
                dbProvider.Device = null;
            }

            // Unsubscribe before clearing the reference, or incoming messages would keep starting
            // downloads.
            smsStore.OnSMS -= smsEH;
            smsStore = null;
            dbProvider = null;
            callHistory = null;
            applicationFrame = null;
            addressBook = null;
            smsEditor = null;

            SmsRepositoryInfo.DeviceInfo.Remove(this.device);

            wasStopped = true;
        }

        #endregion

        #region IHandlesEvents<cDeviceEventsArgs>
        public void CustomHandler(object sender, cDeviceEventArgs e)
        {
            deviceManager_DeviceLineStateChanged(sender, e);
        }

        #endregion

        #region UI
        public event System.EventHandler<TypedEventArgs<iFolder>> FolderUpdated;

        /// <summary>
        /// Get the root SMS folder of the repo
        /// </summary>
        public iFolder FolderRoot
        {
            get
            {
                return rootDir;
            }
        }

        /// <summary>
        /// Gets the Inbox sms folder of the repo
        /// </summary>
        public iFolder FolderInbox
        {
            get
            {
                return inboxDir;
            }
        }

        /// <summary>
        /// Gets the Sent sms folder of the repo
        /// </summary>
        public iFolder FolderSent
        {
            get
            {
                return sentDir;
            }
        }

        /// <summary>
        /// Gets the Sent/PC sms folder of the repo
        /// </summary>
        public iFolder FolderSentPC
        {
            get
            {
                return sentPCDir;
            }
        }

        /// <summary>
        /// Gets the Sent/Phone sms folder of the repo
        /// </summary>
        public iFolder FolderSentPhone
        {
            get
            {
                return sentPhDir;
            }
        }

        /// <summary>
        /// Gets the OutBox sms folder of the repo
        /// </summary>
        public iFolder FolderOutbox
        {
            get
            {
                return outboxDir;
            }
        }

        /// <summary>
        /// Gets the Deleted sms folder of the repo
        /// </summary>
        public iFolder FolderDeleted
        {
            get
            {
                return deletedDir;
            }
        }

        /// <summary>
        /// Gets the Drafts sms folder of the repo
        /// </summary>
        public iFolder FolderDrafts
        {
            get
            {
                return draftsDir;
            }
        }

        // Folders

        /// <summary>
        /// Creates a new subfolder under the given folder
        /// </summary>
        /// <param name="parent">The parent for the new folder</param>
        /// <param name="name">The name of the folder</param>
        /// <returns>The newly created folder</returns>
        public iFolder CreateFolder(iFolder parent, string name)
        {
            // check if a folder with this name exists
            if (parent != null)
            {
                foreach (iFolder folder in parent.Subfolders)
                {
                    if (folder.Name.Equals(name))
                    {
                        throw new NameAlreadyExistsException(name);
                    }
                }
            }

            iFolder newFolder = new cFolder();
            newFolder.Name = name;
            newFolder.Parent = parent;

            newFolder.ParentID = (parent != null) ? parent.ID : -1;

            // root folder creation
            newFolder.Type = (parent != null) ? parent.Type : eFolderType.OTHER;
            // set the root folder atributes to visible + deletable + renamable
            newFolder.Attribs = (eFolderAttribs.VISIBLE | eFolderAttribs.DELETABLE | eFolderAttribs.RENAMABLE);

            // if the parent is under limited received messages using eFolderAttribs.LIMIT_RECEIVED_SMS Attrib
            // the new child should also have it
            if (parent != null && parent.ContainsAttrib(eFolderAttribs.LIMIT_RECEIVED_SMS))
            {
                newFolder.Attribs |= eFolderAttribs.LIMIT_RECEIVED_SMS;
            }

            // The in-memory tree is updated before the row is written. The database assigns the
            // folder's ID during CreateFolder.
            if (parent != null)
                parent.Subfolders.Add(newFolder);
            dbProvider.CreateFolder(newFolder);

            return newFolder;
           
        }

        /// <summary>
        /// Creates a new folder or all folders along a specified path
        /// </summary>
        /// <param name="path">The entire path in the from of seperated folders</param>
        /// <returns></returns>
        public iFolder CreateFolder(string path)
        {
            // we start from the root folder
            iFolder parentFolder = rootDir;
            iFolder folder = null;

            // Leading and trailing slashes are ignored; for example "/Work/Old/" becomes the names
            // "Work" and "Old".
            string goodPath = path.Trim(new char[] { '/' });

            List<long> ids;

            string[] folderNames = goodPath.Split('/');

            bool found;

            // iterate through the names of subfolders
            foreach (string folderName in folderNames)
            {
                // load the subfolders of the current folder from the repository
                ids = dbProvider.GetFoldersByParent(parentFolder.ID);
                found = false;

                // iterate through the subfolders
                foreach (long folderId in ids)
                {
                    folder = dbProvider.GetFolderById((int) folderId);

                    // compare the current folder's name 
                    if (folder.Name.Equals(folderName))
                    {
                        found = true;
                        break;
                    }
                }

                // if a subfolder with the given name wasn't found then create it
                if (!found)
                {
                    // The new folder becomes the parent for the next name, so every missing level
                    // along the path is created.
                    folder = CreateFolder(parentFolder, folderName);
                }

                // set the current folder as parent of the next in the path.
                parentFolder = folder;
            }

            return folder;
        }

        /// <summary>
        /// Renames an existing folder
        /// </summary>
        /// <param name="folder">The folder to rename</param>
        /// <param name="newName">The new name of the folder</param>
        public void RenameFolder(iFolder folder, string newName)
        {   
            foreach (iFolder siblingFolder in folder.Parent.Subfolders)
            {
                if (siblingFolder.Name == newName)
                {
                    throw new NameAlreadyExistsException(newName);
                }
            }

            dbProvider.RenameFolder(folder.ID, newName);
            folder.Name = newName;
        }

        /// <summary>
        /// Deletes a folder
        /// </summary>
        /// <param name="folder">The folder to delete</param>
        /// <param name="recycle">To move Sms to recycle bin</param>
        public void DeleteFolder(iFolder folder, bool recycle)
        {
            // recursively delete subfolders
            foreach (iFolder subFolder in folder.Subfolders)
            {
                DeleteFolder(subFolder, recycle);
            }

            // empty the current folder
            EmptyFolder(folder, false, recycle);

            // delete the current folder
            dbProvider.DeleteFolder(folder.ID);
        }

        /// <summary>
        /// Empty the contents of a folder
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <param name="subfolders">Specifies if also the subfolders of this folder will get emptied</param>
        /// <param name="recycle">Delete or send to recycle bin</param>
        public void EmptyFolder(iFolder folder, bool subfolders, bool recycle)
        {
            // if the folder is the either sent/from phone or inbox 

            if ((folder == FolderSentPhone) || (folder == FolderInbox))
            {
                //then remove the stored sms from phone and remove all from local storage
                DataTable msgTableIn = dbProvider.SelectMessages(folder);

                SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced1 advancedSmsStore =
                    (SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced1)smsStore;

                foreach (DataRow dr in msgTableIn.Rows)
                // SmsID holds the phone ids of all parts of the message.
                foreach (uint id in FetchMessage(dr).SmsID)
                {
                    try
                    {
                        advancedSmsStore.DeleteSMS(id);
                    }
                    catch (SOLRITOR.Communication.ComLibraryException e)
                    {
                        throw e;
                    }
                }

                // Reached only after every phone deletion succeeded. A phone error propagates
                // before any local row is removed.
                dbProvider.EmptyFolder(folder);

                return;
            }
            
            // if subfolders flag is true then empty the subfolders as well
            if (subfolders)
            {
                foreach (iFolder subFolder in folder.Subfolders)
                {
                    EmptyFolder(subFolder, subfolders, recycle);
                }
            }

            // if current folder is the deleted one or recycle option is false 
            if ((folder.Type == eFolderType.DELETED) || (!recycle))
            {
                dbProvider.EmptyFolder(folder);
            }
            // move the messages to deleted folder
            else
            {
                // get a list of all messages in the folder
                DataTable listMessages = dbProvider.SelectMessages(folder);
                List<long> ids = new List<long>(listMessages.Rows.Count);

                foreach (DataRow dr in listMessages.Rows)
                {
                    ids.Add((long)dr["MsgID"]);
                }

                dbProvider.UpdateMessages(ids.ToArray(), "FolderID", deletedDir.ID, DbType.Int64);
            }
        }

        /// <summary>
        /// Counts the number of messages in the folder and its subfolders
        /// </summary>
        /// <param name="folder">The messages</param>
        /// <returns>The number of message</returns>
        public int MessageCountInFolder(iFolder folder)
        {
            return dbProvider.GetMessageCount(folder);
        }

        /// <summary>
        /// Checks if there are message in the outbox to be sent
        /// </summary>
        public void CheckOutbox()
        {
            // Does nothing while a send is running or while the device is offline. It is called
            // again when either condition changes.
            if (sendInProgress || !deviceInfo.DeviceOnline)
                return;

            int msgCount = MessageCountInFolder(FolderOutbox);

            if (msgCount == 0)
                return;
            
            // Only one message is sent at a time. The flag stays set until sender_Done, which
            // clears it and calls CheckOutbox again, so the outbox is worked through one message
            // per completed send.
            sendInProgress = true;

            DataTable outBoxTable = GetFolderContents(FolderOutbox);
            // Only the first row of the outbox is sent per call.
            iMessage msg = FetchMessage(outBoxTable.Rows[0]);
            msg.Folder = FolderOutbox; 

            msg.IsBeingSent = true;
            this.MarkBoolValue(msg, "IsBeingSent", true);

            if (FolderUpdated != null)
            {
                FolderUpdated(this, new TypedEventArgs<iFolder>(FolderOutbox));
            }

            // The sender runs in the background; its Done event calls sender_Done on another
            // thread.
            iMessageSender sender = smsEditor.GetSender(msg);
            sender.SendType = SendType.Background;
            sender.Done += new EventHandler<SenderDoneEventArgs>(sender_Done);

            // start sending in another thread
            sender.Send();
            
        }

        public event System.EventHandler NewSms;

        public event System.EventHandler SmsRead;
        #endregion

        #region Messages
        /// <summary>
        /// Get a list of new Sms in inbox
        /// </summary>
        /// <returns>A list of new Sms</returns>
        public List<iMessage> GetNewMessages()
        {
            string inboxIdString = inboxDir.ID.ToString();
            string deviceIdString = device.Id.ToString();

            string sql = string.Format(SQLResource.SQL_SELECTNEWSMS, inboxIdString, deviceIdString);
            DataTable dataTable = dbProvider.ExecuteTable(sql);

            List<iMessage> list = new List<iMessage>(dataTable.Rows.Count);

            foreach (DataRow dr in dataTable.Rows)
            {
                iMessage msg = FetchMessage(dr);
                list.Add(msg);
            }

            return list;
        }

        /// <summary>
        /// Creates a new iMessage
        /// </summary>
        /// <returns>The new message</returns>
        public iMessage CreateMessage()
        {
            return new cMessage();
        }

        /// <summary>
        /// Creates a new iMessage with values from base one.
        /// </summary>
        /// <returns>The new message</returns>
        public iMessage CreateMessage(iMessageBase msgBase)
        {
            iMessage msg = CreateMessage();

            msg.Fetch(msgBase);

            return msg;
        }

        /// <summary>
        /// Fetches a Message from a DataRow
        /// </summary>
        /// <param name="dataRow">The dataRow</param>
        /// <returns>The Message</returns>
        public iMessage FetchMessage(DataRow dataRow)
        {
            return SmsDbInfo.FetchMessage(dataRow);
        }

        /// <summary>
        /// Saves a message
        /// </summary>
        /// <param name="message">The messages to be saved</param>
        public void SaveMessage(iMessage message)
        {
            if (message.Folder == null)
            {
                throw new Exception("Trying to save message with undefined folder");
            }

            // An ID of -1 marks a message that is not yet stored, so it is inserted instead of
            // updated.
            if (message.ID > -1)
            {
                dbProvider.UpdateMessage(message);
            }
            else
            {
                dbProvider.InsertMessage(message);
            }

            if (FolderUpdated != null)
            {
                FolderUpdated(this, new TypedEventArgs<iFolder>(message.Folder));
            }
        }

        /// <summary>
        /// Deletes the message from database
        /// </summary>
        /// <param name="message">The message to delete</param>
        public void DeleteMessage(iMessage message, bool noRecycleBin)
        {
            // Messages in phone-backed folders are deleted on the phone and then locally, whatever
            // noRecycleBin says. A phone error stops the method before the local row is removed.
            if ((message.Folder == inboxDir) || (message.Folder == sentPhDir))
            {
                //then remove the stored sms from phone

                SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced1 advancedSmsStore =
                    (SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced1)smsStore;

                foreach (uint smsId in message.SmsID)
                {
                    try
                    {
                        advancedSmsStore.DeleteSMS(smsId);
                    }
                    catch (SOLRITOR.Communication.ComLibraryException e)
                    {
                        throw e;
                    }
                }

                dbProvider.DeleteMessage(message);

                return;
            }
            
            if (!noRecycleBin)
            {
                if (message.Folder.Type != eFolderType.DELETED)
                {
                    // also unmark is new if i move a new message and don't delete it
                    if (message.New)
                    {
                        UnmarkNew(message);
                    }
                    // MoveMessages raises its own FolderUpdated events, so this path returns
                    // early.
                    MoveMessage(message, deletedDir);
                    return;
                }
                else
                {
                    dbProvider.DeleteMessage(message);
                }
            }
            else
            {
                dbProvider.DeleteMessage(message);
            }

            if (FolderUpdated != null)
            {
                FolderUpdated(this, new TypedEventArgs<iFolder>(message.Folder));
            }

        }

        public void DeleteMessages(iMessage[] messages, bool noRecycleBin)
        {
            List<long> msgIds = new List<long>(messages.Length);

            foreach (iMessage msg in messages)
            {
                msgIds.Add(msg.ID);
            }

            // All messages are treated as coming from the folder of the first one. An empty array
            // throws IndexOutOfRangeException.
            if (messages[0].Folder.Type == eFolderType.DELETED || noRecycleBin == true)
            {
                // Messages in phone-backed folders go one by one through DeleteMessage so each one
                // is also removed from the phone.
                if ((messages[0].Folder == FolderSentPhone) || (messages[0].Folder == FolderInbox))
                {
                    // If the sms is received in the phone's sms memory(FolderInbox) that has to be removed from there
                    foreach (iMessage msg in messages)
                    {
                        DeleteMessage(msg, true);
                    }
                }
                else
                {
                    DeleteMessages(msgIds.ToArray());
                }
            }
            else
            {
                MoveMessages(messages, FolderDeleted);
            }
        }

        public void DeleteMessages(long[] msgIds)
        {
            dbProvider.DeleteMessages(msgIds);
        }
        
        /// <summary>
        /// Copies the message to a different folder
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="folder">The destination folder</param>
        public void CopyMessage(iMessage message, iFolder folder)
        {
            iMessage copy = message.Clone();

            // An ID of -1 makes the copy be inserted as a new row.
            copy.ID = -1;
            copy.Folder = folder;

            dbProvider.InsertMessage(copy);

            // Copying into the outbox starts sending at once if no send is running.
            if (folder == FolderOutbox)
            {
                CheckOutbox();
            }
        }

        /// <summary>
        /// Moves the message to a different folder
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="folder">The destination folder</param>
        public void MoveMessage(iMessage message, iFolder folder)
        {

            iMessage[] msgArr = { message };
            MoveMessages(msgArr, folder);
        }

        /// <summary>
        /// Moves the message to a different folder
        /// </summary>
        /// <param name="message">The message</param>
        /// <param name="folder">The destination folder</param>
        public void MoveMessages(iMessage[] messages, iFolder folder)
        {
            // The source folder is taken from the first message only, so all messages are expected
            // to share it.
            iFolder oldFolder = messages[0].Folder;

            string msgIds = JoinMessageIDs(messages);

            // The database move happens first, so an exception from the phone leaves the rows
            // already in the new folder.
            string sql = string.Format(SQLResource.SQL_MOVESMS, folder.ID, msgIds);
            dbProvider.ExecuteNonQuery(sql);

            // if old folder is FolderSentPhone or FolderInbox then we have to delete also from the phone
            if ((oldFolder == FolderSentPhone) || (oldFolder == FolderInbox))
            {
                foreach (iMessage message in messages)
                {
                    foreach (uint stoneId in message.SmsID)
                    {
                        try
                        {
                            ((SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced1)smsStore).DeleteSMS(stoneId);
                        }
                        catch (SOLRITOR.Communication.ComLibraryException e)
                        {
                            throw e;
                        }
                    }
                }
            }

            RaiseFolderUpdated(oldFolder);
            RaiseFolderUpdated(folder);

            // Moving into the outbox starts sending at once if no send is running.
            if (folder == FolderOutbox)
            {
                CheckOutbox();
            }
        }
        /// <summary>
        /// Restroes the contents of a message to its original folder
        /// </summary>
        /// <param name="message">A message in the deleted folder</param>
        /// <returns>A Boolean value.
        /// True if the message is restored in the original folder(of the folder was recreated or existed).
        /// False if the original folder was not found and a new one was created in the same path.</returns>
        public bool RestoreMessage(iMessage message)
        {
            bool restoreInOriginal = true;

            // Only messages in a Deleted-type folder can be restored; any other folder throws.
            if (message.Folder.Type != eFolderType.DELETED)
            {
                throw new Exception("Trying to restore a not deleted message");
            }

            iFolder originalFolder = dbProvider.GetFolderById(message.OriginalFolderID);

            // When the original folder no longer exists, its path is recreated and the result
            // reports false.
            if (originalFolder == null)
            {
                originalFolder = this.CreateFolder(message.OriginalPath);
                restoreInOriginal = false;
            }


            MoveMessage(message, originalFolder);

            return restoreInOriginal;
        }

        /// <summary>
        /// Gets the datatable of the lessMsg class as a DataTable with the contents in a folder
        /// </summary>
        /// <param name="folder">The folder</param>
        /// <returns>A DataTable</returns>
        public DataTable GetFolderContents(iFolder folder)
        {
            DataTable msgList = dbProvider.SelectMessages(folder);
            return msgList;
        }

        public void UnmarkNew(iMessage msg)
        {
            // The local flag is cleared first. The phone flag is cleared only if the store
            // supports iSMSStoreAdvanced2 and the message object still has New set, and only for
            // its first SmsID.
            dbProvider.UpdateMessage(msg.ID, "New", false, System.Data.DbType.Int32);
            // also call function from lib which unmarks new on the device
            if ((smsStore is SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced2) && msg.New)
            {
                try
                {
                    SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced2 sstore = (SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced2) smsStore;
                    sstore.ClearSMSUnreadFlag(msg.SmsID[0]);
                }
                catch (SOLRITOR.Communication.ComLibraryException e)
                {
                    throw e;
                }
            }

            if (SmsRead != null)
            {
                SmsRead(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Counts the number of new messages in the inbox folder
        /// </summary>
        /// <returns>The number of the new messages</returns>
        public int CountNewMessages()
        {
            return dbProvider.CountNewMessages();
        }

        public void MarkBoolValue(iMessage message, string column, bool value)
        {
            dbProvider.MarkBoolValue(message.ID, column, value);
        }

        #endregion

        #region Downloads
       

        public event EventHandler<TypedEventArgs<int>> DownloadsChanged;
        public event EventHandler<TypedEventArgs<SOLRITOR.Communication.ComLibraryException>> ThrowException;

        /// <summary>
        /// Starts the download procedures in another thread
        /// </summary>
        /// <param name="source">The source of the download</param>
        public void DownloadMessages(eDownloadSource source)
        {
            cMessageDownloader dlder = new cMessageDownloader(smsStore, this.dbProvider, this, device);

            // this downloads the sms from the device and replaces the existing in the database
            if ((source == eDownloadSource.MANUAL) || (source == eDownloadSource.INIT))
            {
                // A manual or initial download is a full reload, so both phone-backed folders are
                // cleared first and the downloader inserts every message again. Other sources only
                // add new or changed messages and mark them new, which is what later triggers the
                // notice in dlder_Done.
                dbProvider.EmptyFolder(FolderInbox);
                dbProvider.EmptyFolder(FolderSentPhone);
                dlder.ChangedOnly = false;
            }
            // this downloads the new or changed messages and inserts them in the database
            else
            {
                dlder.ChangedOnly = true;
                dlder.MarkNew = true;
            }

            dlder.Done += new EventHandler<TypedEventArgs<bool>>(dlder_Done);

            Thread tD = new Thread(new ThreadStart(dlder.UserDownloadThreadStarter));
            // The counter is raised before the thread starts, so listeners see the running
            // download at once. dlder_Done lowers it again when the download finishes.
            downloadsInProgress++;

            if (DownloadsChanged != null)
                DownloadsChanged(this, new TypedEventArgs<int>(downloadsInProgress));

            tD.Start();
            
            
        }
        #endregion

        #region Notify
        public event System.EventHandler ShowSmsManagerRequested;
        #endregion

        #region Events

        /// <summary>
        /// Delete support also requires the device to be online, unlike deviceInfo.SupportsDelete,
        /// which only records the store's capability.
        /// </summary>
        public bool SupportsDeleteMessage
        {
            get
            {
                return
                    device != null
                    &&
                    device.LineState == eLineState.ONLINE
                    &&
                    smsStore != null
                    &&
                    smsStore is SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced1;
            }
        }

        public bool SupportsGetChangedMessages
        {
            get
            {
                return
                    device != null
                    &&
                    device.LineState == eLineState.ONLINE
                    &&
                    smsStore != null
                    &&
                    smsStore is SOLRITOR.Communication.Interfaces.iSMSStoreAdvanced;
            }
        }

        public List<cSmsChatContactListItem> GetSmsChatContactList()
        {
            DataTable smsLst = this.dbProvider.GetContactsForSmsChat();
            Dictionary <string, cSmsChatContactListItem> smsChatList = new Dictionary<string, cSmsChatContactListItem>();

            //create list of smsChatContactListItems from the sms data
            string msgDate;
            cSmsChatContactListItem smsChatListItem;
            foreach (DataRow dr in smsLst.Rows)
            {
                // The text after the first dot is dropped before parsing, so only the part before
                // it is used for the time.
                msgDate = (string)dr[0];
                msgDate = msgDate.Split(new char[] { '.' })[0];

                smsChatListItem = new cSmsChatContactListItem(null, (string)dr[1], DateTime.Parse(msgDate));
                smsChatListItem.LatestContactType = eSmsChatListItemContactType.SMS;
                
                // Dictionary.Add throws ArgumentException on a repeated number, so the query must
                // return each number once.
                smsChatList.Add(smsChatListItem.ContactNumber, smsChatListItem);
            }

            //replace the items by the call history items where the last call is more recent than the last sms
            if (this.callHistory != null)
            {
                // Any failure while reading call history leaves the list built from messages
                // alone.
                try
                {
                    DataRow[] callHistoryLst = this.callHistory.SelectLastCallDate();

                    foreach (DataRow dr in callHistoryLst)
                    {
                        smsChatListItem = new cSmsChatContactListItem(null, (string)dr["number"], (DateTime)dr["lastCallDate"]);
                        smsChatListItem.LatestContactType = eSmsChatListItemContactType.CALLHISTORY;

                        // A call only replaces an entry whose number already has messages; numbers
                        // that only appear in call history are not added.
                        if (smsChatList.ContainsKey(smsChatListItem.ContactNumber))
                        {
                            if (smsChatList[smsChatListItem.ContactNumber].LatestContactTime < smsChatListItem.LatestContactTime)
                                smsChatList[smsChatListItem.ContactNumber] = smsChatListItem;
                        }
                    }
                }
                catch (Exception)
                {
                }

            }
            
            //create unique list, group contacts with same name into one and sort them
            List<cSmsChatContactListItem> smsChatListUnique = new List<cSmsChatContactListItem>();
            // Merging happens after the call-history replacement, so grouping compares the latest
            // contact of either kind.
            GroupSCContactsByID(smsChatList, smsChatListUnique);
            smsChatListUnique.Sort(new cSmsChatCLItemComparer());           
                
            return smsChatListUnique;
        }

        public List<cSmsChatListItem> GetSmsChatList(cSmsChatContactListItem contact)
        {
            ContactStruct cs;
            string[] phoneNumberPatterns;

            // With a matching contact, all of the contact's numbers are searched by their
            // seven-character suffix. Otherwise only the given number is used.
            if (addressBook != null)
            {
                if (addressBook.GetContactForPhoneNum(contact.ContactNumber, out cs))
                // Es wird alles fuer diesen Contact angezeigt
                {
                    phoneNumberPatterns = this.GetContactNumberPatterns(cs);
                }
                else
                // Es wird alles fuer diese Nummer angezeigt
                {
                    phoneNumberPatterns = new string[] { contact.ContactNumber };
                }
            }
            else
            {
                phoneNumberPatterns = new string[] { contact.ContactNumber };
            }

            // ================================= SMS CHAT ================================= 

            DataTable msgTable = this.dbProvider.GetSmsChat(phoneNumberPatterns);

            // ================================= SmsChat List ================================= 
            
            List<cSmsChatListItem> smsChatList = new List<cSmsChatListItem>(msgTable.Rows.Count);

            int msgFolderType;
            string msgText;
            DateTime msgTime;
            bool msgIsIncoming;
            cSmsChatListItem smsChatListItem;
            foreach (DataRow dr in msgTable.Rows)
            {
                // SQLite returns integers as long, so the value is unboxed as long before
                // narrowing to int.
                msgFolderType = (int)(long)dr["FolderType"];
                msgText = (string)dr["MsgText"];
                msgTime = (DateTime)dr["MsgTime"];
                // Only messages in Inbox-type folders count as incoming; all other folder types
                // show as outgoing.
                msgIsIncoming =  msgFolderType == (int)eFolderType.INBOX;

                 smsChatListItem = new cSmsChatListItem(msgIsIncoming, contact.NumberModified, msgText, msgTime);
                 smsChatListItem.Type = eSmsChatListItemContactType.SMS;

                smsChatList.Add(smsChatListItem);
             }

             if (this.callHistory != null)
             {
                 try
                 {
                     DataRow[] callHistoryLst = this.callHistory.SelectForPhoneNumber(phoneNumberPatterns);
                     bool cDirection;
                     DateTime cDateTime;

                     foreach (DataRow dr in callHistoryLst)
                     {
                         // Any call tag other than "OUT" is shown as incoming.
                         cDirection = ((string)dr["tag"] != "OUT");
                         cDateTime = (DateTime)dr["lastCallDate"];

                         cSmsChatListItem dataRowTmp = new cSmsChatListItem(cDirection, contact.NumberModified, null, cDateTime);
                         dataRowTmp.Type = eSmsChatListItemContactType.CALLHISTORY;

                         smsChatList.Add(dataRowTmp);
                     }
                 }
                 catch (Exception)
                 {
                 }
             }

             // Messages and calls are added unsorted and interleaved by a single sort.
             smsChatList.Sort(new cSmsChatListItemComparer());

            return smsChatList;
        }
        
        /// <summary>
        /// The tests run in order and the first one that returns decides. Nothing may move into the
        /// same folder or into a phone-backed folder. A Deleted message may only go back to its
        /// original path.
        /// </summary>
        public bool IsMovementLegal(iMessage message, iFolder folderTarget, eMessageOperation operation)
        {
            // Test 0
            if (message.Folder == folderTarget)
                return false;

            // Test 0.1
            if ((folderTarget == FolderInbox) || (folderTarget == FolderSentPhone))
                return false;

            // Test 1.
            if (message.Folder == inboxDir || message.Folder == sentPhDir)
            {
                // Moving a message out of a phone-backed folder deletes it from the phone, so the
                // move needs phone-side delete support and a valid SmsID. Copying does not.
                if (operation == eMessageOperation.MOVE)
                {
                    if (!deviceInfo.SupportsDelete || !message.SmsIDValid)
                        return false;
                }
            }

            // Test 2.
            // deleted can move only to its original destination
            if (message.Folder.Type == eFolderType.DELETED)
                return  message.OriginalPath.Equals(folderTarget.Path);

            // Test3.
            // test 3 some as test1 but reverse
            if (folderTarget.Type == eFolderType.OUTBOX)
            {
                // The outbox accepts messages that have at least one recipient. From Sent/From
                // Phone, a move also needs phone delete support; from other folders, only Drafts
                // and Sent types are accepted.
                if (operation == eMessageOperation.MOVE && message.Folder == FolderSentPhone)
                    return deviceInfo.SupportsDelete && message.NumberList.Count > 0;
                else
                    return (message.Folder.Type == eFolderType.DRAFTS || message.Folder.Type == eFolderType.SENT)
                        && message.NumberList.Count > 0;
            }

            // Test 5.
            // the rest can go only in same folder type
            if (folderTarget.Type != message.Folder.Type)
                return folderTarget.ContainsAttrib(eFolderAttribs.LIMIT_RECEIVED_SMS);

            // Test 6.
            // only folders with this attribute can re-order contents manually
            return folderTarget.ContainsAttrib(eFolderAttribs.CUSTOM_ORDER); 

        }

        /// <summary>
        /// Callback function that updates the Db if the connected device state has changed: online/offline
        /// </summary>
        public void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // When the device goes offline, the phone-backed folders are emptied because their
            // contents only mirror the phone. When it comes back online they are reloaded in full
            // and the outbox is retried.
            this.deviceInfo.DeviceOnline = _e.Device.LineState == eLineState.ONLINE ? true : false;

            if (this.deviceInfo.DeviceOnline == false)
            {
                if (dbProvider != null)
                {
                    if (FolderInbox != null)
                    {
                        dbProvider.EmptyFolder(FolderInbox);
                    }

                    if (FolderSentPhone != null)
                    {
                        dbProvider.EmptyFolder(FolderSentPhone);
                    }
                }
            }
            else
            {
                if (smsStore != null)
                {
                    smsStore.OnSMS -= smsEH;
                    smsStore.OnSMS += smsEH;

                    // A download needs both phone-backed folders, which exist only after the
                    // folder tree has been loaded.
                    if (FolderInbox != null && FolderSentPhone != null)
                    {
                        this.DownloadMessages(eDownloadSource.INIT);
                    }

                    CheckOutbox();
                    
                }
            }
        }

        private void dlder_Done(object sender, TypedEventArgs<bool> e)
        {
            cMessageDownloader dlder = sender as cMessageDownloader;

            if (FolderUpdated != null)
            {
                FolderUpdated(this, new TypedEventArgs<iFolder>(inboxDir));
                FolderUpdated(this, new TypedEventArgs<iFolder>(sentPhDir));
            }

            downloadsInProgress--;

            if (DownloadsChanged != null)
            {
                DownloadsChanged(this, new TypedEventArgs<int>(downloadsInProgress));
            }

            // Only incremental downloads set MarkNew, so a full reload never shows the new-message
            // notice.
            if (dlder.MarkNew && dlder.NewReceived)
            {
                if (NewSms != null)
                {
                    NewSms(this, new EventArgs());
                }

                FNotify fNotify = (FNotify)applicationFrame.CreateForm(delegate { return new FNotify(); });
                
                cNotifyData notifyData = new cNotifyData();
                notifyData.CaptionText = string.Format("{0} - [{1}]", textManager.GetText("JT_SMS_SMSMANAGER"), device.GetDeviceLabelShort());

                ContactStruct cs;
                string contactOrNumber;

                // The contact's name is shown when the address book knows the number; otherwise
                // the number itself is shown.
                if (addressBook != null)
                {
                    if (addressBook.GetContactForPhoneNum(dlder.NewNumber, out cs))
                    {
                        contactOrNumber = string.Format("{0} {1}", cs.FirstName, cs.LastName);
                    }
                    else
                    {
                        contactOrNumber = dlder.NewNumber;
                    }
                }
                else
                    contactOrNumber = dlder.NewNumber;

                notifyData.HeaderText = textManager.GetText("JT_SMS_NEWMSG");
                notifyData.HeaderVisible = true;
                notifyData.TextText = string.Format(textManager.GetText("JT_SMS_YOUHAVENEWSMS"), contactOrNumber);
                notifyData.TextVisible = true;
                notifyData.CloseButtonText = textManager.GetText("JT_SMS_CLOSE");
                // The notice closes on its own after 10000 ms, which is 10 seconds.
                notifyData.CloseTimeOut = 10000;
                fNotify.NotifyData = notifyData;

                fNotify.NotifyFormClosed = new dNotifyFormClosed(NotifyFormClose);

                applicationFrame.ShowForm(fNotify);
            }
        }

        void smsStore_OnSMS(object sender, SOLRITOR.Communication.Interfaces.cSMSEventArgs e)
        {
            this.DownloadMessages(eDownloadSource.ONSMS);
        }

        private void NotifyFormClose(object sender, cNotifyFormClosedEventArgs e)
        {
            if (wasStopped)
                return;

            // Both a manual close and a timeout ask for the SMS manager to be shown.
            if (e.Reason == eNotifyFormClosedReason.Manual || e.Reason == eNotifyFormClosedReason.TimeOut)
            {
                if (ShowSmsManagerRequested != null)
                {
                    ShowSmsManagerRequested(this, EventArgs.Empty);
                }
            }
        }

        // executed in a seperated thread
        private void sender_Done(object sender, SenderDoneEventArgs e)
        {
            // Runs on the sender's thread, not the UI thread.
            iMessageSender msgSender = (iMessageSender)sender;
            iMessage msg = (iMessage)msgSender.Message;

            // The timestamp is set before the move, so the message is stored in its new folder
            // with its send time.
            msg.TimeStamp();
            this.UpdateBeingSent(msg, false);

            // Moving the message out of the outbox is what lets the next CheckOutbox pick a
            // different first row. A sent message goes to Sent/From PC; any other result goes to
            // Drafts.
            if (e.Result == SendResult.Sent)
                MoveMessage(msg, FolderSentPC);
            else
                MoveMessage(msg, FolderDrafts);

            // set this to false to permit the next message to be sent
            sendInProgress = false;

            // check the outbox for messages to be sent.
            CheckOutbox();
        }
        #endregion
    }
}
