using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.SmsRepository;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace CybeRa.Tests
{
    // 031 SMS repository (with its SQLite provider and SMSEx on 007's cPDU) and 030 SMS manager of the program's GDP-04
    // stand-in, whose inbox holds two messages.
    [Collection("Demos")]
    public class SmsTests
    {
        const string SENDER = "+420601111111";
        readonly cDemoProgram demos;
        public SmsTests(cDemoProgram _demos) { demos = _demos; }

        cUIBlockManagerDevice device { get { return demos.Connect("GDP-04"); } }

        iSmsRepository repository { get { return (iSmsRepository)device.GetUIBlocks().Single(b => b.Name == "SMS Repository"); } }

        List<string> texts(iFolder _folder)
        {
            List<string> texts = new List<string>();
            foreach (DataRow row in repository.GetFolderContents(_folder).Rows)
                texts.Add(repository.FetchMessage(row).MessageText);
            texts.Sort();
            return texts;
        }

        // Job 111: the device's messages land in the inbox with their sender and time; a long message sent through the
        // device in parts is read back from its sent list as one message.
        [Fact]
        public void Download_StoresTheDevicesMessagesWithPartsJoined()
        {
            demos.Run(() =>
            {
                Assert.Equal(new[] { "Call me back, please", "Hello from the stand-in" }, texts(repository.FolderInbox));
                iMessage hello = repository.FetchMessage(repository.GetFolderContents(repository.FolderInbox).Rows.Cast<DataRow>()
                    .Single(r => repository.FetchMessage(r).MessageText == "Hello from the stand-in"));
                Assert.Equal(SENDER, hello.NumberString);
                Assert.Equal(new DateTime(2024, 5, 6, 9, 10, 0), hello.MessageTime);

                string text = "A long message, " + new string('x', 150) + ", sent in parts";
                iMessageBase message = new cMessageBase();
                message.MessageText = text;
                message.NumberString = "+420777000111";
                ((iSmsEditor)device.GetUIBlocks().Single(b => b.Name == "SMS Editor")).GetSender(message).Send();
                cProgram.Pump(() => repository.GetFolderContents(repository.FolderSentPC).Select("MsgText = '" + text + "'").Length == 1, "the message sent");
                ((cDevice)device.Device).Disconnect();
                cProgram.Pump(() => texts(repository.FolderSentPhone).Contains(text), "the message read back from the device");
            });
        }

        // Jobs 109, 113: a saved draft deleted without "no recycle bin" goes to Deleted and is restored to Drafts.
        [Fact]
        public void Draft_DeletedToRecycleBinAndRestored()
        {
            demos.Run(() =>
            {
                iMessage draft = repository.CreateMessage();
                draft.MessageText = "draft " + Guid.NewGuid();
                draft.NumberString = SENDER;
                draft.TimeStamp();
                draft.Folder = repository.FolderDrafts;
                repository.SaveMessage(draft);
                Assert.Contains(draft.MessageText, texts(repository.FolderDrafts));

                repository.DeleteMessage(draft, false);
                Assert.DoesNotContain(draft.MessageText, texts(repository.FolderDrafts));
                Assert.Contains(draft.MessageText, texts(repository.FolderDeleted));

                iMessage deleted = repository.FetchMessage(repository.GetFolderContents(repository.FolderDeleted).Rows.Cast<DataRow>()
                    .Single(r => repository.FetchMessage(r).MessageText == draft.MessageText));
                deleted.Folder = repository.FolderDeleted;
                Assert.True(repository.RestoreMessage(deleted));
                Assert.Contains(draft.MessageText, texts(repository.FolderDrafts));
            });
        }

        // Job 112: a new folder is stored, a sibling of the same name is refused, a rename is stored (its new name
        // taken, its old one free).
        [Fact]
        public void Folder_CreatedRenamedAndNameClashRefused()
        {
            demos.Run(() =>
            {
                iFolder folder = repository.CreateFolder(repository.FolderDrafts, "Work");
                Assert.Throws<NameAlreadyExistsException>(() => repository.CreateFolder(repository.FolderDrafts, "Work"));
                repository.RenameFolder(folder, "Old");

                Assert.Throws<NameAlreadyExistsException>(() => repository.CreateFolder(repository.FolderDrafts, "Old"));
                repository.DeleteFolder(repository.CreateFolder(repository.FolderDrafts, "Work"), false);
                repository.DeleteFolder(folder, false);
            });
        }

        // Job 114: the chat lists each sender once, with what came from it: its message and its call (no text).
        [Fact]
        public void Chat_ListsTheSendersWithTheirReceivedMessages()
        {
            demos.Run(() =>
            {
                cSmsChatContactListItem contact = repository.GetSmsChatContactList().Single(c => c.ContactNumber == SENDER);
                Assert.Equal(new[] { "2024-05-06 09:10 Hello from the stand-in", "2024-05-06 09:15 " },
                    repository.GetSmsChatList(contact).Where(c => c.Received).Select(c => c.Time + " " + c.Text).OrderBy(t => t));
            });
        }

        // Job 110: the SMS button of the device-state page opens FSmsManager in the main window; its tree shows the
        // folders.
        [Fact]
        public void Manager_ShowsTheFolderTree()
        {
            demos.Run(() =>
            {
            cUIBlockManagerDevice manager = device;
            demos.Program.MainForm.Show();
            demos.Program.MainForm.showMenuItem(demos.Program.Item(manager, "JT_DS_DeviceState"));
            Control sms = demos.Program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("UC_SMS2", true).Single();
            ((Button)sms.Controls.Find("simpleButton1", true).Single()).PerformClick();
            Control form = demos.Program.MainForm.MainTabControl.SelectedTabPage.Controls[0];
                Assert.Equal("FSmsManager", form.Name);
                List<string> folders = new List<string>();
                foreach (TreeListNode node in ((TreeList)form.Controls.Find("treeFolderBrowser", true)[0]).Nodes)
                    folders.Add((string)node.GetValue(0));
                Assert.Equal(new[] { "Inbox", "Sent", "Outbox", "Deleted", "Drafts", "SMS Chat" }, folders);
                demos.Program.MainForm.Hide();
            });
        }
    }
}
