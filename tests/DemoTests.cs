using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SOLRITOR.Devices;
using Xunit;

namespace CybeRa.Tests
{
    /// <summary>
    /// A program start shared by the tests of a collection. The programs run on one thread of their own, as Program.Main's
    /// (xunit may end a collection on another thread than the one that began it, and the program's windows answer only
    /// on theirs): the tests run on it through Run.
    /// </summary>
    public class cProgramFixture : IDisposable
    {
        static Form thread;
        internal cProgram Program;

        private protected cProgramFixture(string[] _arguments, Action<cProgram> _start)
        {
            lock (typeof(cProgramFixture))
                if (thread == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread ui = new Thread(() => { thread = new Form(); thread.Handle.ToString(); ready.Set(); Application.Run(); });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.IsBackground = true;
                    ui.Start();
                    ready.WaitOne();
                }
            Run(() => { Program = new cProgram(_arguments); _start(Program); });
        }

        /// <summary>Runs a test on the program's thread.</summary>
        internal void Run(Action _test)
        {
            Exception failed = null;
            thread.Invoke((MethodInvoker)delegate { try { _test(); } catch (Exception e) { failed = e; } });
            if (failed != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failed).Throw();
        }

        public void Dispose()
        {
            Run(() => Program.Dispose());
        }
    }

    /// <summary>
    /// CybeRa with /TEST (its test tools), the demo devices made by its tray item "Create demo devices" and a GDP-04
    /// stand-in plugged in: one start shared by the tests of the "Demos" collection.
    /// </summary>
    public class cDemoProgram : cProgramFixture
    {
        public cDemoProgram() : base(new[] { "/TRAY", "/TEST" }, p =>
        {
            p.Folder.PlugIn("GDP-04");
            TrayItem(p, "JT_NTFI_CreateDemoDevices").PerformClick();
        }) { }

        /// <summary>An item of the program's tray menu.</summary>
        internal static ToolStripItem TrayItem(cProgram _program, string _name)
        {
            ContextMenuStrip menu = (ContextMenuStrip)typeof(cCybeRaMainFrame).GetField("CMS_NotifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_program.Frame);
            return menu.Items[_name];
        }

        /// <summary>The demo of the type (or the stand-in, GDP-04), connected, once its SMS repository has read the messages.</summary>
        internal cUIBlockManagerDevice Connect(string _type)
        {
            return Connect(Device(Program, _type, _type != "GDP-04"));
        }

        /// <summary>
        /// The device of the type as the main window lists it, a demo or not (the program's data keeps the devices of
        /// earlier starts: a demo, or a stand-in of the same type, offline).
        /// </summary>
        internal static cUIBlockManagerDevice Device(cProgram _program, string _type, bool _demo)
        {
            TreeList tree = (TreeList)_program.MainForm.Controls.Find("TL_Menu", true).Single();
            Func<cUIBlockManagerDevice> find = () => tree.Nodes.Cast<TreeListNode>().Select(n => n.Tag).OfType<cDeviceTreeTag>()
                .Select(t => t.UIManager).FirstOrDefault(m => m.Device.Type == _type && ((cDevice)m.Device).IsDemoDevice == _demo);
            cProgram.Pump(() => find() != null, "the device " + _type);
            return find();
        }

        internal static cUIBlockManagerDevice Connect(cUIBlockManagerDevice manager)
        {
            cDevice device = (cDevice)manager.Device;
            if (device.Connected)
                return manager;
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
            device.Connect();
            manager.InitializationProgress -= progress;
            Assert.True(device.Connected, device.Type + " did not connect");
            Assert.True(downloaded.WaitOne(20000), "no SMS download");
            // and once the call history has read the device's calls: its thread would otherwise hand a page opened
            // later the change after the program has closed, and wait for it there
            ICallHistoryInterface calls = manager.GetUIBlocks().OfType<ICallHistoryInterface>().SingleOrDefault();
            if (calls != null)
                calls.GetCalls();
            return manager;
        }
    }

    [CollectionDefinition("Demos")]
    public class cDemos : ICollectionFixture<cDemoProgram> { }

    // The demo devices of the tray's "Create demo devices", as the main window lists them, connect and start their blocks.
    [Collection("Demos")]
    public class DemoTests
    {
        readonly cDemoProgram demos;
        public DemoTests(cDemoProgram _demos) { demos = _demos; }

        // Each demo connects and the device blocks that serve it are joined, Ready and started (the blocks not ready
        // for it are dropped); 023's device-state block names itself "EYE-02 Configuration".
        [Theory]
        [InlineData("GDP-04i", "Address Book, Address Book Synchronization, Call history, GDP-04 Internet configuration, EYE-02 Configuration, Phone Book FD, SIM manager, SMS Editor, SMS Manager, SMS Repository, Terminal, CALL STORE TEST")]
        [InlineData("BTP-06", "Address Book, Address Book Synchronization, Call history, Call manager, EYE-02 Configuration, SMS Editor, SMS Manager, SMS Repository, Terminal, CALL STORE TEST")]
        [InlineData("BTP-06L", "Address Book, Address Book Synchronization, Call history, Call manager, EYE-02 Configuration, SMS Editor, SMS Manager, SMS Repository, Terminal, CALL STORE TEST")]
        [InlineData("EYE-02", "EYE-02 Applications, EYE-02 Configuration, EYE-02 Configuration, SMS Manager, Terminal")]
        public void DemoDevice_ConnectsAndItsBlocksStartReady(string _type, string _blocks)
        {
            demos.Run(() =>
            {
                iBlockInterface[] blocks = demos.Connect(_type).GetUIBlocks();
                Assert.Equal(_blocks.Split(new[] { ", " }, StringSplitOptions.None).OrderBy(n => n), blocks.Select(b => b.Name).OrderBy(n => n));
                Assert.All(blocks, b => Assert.True(b.Ready, b.Name));
            });
        }

        // 029/031: a reply to two recipients goes through the SMS editor's sender to the demo, one message each, and
        // lands in the repository's From PC folder.
        [Fact]
        public void SmsEditor_SendsAReplyToTwoRecipients()
        {
            demos.Run(() =>
            {
                cUIBlockManagerDevice manager = demos.Connect("GDP-04i");
                iSmsRepository repository = (iSmsRepository)manager.GetUIBlocks().Single(b => b.Name == "SMS Repository");

                iMessageBase reply = new cMessageBase();
                reply.MessageText = "Reply to two";
                reply.NumberString = "+420111;+420222";
                ((iSmsEditor)manager.GetUIBlocks().Single(b => b.Name == "SMS Editor")).GetSender(reply).Send();

                System.Data.DataRow[] sent = null;
                cProgram.Pump(() => (sent = repository.GetFolderContents(repository.FolderSentPC).Select("MsgText = 'Reply to two'")).Length == 2, "the two messages");
                Assert.Equal(new[] { "+420111", "+420222" }, sent.Select(r => (string)r["Numbers"]).OrderBy(n => n));
            });
        }

        // 033 with /TEST: the call-store test opens in a tab, lists the demo's incoming calls and deletes one of
        // them from the device.
        [Fact]
        public void CallStoreTest_ListsTheDemosCallsAndDeletesOne()
        {
            demos.Run(() =>
            {
                cUIBlockManagerDevice manager = demos.Connect("BTP-06");
                cDevice demo = (cDevice)manager.Device;
                Calls list = new Calls();
                list.Call.Add(new DemoCall { CallID = 1, Tag = "IN", LastCallDate = DateTime.Now.Ticks, Name = "Anna", Number = "+420111", CallsCount = 1 });
                list.Call.Add(new DemoCall { CallID = 2, Tag = "IN", LastCallDate = DateTime.Now.Ticks, Name = "Bob", Number = "+420222", CallsCount = 1 });
                Directory.CreateDirectory(demo.DataStoreDirectory);
                list.SaveToFile(Path.Combine(demo.DataStoreDirectory, "Calls.xml"));

                demos.Program.MainForm.Show();
                demos.Program.MainForm.showMenuItem(demos.Program.Item(manager, ((iWindowInterface)manager.GetUIBlocks().Single(b => b.Name == "CALL STORE TEST")).MenuItemList[0].TextShortCut));
                Control form = demos.Program.Frame.MainTabControl.SelectedTabPage.Controls[0];
                ListBox calls = (ListBox)form.Controls.Find("LB_Calls", true)[0];
                ((Button)form.Controls.Find("SB_GetCalls", true)[0]).PerformClick();
                Assert.Equal(2, calls.Items.Count);
                calls.SelectedIndex = 0;
                ((Button)form.Controls.Find("SB_DeleteCall", true)[0]).PerformClick();
                ((Button)form.Controls.Find("SB_GetCalls", true)[0]).PerformClick();
                Assert.Single(calls.Items);
                demos.Program.MainForm.Hide();
            });
        }
    }

    public class DemoRestartTests
    {
        // The SMS editor's SmsConfiguration read at connect leaves no reader open: a second start on the same data
        // folder connects the demo again (it failed with "database is locked" after 30 s).
        [Fact]
        public void GDP04iDemo_ConnectsAgainAfterARestartOnTheSameData()
        {
            for (int start = 0; start < 2; start++)
                using (cProgram program = new cProgram("/TRAY"))
                {
                    cDemoProgram.TrayItem(program, "JT_NTFI_CreateDemoDevices").PerformClick();
                    Stopwatch watch = Stopwatch.StartNew();
                    cDemoProgram.Connect(cDemoProgram.Device(program, "GDP-04i", true));
                    Assert.True(watch.ElapsedMilliseconds < 20000);
                }
        }
    }
}
