using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.SmsManager;
using CybeRa.UIBlocks.SmsRepository;
using CybeRa.UIBlocks.TextManager;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using Xunit;

namespace CybeRa.Tests
{
    // 031 SMS repository (with its SQLite provider and SMSEx on 007's cPDU) and 030 SMS manager,
    // on a fresh SQLite file and an online device whose driver's iSMSStore holds the inbox below.
    public class SmsTests : IDisposable
    {
        const string SENDER = "+420123456789";
        readonly string dir = Path.Combine(Path.GetTempPath(), "CybeRaSmsTests_" + Guid.NewGuid().ToString("N"));
        readonly string connection;
        readonly cSmsRepositoryUIBlock repository = new cSmsRepositoryUIBlock();
        readonly cDevice device;

        // The driver's SMS store: the inbox as the device sends it (vPDUs of a 17-byte header
        // and an SMS-DELIVER), nothing sent from the phone.
        class cSmsStore : iSMSStore
        {
            public cVPDUArray GetSMS(eMessageListType _list)
            {
                if (_list != eMessageListType.Inbox)
                    return new cVPDUArray(new byte[0], _list);
                List<byte> buffer = new List<byte>();
                // a plain message, then the two parts of a long one, the second part first
                foreach (string pdu in new string[] { Deliver("", "Hello"), Deliver("0500032A0202", "part two"), Deliver("0500032A0201", "Part one, ") })
                {
                    byte[] header = new byte[17];
                    int length = header.Length + pdu.Length / 2;
                    header[0] = (byte)length; header[2] = 1;
                    header[5] = 24; header[6] = 5; header[7] = 6; header[8] = 7; header[9] = 8; header[10] = 9;
                    buffer.AddRange(header);
                    for (int i = 0; i < pdu.Length; i += 2)
                        buffer.Add(Convert.ToByte(pdu.Substring(i, 2), 16));
                }
                return new cVPDUArray(buffer.ToArray(), _list);
            }
            public event dSMSEventHandler OnSMS;

            // UCS2 SMS-DELIVER from SENDER, no service centre, optional user data header
            static string Deliver(string _udh, string _text)
            {
                string data = BitConverter.ToString(Encoding.BigEndianUnicode.GetBytes(_text)).Replace("-", "");
                return "00" + (_udh == "" ? "04" : "44") + "0C91241032547698" + "0008" + "42506070809000"
                    + (_udh.Length / 2 + _text.Length * 2).ToString("X2") + _udh + data;
            }
        }

        public SmsTests()
        {
            Directory.CreateDirectory(dir);
            iLogInterface log = cBlocksDouble<iLogInterface>.Empty();
            device = new cDevice(new cDeviceBasicParams { Name = "GDP-04", SerialNumber = "1" }, log, dir);
            connection = "Data Source=" + Path.Combine(dir, "CybeRa.sqlite") + ";Version=3;";
            repository.ApplicationDatabaseConnectionString = connection;
            repository.SetDevice(device);
            repository.SetRequestedInterface(new cSmsStore());
            repository.SetRequestedInterface(log);
            // the device is online, so Start reads the driver's messages in the background
            ManualResetEvent downloaded = new ManualResetEvent(false);
            repository.DownloadsChanged += delegate(object _sender, TypedEventArgs<int> _e) { if (_e.Value == 0) downloaded.Set(); };
            repository.Start();
            Assert.True(downloaded.WaitOne(20000));
        }

        public void Dispose()
        {
            repository.Stop();
            Directory.Delete(dir, true);
        }

        List<string> Texts(iFolder _folder)
        {
            List<string> texts = new List<string>();
            foreach (DataRow row in repository.GetFolderContents(_folder).Rows)
                texts.Add(repository.FetchMessage(row).MessageText);
            texts.Sort();
            return texts;
        }

        // Job 111: the device's messages land in the inbox, the two parts joined into one message.
        [Fact]
        public void Download_StoresInboxWithPartsJoined()
        {
            Assert.Equal(new[] { "Hello", "Part one, part two" }, Texts(repository.FolderInbox));
            iMessage joined = repository.FetchMessage(repository.GetFolderContents(repository.FolderInbox).Select("InParts = 1")[0]);
            Assert.Equal(SENDER, joined.NumberString);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), joined.MessageTime);
            Assert.Empty(Texts(repository.FolderSentPhone));
        }

        // Jobs 109, 113: a saved draft deleted without "no recycle bin" goes to Deleted and is
        // restored to Drafts.
        [Fact]
        public void Draft_DeletedToRecycleBinAndRestored()
        {
            iMessage draft = repository.CreateMessage();
            draft.MessageText = "draft";
            draft.NumberString = SENDER;
            draft.TimeStamp();
            draft.Folder = repository.FolderDrafts;
            repository.SaveMessage(draft);
            Assert.Equal(new[] { "draft" }, Texts(repository.FolderDrafts));

            repository.DeleteMessage(draft, false);
            Assert.Empty(Texts(repository.FolderDrafts));
            Assert.Equal(new[] { "draft" }, Texts(repository.FolderDeleted));

            iMessage deleted = repository.FetchMessage(repository.GetFolderContents(repository.FolderDeleted).Rows[0]);
            deleted.Folder = repository.FolderDeleted;
            Assert.True(repository.RestoreMessage(deleted));
            Assert.Equal(new[] { "draft" }, Texts(repository.FolderDrafts));
        }

        // Job 112: a new folder is stored, a sibling of the same name is refused, a rename is stored.
        [Fact]
        public void Folder_CreatedRenamedAndNameClashRefused()
        {
            iFolder folder = repository.CreateFolder(repository.FolderDrafts, "Work");
            Assert.Throws<NameAlreadyExistsException>(() => repository.CreateFolder(repository.FolderDrafts, "Work"));
            repository.RenameFolder(folder, "Old");

            SQLiteDatabaseProvider database = new SQLiteDatabaseProvider(connection);
            List<long> drafts = database.GetFoldersByParent(repository.FolderDrafts.ID);
            Assert.Equal("Old", database.GetFolderById(Assert.Single(drafts)).Name);
        }

        // Job 114: the chat lists the sender once, with both received messages.
        [Fact]
        public void Chat_ListsSenderWithReceivedMessages()
        {
            cSmsChatContactListItem contact = Assert.Single(repository.GetSmsChatContactList());
            Assert.Equal(SENDER, contact.ContactNumber);
            List<cSmsChatListItem> chat = repository.GetSmsChatList(contact);
            Assert.Equal(2, chat.Count);
            Assert.True(chat.TrueForAll(delegate(cSmsChatListItem _i) { return _i.Received; }));
        }
    }
}
