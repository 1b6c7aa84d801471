using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using SOLRITOR.Devices;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using Xunit;

namespace CybeRa.Tests
{
    // The four demo devices of the tray menu's "Create demo devices", added as the frame adds them (022
    // AddDemoDevice with the frame's cDeviceBasicParams) and connected: each gets its demo driver from the plug-in
    // manager and offers the interfaces its blocks require; the data stays in the device's data store.
    public class DemoTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "DemoTests_" + Guid.NewGuid().ToString("N"));
        readonly string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        readonly cDeviceManagerUIBlock manager = new cDeviceManagerUIBlock();
        readonly System.Windows.Forms.Form mainForm = new System.Windows.Forms.Form();

        public DemoTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            string database = Path.Combine(dir, "CybeRa.sqlite");
            manager.ApplicationDataDirectory = dir + Path.DirectorySeparatorChar;
            manager.ApplicationDatabaseConnectionString = "Data Source=" + database;
            manager.ApplicationDatabaseFilePath = database;
            manager.SetRequestedInterface(cBlocksDouble<iLogInterface>.Make(c => null));
            // the password is asked for in front of the main window
            manager.SetRequestedInterface(cBlocksDouble<iApplicationFrameInterface>.Make(c => c.MethodName == "get_MainForm" ? mainForm : null));
            // remembers the device password: the EYE-02 demo's configuration password
            manager.SetRequestedInterface(cBlocksDouble<iConfigurationAPP>.Make(c => c.MethodName != "GetParameter" ? null : c.ArgCount < 3 ? false : (string)c.GetArg(2) == "PASSWORD" ? "0000" : (object)((string)c.GetArg(2) == "REMEMBER_PASSWORD")));
            AutoResetEvent listChanged = new AutoResetEvent(false);
            ((iDeviceManagerInterface)manager).DeviceListChanged += delegate { listChanged.Set(); };
            manager.Start();
            Assert.True(listChanged.WaitOne(30000), "no device list after the scan");
            // as cCybeRaMainFrame.CreateDemoDevices builds them (name, serial, software, hardware, protocol, type)
            ((iDeviceManagerInterface)manager).AddDemoDevice(new List<cDeviceBasicParams> {
                new cDeviceBasicParams("GDP-04i DEMO", "GDP-04i DEMO", "XC630.2.2.17", "XC14011", "DEMO_XC41854", "GDP-04i"),
                new cDeviceBasicParams("BTP-06 DEMO", "BTP-06 DEMO", "XE601.1.2.3", "XE10104", "DEMO_XE407.1.3", "BTP-06"),
                new cDeviceBasicParams("BTP-06L DEMO", "BTP-06L DEMO", "XE601.1.2.3", "XE10104", "DEMO_XE407.1.4", "BTP-06L"),
                new cDeviceBasicParams("EYE-02 DEMO", "EYE-02 DEMO", "JR601.1.8.8", "JR12002", "DEMO_JR425.1.6", "EYE-02") });
        }

        public void Dispose()
        {
            manager.Stop();
            mainForm.Dispose();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
            Directory.Delete(dir, true);
        }

        cDevice connect(string _type)
        {
            cDevice device = ((iDeviceManagerInterface)manager).DeviceList.Cast<cDevice>().Single(d => d.Type == _type);
            device.Connect();
            Assert.True(device.Connected, _type + " did not connect");
            return device;
        }

        [Theory]
        [InlineData("GDP-04i", new[] { "iPhoneBookAdvanced", "iCallStoreAdvanced", "iSMSStore", "iSMSManagement", "iSIMPhoneBook", "iSIMManagement", "iSIMPINManagement" })]
        [InlineData("BTP-06", new[] { "iPhoneBookAdvanced", "iCallStoreAdvanced", "iSMSStore", "iSMSManagement", "iCallManagementAdvanced1" })]
        [InlineData("BTP-06L", new[] { "iPhoneBookAdvanced", "iCallStoreAdvanced", "iSMSStore", "iSMSManagement", "iCallManagementMultiLine" })]
        [InlineData("EYE-02", new[] { "iConfigurationDEV", "iConfigurationCOM" })]
        public void DemoDevice_ConnectsAndOffersTheInterfacesOfItsBlocks(string _type, string[] _interfaces)
        {
            cDevice device = connect(_type);
            foreach (string name in _interfaces)
                Assert.True(device.CommunicationLibrary.GetType().GetInterface(name) != null, _type + " lacks " + name);
            device.Disconnect();
        }

        [Fact]
        public void DemoPhoneBook_ContactIsReadBackAfterAReconnect()
        {
            cDevice device = connect("BTP-06");
            cVCard card = new cVCard();
            card.FirstName = "Anna";
            card.LastName = "Lee";
            card.PhoneNumbers.Add(new cPhoneNumber("+420123456789", ePhoneNumberType.CELL));
            string luid;
            Assert.True(((iPhoneBook)device.CommunicationLibrary).AddPhoneBookItem(card, out luid));
            device.Disconnect();

            device.Connect();
            cVCard read = ((iPhoneBook)device.CommunicationLibrary).GetWholePhoneBook(eFormatedNameOrder.FirstName_LastName).Cast<cVCard>().Single();
            Assert.Equal(luid, read.LUID);
            Assert.Equal("Anna Lee", read.FormattedName);
            Assert.Equal("+420123456789", read.PhoneNumbers[0].PhoneNumber);
            device.Disconnect();
        }
    }
}

namespace CybeRa.Tests
{
    // The GDP-04i demo as the program joins it: the application blocks loaded from bin/ over a fresh data folder and
    // started as cCybeRaMainFrame starts them, the device list handed to cUIBlockManagerApplication.ChangeDeviceList,
    // and a connect that makes the device's cUIBlockManagerDevice load, join and start the device blocks.
    // The SMS editor's SmsConfiguration is kept once per process, so the tests share one data folder.
    public class cDemoDataFolder : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "DemoBlocksTests_" + Guid.NewGuid().ToString("N"));
        readonly string dataBefore = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        readonly string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");

        public cDemoDataFolder()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataBefore);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
            Directory.Delete(dir, true);
        }
    }

    public class DemoBlocksTests : IClassFixture<cDemoDataFolder>
    {
        readonly StartTests.cFrame frame = new StartTests.cFrame { Tools = true };

        cUIBlockManagerApplication start(out cDevice _demo)
        {
            cUIBlockManagerApplication ui = new cUIBlockManagerApplication(AppDomain.CurrentDomain.BaseDirectory, frame);
            ui.AddStaticInterfaceObject(frame);
            ui.LoadBlocks();
            ui.JoinBlocks();
            ui.AddInterfaceToBlock("iConfigurationAPP", ui.FindInterfaceBlock("iTextManager"));
            ui.StartInterfaceBlock("iConfigurationAPP");
            ui.StartInterfaceBlock("iTextManager");
            iDeviceManagerInterface devices = (iDeviceManagerInterface)ui.FindInterfaceBlock("iDeviceManagerInterface");
            AutoResetEvent listChanged = new AutoResetEvent(false);
            devices.DeviceListChanged += delegate { listChanged.Set(); };
            ui.StartInterfaceBlock("iDeviceManagerInterface");
            ui.StartBlocks();
            Assert.True(listChanged.WaitOne(30000), "no device list after the scan");
            if (devices.DeviceList.Count == 0)
                devices.AddDemoDevice(new List<cDeviceBasicParams> { new cDeviceBasicParams("GDP-04i DEMO", "GDP-04i DEMO", "XC630.2.2.17", "XC14011", "DEMO_XC41854", "GDP-04i") });
            ui.ChangeDeviceList(devices.DeviceList);
            _demo = (cDevice)devices.DeviceList[0];
            return ui;
        }

        // connects the device and waits for the SMS repository's first download, which runs on after the connect
        static cUIBlockManagerDevice connect(cUIBlockManagerApplication _ui, cDevice _device)
        {
            cUIBlockManagerDevice manager = _ui.DeviceListUIManagers.Single(m => m.Device == _device);
            ManualResetEvent downloaded = new ManualResetEvent(false);
            cUIBlockManagerDevice.dInitializationProgress progress = (d, name, action) =>
            {
                if (action == cUIBlockManagerDevice.eInitializationAction.STARTING_BLOCK && name == "SMS Repository")
                    ((iSmsRepository)manager.GetUIBlocks().Single(b => b.Name == name)).DownloadsChanged += (s, e) => { if (e.Value == 0) downloaded.Set(); };
            };
            _ui.InitializationProgress += progress;
            _device.Connect();
            _ui.InitializationProgress -= progress;
            Assert.True(_device.Connected, "the demo did not connect");
            Assert.True(downloaded.WaitOne(20000), "no SMS download");
            return manager;
        }

        static void stop(cUIBlockManagerApplication _ui, cDevice _device)
        {
            _device.Disconnect();
            _ui.StopBlocks();
        }

        // The SMS editor's SmsConfiguration read at connect leaves no reader open: a second start on the same data
        // folder connects the demo again (it failed with "database is locked" after 30 s).
        [Fact]
        public void GDP04iDemo_ConnectsAgainAfterARestartOnTheSameData()
        {
            cDevice demo;
            cUIBlockManagerApplication ui = start(out demo);
            connect(ui, demo);
            stop(ui, demo);

            ui = start(out demo);
            Stopwatch watch = Stopwatch.StartNew();
            connect(ui, demo);
            Assert.True(watch.ElapsedMilliseconds < 20000);
            stop(ui, demo);
        }

        // 029/031: a reply to two recipients goes through the SMS editor's sender to the demo, one message each, and
        // lands in the repository's From PC folder.
        [Fact]
        public void SmsEditor_SendsAReplyToTwoRecipients()
        {
            cDevice demo;
            cUIBlockManagerApplication ui = start(out demo);
            cUIBlockManagerDevice manager = connect(ui, demo);
            iSmsRepository repository = (iSmsRepository)manager.GetUIBlocks().Single(b => b.Name == "SMS Repository");
            int before = repository.GetFolderContents(repository.FolderSentPC).Rows.Count;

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
            stop(ui, demo);
        }

        // 033 with /TEST: the call-store test opens in a tab, lists the demo's incoming calls and deletes one of
        // them from the device.
        [Fact]
        public void CallStoreTest_ListsTheDemosCallsAndDeletesOne()
        {
            cDevice demo;
            cUIBlockManagerApplication ui = start(out demo);
            Calls list = new Calls();
            list.Call.Add(new DemoCall { CallID = 1, Tag = "IN", LastCallDate = DateTime.Now.Ticks, Name = "Anna", Number = "+420111", CallsCount = 1 });
            list.Call.Add(new DemoCall { CallID = 2, Tag = "IN", LastCallDate = DateTime.Now.Ticks, Name = "Bob", Number = "+420222", CallsCount = 1 });
            Directory.CreateDirectory(demo.DataStoreDirectory);
            list.SaveToFile(Path.Combine(demo.DataStoreDirectory, "Calls.xml"));
            cUIBlockManagerDevice manager = connect(ui, demo);

            frame.MainForm.Show();
            cMenuItem item = ((iWindowInterface)manager.GetUIBlocks().Single(b => b.Name == "CALL STORE TEST")).MenuItemList[0];
            item.MenuItemClickHandler(item, new cMenuItemClickEventArgs(null, frame.MainTabControl, false, item));
            Control form = frame.MainTabControl.SelectedTabPage.Controls[0];
            ListBox calls = (ListBox)form.Controls.Find("LB_Calls", true)[0];
            ((Button)form.Controls.Find("SB_GetCalls", true)[0]).PerformClick();
            Assert.Equal(2, calls.Items.Count);
            calls.SelectedIndex = 0;
            ((Button)form.Controls.Find("SB_DeleteCall", true)[0]).PerformClick();
            ((Button)form.Controls.Find("SB_GetCalls", true)[0]).PerformClick();
            Assert.Single(calls.Items);
            frame.MainForm.Hide();
            stop(ui, demo);
        }
    }
}
