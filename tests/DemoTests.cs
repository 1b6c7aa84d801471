using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices;
using Xunit;

namespace CybeRa.Tests
{
    // The demo devices of "Create demo devices", as the main window lists them, connect and start their blocks.
    public class DemoTests
    {
        cProgram program;

        cDevice start(string _type, params string[] _arguments)
        {
            program = new cProgram(new[] { "/TRAY" }.Concat(_arguments).ToArray());
            ((iApplicationFrameInterface)program.Frame).CreateDemoDevices();
            return (cDevice)program.Device(_type).Device;
        }

        [Theory]
        [InlineData("GDP-04i", new[] { "iPhoneBookAdvanced", "iCallStoreAdvanced", "iSMSStore", "iSMSManagement", "iSIMPhoneBook", "iSIMManagement", "iSIMPINManagement" })]
        [InlineData("BTP-06", new[] { "iPhoneBookAdvanced", "iCallStoreAdvanced", "iSMSStore", "iSMSManagement", "iCallManagementAdvanced1" })]
        [InlineData("BTP-06L", new[] { "iPhoneBookAdvanced", "iCallStoreAdvanced", "iSMSStore", "iSMSManagement", "iCallManagementMultiLine" })]
        [InlineData("EYE-02", new[] { "iConfigurationDEV", "iConfigurationCOM" })]
        public void DemoDevice_ConnectsAndOffersTheInterfacesOfItsBlocks(string _type, string[] _interfaces)
        {
            cDevice device = start(_type);
            device.Connect();
            Assert.True(device.Connected, _type + " did not connect");
            foreach (string name in _interfaces)
                Assert.True(device.CommunicationLibrary.GetType().GetInterface(name) != null, _type + " lacks " + name);
            program.Dispose();
        }

        [Fact]
        public void DemoPhoneBook_ContactIsReadBackAfterAReconnect()
        {
            cDevice device = start("BTP-06");
            device.Connect();
            cVCard card = new cVCard();
            card.FirstName = "Anna";
            card.LastName = "Lee";
            card.PhoneNumbers.Add(new cPhoneNumber("+420123456789", ePhoneNumberType.CELL));
            string luid;
            Assert.True(((iPhoneBook)device.CommunicationLibrary).AddPhoneBookItem(card, out luid));
            device.Disconnect();

            device.Connect();
            cVCard read = ((iPhoneBook)device.CommunicationLibrary).GetWholePhoneBook(eFormatedNameOrder.FirstName_LastName).Cast<cVCard>().Single(c => c.LUID == luid);
            Assert.Equal("Anna Lee", read.FormattedName);
            Assert.Equal("+420123456789", read.PhoneNumbers[0].PhoneNumber);
            program.Dispose();
        }

        // connects the device and waits for the SMS repository's first download, which runs on after the connect
        cUIBlockManagerDevice connect(cDevice _device)
        {
            cUIBlockManagerDevice manager = program.Device(_device.Type);
            ManualResetEvent downloaded = new ManualResetEvent(false);
            cUIBlockManagerDevice.dInitializationProgress progress = (d, name, action) =>
            {
                if (action == cUIBlockManagerDevice.eInitializationAction.STARTING_BLOCK && name == "SMS Repository")
                    ((iSmsRepository)manager.GetUIBlocks().Single(b => b.Name == name)).DownloadsChanged += (s, e) => { if (e.Value == 0) downloaded.Set(); };
            };
            manager.InitializationProgress += progress;
            _device.Connect();
            manager.InitializationProgress -= progress;
            Assert.True(_device.Connected, "the demo did not connect");
            Assert.True(downloaded.WaitOne(20000), "no SMS download");
            return manager;
        }

        // The SMS editor's SmsConfiguration read at connect leaves no reader open: a second start on the same data
        // folder connects the demo again (it failed with "database is locked" after 30 s).
        [Fact]
        public void GDP04iDemo_ConnectsAgainAfterARestartOnTheSameData()
        {
            cDevice demo = start("GDP-04i");
            connect(demo);
            program.Dispose();

            demo = start("GDP-04i");
            Stopwatch watch = Stopwatch.StartNew();
            connect(demo);
            Assert.True(watch.ElapsedMilliseconds < 20000);
            program.Dispose();
        }

        // 029/031: a reply to two recipients goes through the SMS editor's sender to the demo, one message each, and
        // lands in the repository's From PC folder.
        [Fact]
        public void SmsEditor_SendsAReplyToTwoRecipients()
        {
            cDevice demo = start("GDP-04i");
            cUIBlockManagerDevice manager = connect(demo);
            iSmsRepository repository = (iSmsRepository)manager.GetUIBlocks().Single(b => b.Name == "SMS Repository");

            iMessageBase reply = new cMessageBase();
            reply.MessageText = "Reply to two";
            reply.NumberString = "+420111;+420222";
            ((iSmsEditor)manager.GetUIBlocks().Single(b => b.Name == "SMS Editor")).GetSender(reply).Send();

            System.Data.DataRow[] sent = null;
            for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; Thread.Sleep(100))
            {
                sent = repository.GetFolderContents(repository.FolderSentPC).Select("MsgText = 'Reply to two'");
                if (sent.Length == 2) break;
            }
            Assert.Equal(new[] { "+420111", "+420222" }, sent.Select(r => (string)r["Numbers"]).OrderBy(n => n));
            program.Dispose();
        }

        // 033 with /TEST: the call-store test opens in a tab, lists the demo's incoming calls and deletes one of
        // them from the device.
        [Fact]
        public void CallStoreTest_ListsTheDemosCallsAndDeletesOne()
        {
            cDevice demo = start("GDP-04i", "/TEST");
            Calls list = new Calls();
            list.Call.Add(new DemoCall { CallID = 1, Tag = "IN", LastCallDate = DateTime.Now.Ticks, Name = "Anna", Number = "+420111", CallsCount = 1 });
            list.Call.Add(new DemoCall { CallID = 2, Tag = "IN", LastCallDate = DateTime.Now.Ticks, Name = "Bob", Number = "+420222", CallsCount = 1 });
            Directory.CreateDirectory(demo.DataStoreDirectory);
            list.SaveToFile(Path.Combine(demo.DataStoreDirectory, "Calls.xml"));
            cUIBlockManagerDevice manager = connect(demo);

            program.Frame.MainForm.Show();
            cMenuItem item = ((iWindowInterface)manager.GetUIBlocks().Single(b => b.Name == "CALL STORE TEST")).MenuItemList[0];
            item.MenuItemClickHandler(item, new cMenuItemClickEventArgs(null, program.Frame.MainTabControl, false, item));
            Control form = program.Frame.MainTabControl.SelectedTabPage.Controls[0];
            ListBox calls = (ListBox)form.Controls.Find("LB_Calls", true)[0];
            ((Button)form.Controls.Find("SB_GetCalls", true)[0]).PerformClick();
            Assert.Equal(2, calls.Items.Count);
            calls.SelectedIndex = 0;
            ((Button)form.Controls.Find("SB_DeleteCall", true)[0]).PerformClick();
            ((Button)form.Controls.Find("SB_GetCalls", true)[0]).PerformClick();
            Assert.Single(calls.Items);
            program.Frame.MainForm.Hide();
            program.Dispose();
        }
    }
}
