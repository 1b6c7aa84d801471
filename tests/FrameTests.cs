using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraTab;
using SOLRITOR.Utils.SystemNotifications;
using Xunit;

namespace CybeRa.Tests
{
    // 002 main window + 014 window blocks: a menu item opened in the main window brings its block's page to the
    // front, and the page shown runs its block's onShow (the one left its onHide). Stand-in devices (stubs/device)
    // need bin/libptymodem.so preloaded (LD_PRELOAD), as DeviceStandInTests.
    public class FrameTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "FrameTests_" + Guid.NewGuid().ToString("N"));
        readonly string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        Process standIn;

        public FrameTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
        }

        public void Dispose()
        {
            if (standIn != null && !standIn.HasExited)
            {
                standIn.StandardInput.Close();
                standIn.WaitForExit(10000);
            }
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
            Directory.Delete(dir, true);
        }

        // a stand-in device of the model, found by the device list's scan and connected by its driver
        cDevice connectStandIn(string _model)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe") + "\" " + _model);
            start.UseShellExecute = false;
            start.RedirectStandardInput = start.RedirectStandardOutput = true;
            standIn = Process.Start(start);
            Assert.StartsWith("READY ", standIn.StandardOutput.ReadLine());
            string database = Path.Combine(dir, "CybeRa.sqlite");
            cDeviceListManager manager = new cDeviceListManager("Data Source=" + database, database, cBlocksDouble<iLogInterface>.Make(c => null));
            AutoResetEvent listChanged = new AutoResetEvent(false);
            manager.DeviceListChanged += delegate { listChanged.Set(); };
            manager.ForceRefresh();
            Assert.True(listChanged.WaitOne(30000), "no device list after the scan");
            cDevice device = (cDevice)manager.DeviceList[0];
            device.Connect();
            Assert.True(device.Connected);
            return device;
        }

        static iApplicationFrameInterface frameOf(FMainNew _main)
        {
            return cBlocksDouble<iApplicationFrameInterface>.Make(c =>
            {
                Type returned = ((System.Reflection.MethodInfo)c.MethodBase).ReturnType;
                return c.MethodName == "get_MainTabControl" ? _main.MainTabControl : c.MethodName == "get_MainForm" ? _main
                    : returned.IsValueType && returned != typeof(void) ? Activator.CreateInstance(returned) : null;
            });
        }

        static void waitFor(Func<bool> _done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(30); !_done() && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
        }

        // 019: the BTP-06 configuration item (CF0703), opened in the main window, shows its page, headed with the
        // item's text, and the page's onShow reads the configuration from the device (its name).
        [Fact]
        public void BTP06Configuration_OpenedInTheMainWindowLoadsTheDevicesConfiguration()
        {
            cDevice device = connectStandIn("BTP-06");
            cTextEngineUIBlock textManager = new cTextEngineUIBlock();
            // a configuration that keeps what is set in it
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            textManager.SetRequestedInterface(cBlocksDouble<iConfigurationAPP>.Make(c =>
            {
                object value = null;
                if (c.MethodName == "SetParameter" && c.ArgCount == 3)
                    parameters[c.GetArg(0) + "/" + c.GetArg(1)] = c.GetArg(2);
                else if (c.MethodName == "GetParameter" && c.ArgCount == 2)
                    parameters.TryGetValue(c.GetArg(0) + "/" + c.GetArg(1), out value);
                return value;
            }));
            textManager.Start();
            FMainNew main = new FMainNew(new cSystemNotifications());
            iApplicationFrameInterface frame = frameOf(main);
            // the block as the device block manager loads it from bin/
            Type type = cUIBlockManagerBase.GET_AVAILABLE_DEVICE_BLOCKS(AppDomain.CurrentDomain.BaseDirectory)
                .Cast<cUIBlockType>().Single(t => t.Type.Name == "cBTP06ConfigUIBlock").Type;
            cUIWindowDevice block = (cUIWindowDevice)Activator.CreateInstance(type);
            block.SetDevice(device);
            block.SetApplicationFrameInterface(frame);
            foreach (object o in new object[] { device.CommunicationLibrary, textManager, frame })
                block.SetRequestedInterface(o);
            block.Start();
            Assert.True(block.Ready);
            cMenuItem item = block.MenuItemList[0];
            Assert.Equal("CF0703", item.TextShortCut);
            try
            {
                main.showMenuItem(item);

                XtraTabPage page = main.MainTabControl.SelectedTabPage;
                Assert.Same(block.UIBlockUserControl(null), page.Controls[0]);
                Assert.Equal(item.Text, page.Text);
                Control name = page.Controls.Find("TB_DeviceName", true)[0];
                waitFor(() => name.Text.Length > 0);
                Assert.Equal("BTP-06 BTP06-0001", name.Text);
            }
            finally
            {
                block.Stop();
                main.Dispose();
                device.Disconnect();
            }
        }

        class cShownControl : cCybeRaUserControl
        {
            public int Shown, Hidden;
            protected override void onShow() { Shown++; }
            protected override void onHide() { Hidden++; }
        }

        // a window block with one item, as the device blocks build theirs
        class cWindowBlock : cUIWindowDevice
        {
            readonly cMenuItemList items = new cMenuItemList();
            public cWindowBlock(string _text) { items.Add(new cMenuItem(eMenuType.MAINFORM_DEVICE, eMenuItemPriority.normal, null, _text, showForm)); }
            public cShownControl Control { get { return (cShownControl)userControl; } }
            public override cMenuItemList MenuItemList { get { return items; } }
            protected override cCybeRaUserControl createUserControl() { return new cShownControl(); }
            public override string[] RequiredInterfaceNames { get { return new string[0]; } }
            public override bool Ready { get { return true; } }
            public override string Name { get { return items[0].Text; } }
            public override void SetRequestedInterface(object _interface) { }
        }

        // A second item's page comes to the front (its block shown, the first hidden); opening the first item
        // again brings its page back and shows its block again.
        [Fact]
        public void MenuItems_BringTheirPagesToTheFront()
        {
            FMainNew main = new FMainNew(new cSystemNotifications());
            cWindowBlock first = new cWindowBlock("First"), second = new cWindowBlock("Second");
            try
            {
                main.showMenuItem(first.MenuItemList[0]);
                main.showMenuItem(second.MenuItemList[0]);
                Assert.Equal("Second", main.MainTabControl.SelectedTabPage.Text);
                Assert.Equal(1, second.Control.Shown);
                Assert.Equal(1, first.Control.Hidden);

                main.showMenuItem(first.MenuItemList[0]);
                Assert.Equal(2, main.MainTabControl.TabPages.Count);
                Assert.Equal("First", main.MainTabControl.SelectedTabPage.Text);
                Assert.Equal(2, first.Control.Shown);
                Assert.Equal(1, second.Control.Hidden);
            }
            finally
            {
                main.Dispose();
            }
        }

        // 010/022: when the device end of a connected stand-in's port goes away, the device goes offline by
        // itself (no scan follows on Linux), as the device list takes it offline when its port is gone.
        [Fact]
        public void ConnectedDevice_GoesOfflineWhenItsPortIsLost()
        {
            cDevice device = connectStandIn("GDP-04");
            ManualResetEvent lineStateChanged = new ManualResetEvent(false);
            device.DeviceLineStateChanged += delegate { lineStateChanged.Set(); };

            standIn.StandardInput.Close();
            Assert.True(standIn.WaitForExit(30000));
            Assert.True(lineStateChanged.WaitOne(20000), "the lost port was not noticed");
            Assert.Equal(eLineState.OFFLINE, device.LineState);
            device.Disconnect();
        }

        // 002 About: shown as a dialog over the main window, its Close hides it (to be shown again), and the main window
        // is enabled again as when a dialog closes.
        [Fact]
        public void About_ClosedLeavesTheMainWindowEnabled()
        {
            cUIBlockManagerApplication ui = new cUIBlockManagerApplication(AppDomain.CurrentDomain.BaseDirectory, cBlocksDouble<iApplicationFrameInterface>.Make(c => null));
            using (Form main = new Form())
            using (FAbout about = new FAbout(ui, cBlocksDouble<iTextManager>.Make(c => c.MethodName == "GetText" ? c.GetArg(0) : null)))
            {
                main.Show();
                main.BeginInvoke(new MethodInvoker(delegate { ((Button)about.Controls.Find("BT_Close", true)[0]).PerformClick(); }));
                about.ShowDialog(main);
                Assert.False(about.Visible);
                Assert.True(main.Enabled);
            }
        }
    }
}
