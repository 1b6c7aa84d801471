/*
 * Represents one SMS in the repository, extending cMessageBase with folder placement, multipart
 * data, status-report flags, a device id and the raw PDU. It is filled either from a device PDU
 * through Fetch(cVPDU, ...), which parses the PDU with PDULib.SMSEx, or from another message base,
 * and it can be copied with Clone. CreateDivided and SetPart assemble a multipart message inside
 * its text by replacing numbered placeholders one part at a time. The Folder setter keeps FolderID
 * and the original folder and path in step.
 */
using System;
using System.Collections.Generic;
using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.SmsRepository
{
    public class cMessage : cMessageBase, iMessage
    {

        #region constructor
        public cMessage()
        {
        }
        public cMessage(iMessageBase msgBase): base(msgBase)
        {
        }
        #endregion

        #region miscellaneous methods
        public iMessage Clone()
        {
            // Builds the copy through the property setters. The PDU array is copied and the SmsID
            // list is rebuilt from its string form, while the folder object is shared. Folder is
            // assigned before FolderID, OriginalPath and OriginalFolderID, so those explicit
            // copies overwrite whatever the Folder setter derived.
            return new cMessage()
                {
                    ID = this.ID,
                    PDU = this.pdu == null ? null : (Byte[])this.PDU.Clone(),
                    Folder = this.folder,
                    FolderID = this.folderId,
                    MessageText = this.text,
                    MessageType = this.type,
                    MessageTime = this.messageTime,
                    InParts = this.inParts,
                    InPartsID = this.inPartsId,
                    Part = this.part,
                    TotalParts = this.totalParts,
                    StatusReport = this.statusReport,
                    StatusReportReceived = this.statusReportReceived,
                    Name = this.name,
                    OriginalPath = this.originalPath,
                    OriginalFolderID = this.originalFolderId,
                    DeviceID = this.deviceId,
                    SmsIDAsString = this.SmsIDAsString,
                    SendFailed = this.sendFailed,
                    New = this._new,
                    IsBeingSent = this.isBeingSent,
                    NumberString = this.NumberString
                };
        }

        /// <summary>
        /// vytvori ze zpravy zpravu rozdelenou do casti, hodi se pro ukladani listu
        /// </summary>
        public void CreateDivided(int inPartsID, int totalParts)
        {
            // Each part becomes a three-char placeholder: char 1, the part number cast to a char,
            // then char 1. With totalParts = 3 the text is nine chars holding placeholders for
            // parts 1, 2 and 3 in order. A totalParts of 0 or less leaves the text empty.
            this.inPartsId = inPartsID;
            this.totalParts = totalParts;
            this.inParts = true;
            this.text = string.Empty;
            this.part = 0;
            for (int i = 1; i <= totalParts; i++ )
            {
                this.text += "\x1" + (char)i + "\x1";

            }
        }
        /// <summary>
        /// nastavi cast zpravy (se zpravou v divided stringu)
        /// </summary>
        public bool SetPart(int part, string partText)
        {
            // Rebuilds the placeholder written by CreateDivided and swaps in the part's text. It
            // returns false when the placeholder is absent, which covers a part number outside
            // 1..totalParts and a part already set, so a duplicate part is never written twice.
            string search = "\x1" + (char)part + "\x1";
            if (!this.text.Contains(search)) return false;
            this.text = this.text.Replace(search, partText);
            return true;
        }
        #endregion
        #region Methods

        #region Equals
        public bool Equals(iMessage message)
        {
            // The cast throws InvalidCastException for any iMessage that is not a cMessage.
            // Messages are equal when their number lists match item by item in the same order and
            // their texts and times are equal; ID, folder and PDU are ignored.
            cMessage Message = (cMessage)message;
            
            if (Message.numberList.Count != this.numberList.Count)
                return false;
            for (int i = 0; i < Message.numberList.Count; i++)
                if (!Message.numberList[i].Equals(this.numberList[i]))
                    return false;

            if(Message.text != this.text)
                return false;

            if(Message.messageTime != this.messageTime)
                return false;

            return true;
        }
        #endregion

        #region TimeStamp
        public void TimeStamp()
        {
            this.messageTime = DateTime.Now;
        } 
        #endregion


        /// <summary>
        /// Metoda nastavi vlastnosti objektu dle PDU
        /// </summary>
        public void Fetch(cVPDU VPDU, eMessageListType type)
        {
            this.PDU = VPDU.PDU;

            // The raw bytes are turned into a string and parsed by SMSEx, which supplies the text,
            // the multipart fields and the phone number read below.
            string pdu = PDUConvert.ToString(this.pdu);
            PDULib.SMSEx smsEx = new PDULib.SMSEx();
            PDULib.SMSEx.Fetch(smsEx, ref pdu);


            this.ID = -1;
            this.MessageText = smsEx.Message;
            // A null parsed text is replaced by an empty string.
            if (this.text == null) this.text = "";
            // Inbox messages take the delivery time, and every other list type takes the sending
            // time.
            this.MessageTime = type == eMessageListType.Inbox ? VPDU.DeliveryDateTime : VPDU.SendingDateTime;
            this.InParts = smsEx.InParts;
            this.InPartsID = smsEx.InPartsID;
            this.Part = smsEx.Part;
            this.TotalParts = smsEx.TotalParts;
            this.statusReport = VPDU.StatusReport;
            this.statusReportReceived = VPDU.StatusReportReceived;
            // New changes only when the device reports support for an unread flag; otherwise it
            // keeps its current value.
            if(VPDU.UnreadSMSSupported) this.New = VPDU.UnreadSMS;
            try
            {
                // If reading SMSId throws ComLibraryException, "-1" is stored, which the
                // SmsIDAsString setter turns into an empty id list.
                this.SmsIDAsString = VPDU.SMSId.ToString();
            }
            catch (ComLibraryException)
            {
                this.SmsIDAsString = "-1";
            }

            // Replaces any earlier numbers with the single number from the PDU.
            this.numberList.Clear();
            this.NumberList.Add(smsEx.PhoneNumber);

        }
        public void Fetch(iMessageBase msgBase)
        {
            // Copies only the text, the number string and the ID; every other field keeps its
            // value.
            this.text = msgBase.MessageText;
            this.NumberString = msgBase.NumberString;
            this.id = msgBase.ID;
        }

        #endregion

        #region Overriden methods

        public override string ToString()
        {
            // The time is written as year-month-day and 24-hour hours:minutes, followed by the
            // number string in parentheses, a colon and the text.
            return string.Format("{0} ({1}): {2}",messageTime.ToString("yyyy-MM-dd HH:mm"),NumberString,MessageText);
        }
        #endregion

        /// <summary>
        /// A fresh message has -1 in its folder, type, part, status-report, original-folder and
        /// device fields, empty name and path, and TotalParts 1.
        /// </summary>
        private long folderId = -1;
        private int type = -1;
        private int inPartsId = -1;
        private int part = -1;
        private int totalParts = 1;
        private int statusReport = -1;
        private string name = string.Empty;
        private string originalPath = string.Empty;
        private long originalFolderId = -1;
        private int deviceId = -1;
        private List<uint> smsId = new List<uint>();

        #region Properties

        #region MessageTime
        public DateTime MessageTime
        {
            get { return messageTime; }
            set { messageTime = value; }
        }
        #endregion

        #region MessageTimeAsString
        public string MessageTimeAsString
        {
            // Day and month have no leading zeros and the time uses 24 hours with seconds. For
            // example, day 3 of month 4 at 9:05:07 gives "3.4." plus the four-digit year and "
            // 09:05:07".
            get { return messageTime.ToString("d.M.yyyy HH:mm:ss"); }
        }
        #endregion

        #region SmsID
        public List<uint> SmsID
        {
            get { return smsId; }
            set { smsId = value; }
        }
        #endregion
        #region SmsIDAsString
        public string SmsIDAsString
        {
            // Joins the ids with semicolons, so [5, 12] gives "5;12" and an empty list gives an
            // empty string.
            get
            {
                List<string> res = new List<string>(this.smsId.Count);
                foreach(uint i in this.smsId)
                {
                    res.Add(i.ToString());
                }

                return string.Join(";", res.ToArray());
            }
            // Replaces the list. Null or empty text leaves it empty and "-1" entries are skipped.
            // Every other entry goes through uint.Parse, which throws on text that is not an
            // unsigned 32-bit number and keeps the ids parsed so far. For example, "5;-1;12" gives
            // [5, 12].
            set
            {
                smsId.Clear();
                if (value == null || value == "") return;
                string[] parts = value.Split(';');
                foreach (string i in parts)
                {
                    if (i != "-1")
                        smsId.Add(uint.Parse(i));
                }
            }
        }
        #endregion
        #region SmsIDValid
        public bool SmsIDValid
        {
            get
            {
                    // A null or empty id list counts as invalid.
                    if (this.smsId == null || this.smsId.Count == 0)
                        return false;

                    foreach (uint i in this.smsId)
                        if (i == ulong.MaxValue) return false;

                    return true;
            }
        }
        #endregion

        #region PDU
        public byte[] PDU
        {
            get { return pdu; }
            set { pdu = value; }
        }
        #endregion
        #region Folder
        /// <summary>
        /// Assigning a folder other than a filter or the Deleted folder also records it as the
        /// original location, where RestoreMessage returns a deleted message; filter and Deleted
        /// folders change only FolderID.
        /// </summary>
        public iFolder Folder
        {
            get { return folder; }
            // Assigning null clears Folder but leaves FolderID and the original folder and path
            // unchanged. A folder with a null Path keeps the previous OriginalPath while still
            // updating OriginalFolderID.
            set 
            { 
                folder = value;
                if(folder != null)
                {
                    folderId = value.ID;
                    if(folder.Type != eFolderType.Filter && folder.Type != eFolderType.Deleted)
                    {
                        if (folder.Path != null)
                            originalPath = folder.Path;
                        originalFolderId = folder.ID;
                    }
                }
            }
        }
        #endregion
        #region FolderID
        public long FolderID
        {
            get { return folderId; }
            set { folderId = value; }
        }
        #endregion
 
        #region MessageType
        public  int MessageType
        {
            get { return type; }
            set { type = value; }
        }
        #endregion

        #region InParts
        public bool InParts
        {
            get { return inParts; }
            set { inParts = value; }
        }
        #endregion
        #region InPartsID
        public int InPartsID
        {
            get { return inPartsId; }
            set { inPartsId = value; }
        }
        #endregion
        #region Part
        public int Part
        {
            get { return part; }
            set { part = value; }
        }
        #endregion
        #region TotalParts
        public int TotalParts
        {
            get { return totalParts; }
            set { totalParts = value; }
        }
        #endregion
        #region StatusReport
        public int StatusReport
        {
            get { return statusReport; }
            set { statusReport = value; }
        }
        #endregion
        #region StatusReportReceived
        public bool StatusReportReceived
        {
            get { return statusReportReceived; }
            set { statusReportReceived = value; }
        }
        #endregion
        #region Name
        public new string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
        #region OriginalPath
        public string OriginalPath
        {
            get { return originalPath; }
            set { originalPath = value; }
        }
        #endregion
        #region OriginalFolderID
        public long OriginalFolderID
        {
            get { return originalFolderId; }
            set { originalFolderId = value; }
        }
        #endregion
        #region DeviceID
        public int DeviceID
        {
            get { return deviceId; }
            set { deviceId = value; }
        }
        #endregion
        #region New
        public bool New
        {
            get { return _new; }
            set { _new = value; }
        }
        #endregion
        #region SendFailed
        public bool SendFailed
        {
            get { return sendFailed; }
            set { sendFailed = value; }
        }
        #endregion
        #region IsBeingSent
        public bool IsBeingSent
        {
            get { return isBeingSent; }
            set { isBeingSent = value; }
        }
        #endregion
        #endregion

        private DateTime messageTime;
        private byte[] pdu;
        private iFolder folder;
        private bool inParts;
        private bool statusReportReceived;
        private bool _new;
        private bool sendFailed;
        private bool isBeingSent;
    }
}
