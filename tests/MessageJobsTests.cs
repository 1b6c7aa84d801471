using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.SmsManager;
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
    // CybeRa.UIBlocks.SmsManager's message operations in the SMS manager of a GDP-04 stand-in of its own serial number (the repository keeps
    // messages per device), opened with the SMS button of its device-state page; its inbox holds "Hello from the
    // stand-in" of +420601111111 and "Call me back, please" of +420602222222.
    public class MessageJobsTests : IClassFixture<cSharedProgram>, IDisposable
    {
        const string HELLO = "Hello from the stand-in", CALL_ME = "Call me back, please";
        readonly cProgram program;
        readonly iSmsRepository repository;
        readonly FSmsManager sms;
        readonly TreeList tree;
        readonly GridView messages;
        readonly RibbonControl ribbon;

        public MessageJobsTests(cSharedProgram _shared)
        {
            program = _shared.Program;
            cUIBlockManagerDevice device = program.PlugIn("GDP-04 JM41811 GDP04-0113", "GDP-04");
            Control page = program.Open(device, "JT_DS_DeviceState");
            repository = (iSmsRepository)device.GetUIBlocks().Single(b => b.Name == "SMS Repository");
            ((Button)page.Controls.Find("simpleButton1", true).Single()).PerformClick();
            sms = (FSmsManager)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("FSmsManager", true).Single();
            tree = (TreeList)sms.Controls.Find("treeFolderBrowser", true).Single();
            messages = (GridView)((GridControl)sms.Controls.Find("gridMsgBrowser", true).Single()).MainView;
            ribbon = (RibbonControl)sms.Controls.Find("ribbonToolbar", true).Single();
        }

        public void Dispose()
        {
            cUser.Unplug(program);
        }

        // the listed message of the text clicked (selected alone)
        void select(string _text)
        {
            messages.ClearSelection();
            messages.FocusedRowHandle = SmsTests.texts(messages).IndexOf(_text);
            messages.SelectRow(messages.FocusedRowHandle);
        }

        // the SMS editor the button opened for the selected message, its number and text given (null: kept as shown),
        // then sent
        void send(string _button, string _number, string _text)
        {
            ribbon.Items[_button].PerformClick();
            Form editor = cUser.SmsEditor();
            if (_number != null)
                editor.Controls.Find("popupContainerEditNumber", true).Single().Text = _number;
            if (_text != null)
                editor.Controls.Find("memoEdit", true).Single().Text = _text;
            BarItem button = ((RibbonControl)editor.Controls.Find("ribbonControl1", true).Single()).Items["btnSend"];
            cProgram.Pump(() => button.Enabled, "Send");
            button.PerformClick();
            editor.Close();
        }

        // the user drags the selected messages onto the folder's node (holding Ctrl: a copy), as the window system
        // tells the tree: the data the message browser drags, over the node, then dropped
        void drag(iFolder _folder, bool _copy)
        {
            object browser = typeof(FSmsManager).GetField("messageBrowser", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sms);
            object dragged = browser.GetType().GetMethod("PrepareDragDropData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(browser, null);
            Point point = tree.PointToScreen(Enumerable.Range(0, tree.Height).Select(y => new Point(tree.Width / 3, y))
                .First(p => { TreeListHitInfo hit = tree.CalcHitInfo(p); return hit.Node != null && hit.Node.Tag == _folder; }));
            DragEventArgs over = new DragEventArgs(new DataObject(dragged), _copy ? 8 : 0, point.X, point.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            typeof(Control).GetMethod("OnDragOver", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { over });
            Assert.Equal(_copy ? DragDropEffects.Copy : DragDropEffects.Move, over.Effect);
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new DragEventArgs(over.Data, over.KeyState, point.X, point.Y, over.AllowedEffect, over.Effect) });
        }

        // In the inbox, Reply opens the SMS editor to the sender of the message, which the device sends; Forward
        // opens it with the message's text, sent to the number the user gives; the menu of a message dials its sender. A
        // message dragged onto Drafts with Ctrl is copied there; one dragged without is moved there, and deleted in the
        // device.
        [Fact]
        public void Inbox_ReplyForwardDialCopyAndMoveToDrafts()
        {
            SmsTests.open(tree, repository.FolderInbox);
            cProgram.Pump(() => SmsTests.texts(messages).Contains(HELLO) && SmsTests.texts(messages).Contains(CALL_ME), "the inbox");

            select(CALL_ME);
            int sent = program.printed("SMS sent");
            send("btnRplMsg", null, "On my way");
            cProgram.Pump(() => program.printed("SMS sent") > sent, "the reply sent");
            Assert.Contains("to +420602222222: \"On my way\"", program.Folder.Output.Split('\n').Last(l => l.Contains("SMS sent")));

            select(HELLO);
            sent = program.printed("SMS sent");
            send("btnFwdMsg", "+420777000222", null);
            cProgram.Pump(() => program.printed("SMS sent") > sent, "the message forwarded");
            Assert.Contains("to +420777000222: \"" + HELLO + "\"", program.Folder.Output.Split('\n').Last(l => l.Contains("SMS sent")));

            int dialled = program.printed("dialling +420601111111");
            cUser.RightClick(messages, SmsTests.texts(messages).IndexOf(HELLO), false);
            ribbon.Items.Cast<BarItem>().Single(i => i.Tag as string == "DIAL\0+420601111111").PerformClick();
            cProgram.Pump(() => program.printed("dialling +420601111111") > dialled, "the sender dialled");

            select(HELLO);
            drag(repository.FolderDrafts, true);
            Assert.Contains(HELLO, SmsTests.texts(messages));
            select(CALL_ME);
            string id = messages.GetDataRow(messages.FocusedRowHandle)["SmsID"].ToString();
            drag(repository.FolderDrafts, false);
            Assert.DoesNotContain(CALL_ME, SmsTests.texts(messages));
            cProgram.Pump(() => program.Folder.Output.Contains("message " + id + " deleted"), "the moved message deleted in the device");
            SmsTests.open(tree, repository.FolderDrafts);
            Assert.Equal(new[] { CALL_ME, HELLO }, SmsTests.texts(messages).Where(t => t == HELLO || t == CALL_ME).OrderBy(t => t));
        }
    }
}
