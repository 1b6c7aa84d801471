using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using SOLRITOR.Devices;
using Xunit;

namespace CybeRa.Tests
{
    // The demo devices of the tray's "Create demo devices", as the main window lists them, connect and start their blocks.
    public class DemoTests
    {
        // the program with the demos its tray item made
        static cProgram start(params string[] _arguments)
        {
            cProgram program = new cProgram(new[] { "/TRAY" }.Concat(_arguments).ToArray());
            ContextMenuStrip menu = (ContextMenuStrip)typeof(cCybeRaMainFrame).GetField("CMS_NotifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.Frame);
            menu.Items["JT_NTFI_CreateDemoDevices"].PerformClick();
            return program;
        }

        // the demo of the type the main window lists, connected once its SMS repository has read the messages
        static cUIBlockManagerDevice connect(cProgram _program, string _type)
        {
            cUIBlockManagerDevice manager = _program.Demo(_type);
            ManualResetEvent downloaded = new ManualResetEvent(true);
            cUIBlockManagerDevice.dInitializationProgress progress = (d, name, action) =>
            {
                if (action == cUIBlockManagerDevice.eInitializationAction.STARTING_BLOCK && name == "SMS Repository")
                {
                    downloaded.Reset();
                    ((iSmsRepository)manager.GetUIBlocks().Single(b => b.Name == name)).DownloadsChanged += (s, e) => { if (e.Value == 0) downloaded.Set(); };
                }
            };
            manager.InitializationProgress += progress;
            ((cDevice)manager.Device).Connect();
            manager.InitializationProgress -= progress;
            Assert.True(manager.Device.Connected, _type + " did not connect");
            cProgram.Pump(() => downloaded.WaitOne(0), "the SMS download of " + _type);
            return manager;
        }

        // Each demo connects, the device blocks that serve it join and start Ready (the blocks not ready for it are
        // dropped), and their items are listed under the device; CybeRa.UIBlocks.DeviceState's device-state block names itself "EYE-02 Configuration".
        [Fact]
        public void DemoDevices_ConnectAndTheirBlocksStartReadyWithTheirItems()
        {
            using (cProgram program = start("/TEST"))
                foreach (string[] demo in new[] {
                    new[] { "GDP-04i", "Address Book, Address Book Synchronization, Call history, GDP-04 Internet configuration, EYE-02 Configuration, Phone Book FD, SIM manager, SMS Editor, SMS Manager, SMS Repository, Terminal, CALL STORE TEST" },
                    new[] { "BTP-06", "Address Book, Address Book Synchronization, Call history, Call manager, EYE-02 Configuration, SMS Editor, SMS Manager, SMS Repository, Terminal, CALL STORE TEST" },
                    new[] { "BTP-06L", "Address Book, Address Book Synchronization, Call history, Call manager, EYE-02 Configuration, SMS Editor, SMS Manager, SMS Repository, Terminal, CALL STORE TEST" },
                    new[] { "EYE-02", "EYE-02 Applications, EYE-02 Configuration, EYE-02 Configuration, SMS Manager, Terminal" } })
                {
                    cUIBlockManagerDevice manager = connect(program, demo[0]);
                    iBlockInterface[] blocks = manager.GetUIBlocks();
                    Assert.Equal(demo[1].Split(new[] { ", " }, StringSplitOptions.None).OrderBy(n => n), blocks.Select(b => b.Name).OrderBy(n => n));
                    Assert.All(blocks, b => Assert.True(b.Ready, demo[0] + " " + b.Name));
                    foreach (cMenuItem item in blocks.OfType<iWindowInterface>().SelectMany(b => b.MenuItemList).Where(i => i.Visible && i.Type == eMenuType.MAINFORM_DEVICE))
                        program.Item(manager, item.TextShortCut);
                }
        }

        // The SMS editor's SmsConfiguration read at connect leaves no reader open: a second start on the same data
        // folder connects the demo again (it failed with "database is locked" after 30 s).
        [Fact]
        public void GDP04iDemo_ConnectsAgainAfterARestartOnTheSameData()
        {
            for (int run = 0; run < 2; run++)
                using (cProgram program = start())
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    connect(program, "GDP-04i");
                    Assert.True(watch.ElapsedMilliseconds < 20000);
                }
        }

        // CybeRa.UIBlocks.Test with /TEST: the call-store test opens from the demo's item, lists its incoming calls and deletes one of
        // them from the device.
        [Fact]
        public void CallStoreTest_ListsTheDemosCallsAndDeletesOne()
        {
            using (cProgram program = start("/TEST"))
            {
                cUIBlockManagerDevice manager = connect(program, "BTP-06");
                cDevice demo = (cDevice)manager.Device;
                Calls list = new Calls();
                list.Call.Add(new DemoCall { CallID = 1, Tag = "IN", LastCallDate = DateTime.Now.Ticks, Name = "Anna", Number = "+420111", CallsCount = 1 });
                list.Call.Add(new DemoCall { CallID = 2, Tag = "IN", LastCallDate = DateTime.Now.Ticks, Name = "Bob", Number = "+420222", CallsCount = 1 });
                Directory.CreateDirectory(demo.DataStoreDirectory);
                string file = Path.Combine(demo.DataStoreDirectory, "Calls.xml");
                list.SaveToFile(file);

                program.MainForm.Show();
                program.MainForm.showMenuItem(program.Item(manager, "CALL STORE TEST"));
                Control form = program.MainForm.MainTabControl.SelectedTabPage.Controls[0];
                ListBox calls = (ListBox)form.Controls.Find("LB_Calls", true)[0];
                ((Button)form.Controls.Find("SB_GetCalls", true)[0]).PerformClick();
                Assert.Equal(2, calls.Items.Count);
                calls.SelectedIndex = 0;
                ((Button)form.Controls.Find("SB_DeleteCall", true)[0]).PerformClick();
                ((Button)form.Controls.Find("SB_GetCalls", true)[0]).PerformClick();
                Assert.Single(calls.Items);
                // the demo's calls as the next test finds them: none
                File.Delete(file);
            }
        }
    }
}
