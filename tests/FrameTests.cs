using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Configuration;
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
    // 002 main window + 014 window blocks: a menu item brings its block's page to the front and shows it.
    public class FrameTests : IDisposable
    {
        readonly cTestFolder folder = new cTestFolder();

        public void Dispose() { folder.Dispose(); }

        static iApplicationFrameInterface frameOf(FMainNew _main)
        {
            return cBlocksDouble<iApplicationFrameInterface>.Make(c =>
            {
                return c.MethodName == "get_MainTabControl" ? _main.MainTabControl : c.MethodName == "get_MainForm" ? _main
                    : cBlocksDouble<iApplicationFrameInterface>.EmptyAnswer(c);
            });
        }

        // 019: the BTP-06 configuration item (CF0703), opened in the main window, shows its page, headed with the
        // item's text, and the page's onShow reads the configuration from the device (its name).
        [Fact]
        public void BTP06Configuration_OpenedInTheMainWindowLoadsTheDevicesConfiguration()
        {
            cDevice device = folder.Connect("BTP-06");
            cConfigurationUIBlock configuration = new cConfigurationUIBlock();
            configuration.ApplicationDataDirectory = folder.Dir + Path.DirectorySeparatorChar;
            configuration.Start();
            cTextEngineUIBlock textManager = new cTextEngineUIBlock();
            textManager.SetRequestedInterface(configuration);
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
                cProgram.Pump(() => name.Text.Length > 0, "the device's name");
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
