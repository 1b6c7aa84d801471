using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.SmsManager;
using CybeRa.UIBlocks.SmsRepository;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.SmsManager SMS manager on CybeRa.UIBlocks.SmsRepository's repository of a GDP-04 stand-in, opened with the SMS button of its device-state page; the
    // stand-in's inbox holds a message of SENDER, its call list a call of SENDER.
    public class SmsTests : IClassFixture<cSharedProgram>, IDisposable
    {
        const string SENDER = "+420601111111";
        readonly cProgram program;
        readonly cUIBlockManagerDevice device;
        readonly iSmsRepository repository;
        readonly FSmsManager sms;
        readonly TreeList tree;
        readonly GridView messages;
        readonly RibbonControl ribbon;
        // the user closes each message box, its text kept
        readonly Timer user = new Timer { Interval = 100 };
        readonly List<string> notices = new List<string>();

        public SmsTests(cSharedProgram _shared)
        {
            program = _shared.Program;
            user.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    notices.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                    box.Close();
                }
            };
            user.Start();
            device = program.PlugIn("GDP-04");
            program.Open(device, "JT_DS_DeviceState");
            repository = (iSmsRepository)device.GetUIBlocks().Single(b => b.Name == "SMS Repository");
            ((Button)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("simpleButton1", true).Single()).PerformClick();
            sms = (FSmsManager)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("FSmsManager", true).Single();
            tree = (TreeList)sms.Controls.Find("treeFolderBrowser", true).Single();
            messages = (GridView)((GridControl)sms.Controls.Find("gridMsgBrowser", true).Single()).MainView;
            ribbon = (RibbonControl)sms.Controls.Find("ribbonToolbar", true).Single();
        }

        public void Dispose()
        {
            foreach (Form editor in Application.OpenForms.Cast<Form>().Where(f => f.Name == "FSmsEditor").ToList())
                editor.Close();
            ((cDevice)device.Device).Disconnect();
            program.Folder.Unplug();
            cProgram.Pump(() => device.Device.LineState != eLineState.ONLINE, "the stand-in offline");
            user.Dispose();
        }

        // the folder's node in the manager's tree, focused: the manager lists the folder's messages
        internal static TreeListNode open(TreeList tree, iFolder _folder)
        {
            Stack<TreeListNode> nodes = new Stack<TreeListNode>(tree.Nodes.Cast<TreeListNode>());
            while (nodes.Peek().Tag != _folder)
                foreach (TreeListNode child in nodes.Pop().Nodes)
                    nodes.Push(child);
            return tree.FocusedNode = nodes.Peek();
        }

        // the texts of the messages the manager lists
        internal static List<string> texts(GridView messages)
        {
            return Enumerable.Range(0, messages.RowCount).Select(r => (string)messages.GetDataRow(r)["MsgText"]).ToList();
        }

        // the listed message of the text selected, then the ribbon's button clicked
        void click(string _button, string _text = null)
        {
            if (_text != null)
                messages.FocusedRowHandle = texts(messages).IndexOf(_text);
            ribbon.Items[_button].PerformClick();
        }

        // a message written in the SMS editor opened with New, then its Send or Save clicked
        void write(string _text, string _number, string _button)
        {
            click("btnNewMsg");
            Form editor = Application.OpenForms.Cast<Form>().Single(f => f.Name == "FSmsEditor");
            editor.Controls.Find("memoEdit", true).Single().Text = _text;
            editor.Controls.Find("popupContainerEditNumber", true).Single().Text = _number;
            DevExpress.XtraBars.BarItem button = ((RibbonControl)editor.Controls.Find("ribbonControl1", true).Single()).Items[_button];
            cProgram.Pump(() => button.Enabled, _button);
            button.PerformClick();
            editor.Close();
        }

        // The device's messages are listed in the inbox once, with their time; a long message sent from the SMS
        // editor goes to the device in parts, and Download lists it in the phone's sent folder as one message.
        [Fact]
        public void Download_StoresTheInboxAndJoinsAMessageInParts()
        {
            open(tree, repository.FolderInbox);
            cProgram.Pump(() => texts(messages).Contains("Hello from the stand-in") && texts(messages).Contains("Call me back, please"), "the inbox");
            Assert.Single(texts(messages), "Hello from the stand-in");
            Assert.Equal(new DateTime(2024, 5, 6, 9, 10, 0), messages.GetDataRow(texts(messages).IndexOf("Hello from the stand-in"))["MsgTime"]);

            string text = "A long message " + Guid.NewGuid().ToString("N") + ", " + new string('x', 150) + ", sent in parts";
            write(text, "+420777000111", "btnSend");
            cProgram.Pump(() => program.Folder.Output.Split('\n').Count(l => l.Contains("SMS sent") && l.Contains("+420777000111")) == 2, "the message sent in two parts");
            click("btnDwlMsg");
            open(tree, repository.FolderSentPhone);
            cProgram.Pump(() => texts(messages).Contains(text), "the message downloaded");
            Assert.Single(texts(messages), text);
        }

        // CybeRa.UIBlocks.SmsEditor/CybeRa.UIBlocks.SmsManager/CybeRa.UIBlocks.SmsRepository: a message written in the SMS editor that New message opens, to two recipients, is sent to the device
        // one message each and lands in the repository's From PC folder.
        [Fact]
        public void Editor_SendsAMessageToTwoRecipients()
        {
            string text = "To two " + Guid.NewGuid().ToString("N");
            write(text, "+420111;+420222", "btnSend");
            DataRow[] sent = null;
            cProgram.Pump(() => (sent = repository.GetFolderContents(repository.FolderSentPC).Select("MsgText = '" + text + "'")).Length == 2, "the two messages");
            Assert.Equal(new[] { "+420111", "+420222" }, sent.Select(r => (string)r["Numbers"]).OrderBy(n => n));
            cProgram.Pump(() => program.Folder.Output.Contains("to +420111: \"" + text + "\"") && program.Folder.Output.Contains("to +420222: \"" + text + "\""), "the two messages at the device");
        }

        // CybeRa.UIBlocks.SmsEditor: in the SMS editor that New message opened, Send goes off once the device is offline, and stays off
        // when the user then edits the numbers, and when the device is back online with the numbers emptied;
        // it comes on there with a number.
        [Fact]
        public void Editor_SendStaysOffWhileOfflineWhenTheNumbersAreEdited()
        {
            click("btnNewMsg");
            Form editor = cUser.SmsEditor();
            Control numbers = editor.Controls.Find("popupContainerEditNumber", true).Single();
            BarItem send = ((RibbonControl)editor.Controls.Find("ribbonControl1", true).Single()).Items["btnSend"];
            numbers.Text = SENDER;
            cProgram.Pump(() => send.Enabled, "Send");
            program.Folder.Unplug();
            cProgram.Pump(() => !send.Enabled, "Send off with the stand-in offline");
            numbers.Text = SENDER + ";+420602222222";
            Assert.False(send.Enabled);
            bool online = false;
            device.Device.DeviceLineStateChanged += delegate { online = device.Device.LineState == eLineState.ONLINE; };
            numbers.Text = "";
            program.Folder.PlugIn("GDP-04");
            cProgram.Pump(() => online, "the stand-in online again");
            Assert.False(send.Enabled);
            numbers.Text = SENDER;
            Assert.True(send.Enabled);
        }

        // A draft saved in the SMS editor, deleted in Drafts, goes to the recycle bin (Deleted) and is
        // restored to Drafts.
        [Fact]
        public void Draft_DeletedToRecycleBinAndRestored()
        {
            string draft = "draft " + Guid.NewGuid().ToString("N");
            write(draft, SENDER, "btnSave");
            open(tree, repository.FolderDrafts);
            cProgram.Pump(() => texts(messages).Contains(draft), "the draft");

            click("btnDelMsg", draft);
            Assert.DoesNotContain(draft, texts(messages));
            open(tree, repository.FolderDeleted);
            Assert.Contains(draft, texts(messages));

            click("btnRstMsg", draft);
            Assert.DoesNotContain(draft, texts(messages));
            open(tree, repository.FolderDrafts);
            Assert.Contains(draft, texts(messages));
        }

        // A folder made in Drafts is named by the user; a second one given the same name keeps its own; a rename
        // is stored; Delete folder takes it out of the tree and the database; the folder menu of a right-clicked folder not selected (Inbox) makes the folder there.
        [Fact]
        public void Folder_CreatedRenamedAndNameClashRefused()
        {
            string guid = Guid.NewGuid().ToString("N"), work = "Work " + guid, old = "Old " + guid;
            Func<List<string>> stored = () =>
            {
                SQLiteDatabaseProvider database = new SQLiteDatabaseProvider("Data Source=" + Path.Combine(cProgram.DataFolder, "CybeRa.sqlite"));
                return database.GetFoldersByParent(repository.FolderDrafts.ID).Select(id => database.GetFolderById(id).Name).ToList();
            };
            TreeListNode drafts = open(tree, repository.FolderDrafts);
            // the user types the name into the folder's cell the button opened (drawn), then goes back to Drafts
            Action<string, string> type = (_button, _name) =>
            {
                click(_button);
                tree.Refresh();
                tree.ActiveEditor.Text = _name;
                tree.FocusedNode = drafts;
            };
            Func<string, TreeListNode> listed = _name => drafts.Nodes.Cast<TreeListNode>().SingleOrDefault(n => n.GetDisplayText("FOLDER") == _name);

            type("btnMkDir", work);
            Assert.NotNull(listed(work));
            Assert.Contains(work, stored());
            type("btnMkDir", work);
            Assert.NotNull(listed(work));
            Assert.Single(stored(), work);

            tree.FocusedNode = listed(work);
            type("btnRnDir", old);
            Assert.Null(listed(work));
            Assert.NotNull(listed(old));
            Assert.Contains(old, stored());
            Assert.DoesNotContain(work, stored());
            tree.FocusedNode = listed(old);
            click("btnRmDir");
            Assert.Null(listed(old));
            Assert.DoesNotContain(old, stored());

            // the user right-clicks Inbox's cell, Drafts selected, and picks New folder in the menu shown
            TreeListNode inbox = tree.Nodes.Cast<TreeListNode>().Single(n => n.Tag == repository.FolderInbox);
            Point cell = Enumerable.Range(0, tree.Height).Select(y => new Point(tree.Width / 2, y)).First(p => tree.CalcHitInfo(p).Node == inbox && tree.CalcHitInfo(p).HitInfoType == HitInfoType.Cell);
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X, cell.Y, 0) });
            PopupMenu menu = (PopupMenu)sms.GetType().GetField("popupFolder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sms);
            ((ContextMenuStrip)menu.GetType().GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu)).Items.Cast<ToolStripItem>().Single(i => i.Text == ribbon.Items["btnMkDir"].Caption).PerformClick();
            tree.Refresh();
            tree.ActiveEditor.Text = work;
            tree.FocusedNode = drafts;
            Assert.Single(inbox.Nodes.Cast<TreeListNode>(), n => n.GetDisplayText("FOLDER") == work);

            // the folder tree rebuilt (as a failed restore does) focuses the selected subfolder again
            iFolder selected = (iFolder)(tree.FocusedNode = inbox.Nodes.Cast<TreeListNode>().Single(n => n.GetDisplayText("FOLDER") == work)).Tag;
            ((cFolderBrowser)sms.GetType().GetField("folderBrowser", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sms)).Refresh();
            Assert.Same(selected, tree.FocusedNode.Tag);
        }

        // The SMS chat lists the sender once; chosen, it shows what came from it: its message and its call.
        [Fact]
        public void Chat_ListsTheSenderWithWhatCameFromIt()
        {
            open(tree, repository.FolderInbox);
            cProgram.Pump(() => texts(messages).Contains("Hello from the stand-in"), "the inbox");
            tree.FocusedNode = tree.Nodes.Cast<TreeListNode>().Single(n => n.Tag == null);
            List<cSmsChatContactListItem> contacts = (List<cSmsChatContactListItem>)messages.GridControl.DataSource;
            messages.FocusedRowHandle = contacts.FindIndex(c => c.ContactNumber == SENDER);
            Assert.Single(contacts, c => c.ContactNumber == SENDER);
            GridControl chat = (GridControl)sms.Controls.Find("gridSmsChat", true).Single();
            Assert.Equal(new[] { "2024-05-06 09:10 Hello from the stand-in", "2024-05-06 09:15 " },
                ((List<cSmsChatListItem>)chat.DataSource).Where(c => c.Received).Select(c => c.Time + " " + c.Text).OrderBy(t => t));
        }
    }
}
