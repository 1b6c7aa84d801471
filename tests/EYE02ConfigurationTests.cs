using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Configuration.EYE02;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.UpdateTool;
using CybeRa.UIBlocks.Interfaces.Video;
using CybeRa.UIBlocks.TextManager;
using DevExpress.XtraTab;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;
using Xunit;

namespace CybeRa.Tests
{
    // 020: the EYE-02 configuration block on the EYE-02 demo device (added and connected as in DemoTests). It is
    // Ready for the device; its "JT_CFE_EYE02Configuration" menu item opens UCDeviceSettings, which reads the
    // configuration (the demo's factory config.ini) through the demo driver's iConfigurationDEV and fills the page;
    // a ticked box goes into the page's configuration and turns Apply on: the demo authorizes its configuration
    // password (0000) at access level 2, as the device. Other blocks are doubles; the configuration server setting
    // points at 127.0.0.1.
    public class EYE02ConfigurationTests
    {
        static int loads;

        static T empty<T>()
        {
            return cBlocksDouble<T>.Make(c =>
            {
                if (c.MethodName == "GetText") return c.GetArg(0);
                if (c.MethodName == "GetParameter") return "http://127.0.0.1:1/";
                if (c.MethodName == "Write_DeviceRelated" && ((string)c.GetArg(0)).StartsWith("Configuration load request")) loads++;
                Type type = ((MethodInfo)c.MethodBase).ReturnType;
                return type == typeof(void) ? null : type.IsValueType ? Activator.CreateInstance(type) : null;
            });
        }

        static void pump(Func<bool> _done, string _what)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!_done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < 60, "timed out waiting for " + _what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void EYE02Settings_LoadsTheDemoConfigurationAndAppliesAnEditAtAccessLevel2()
        {
            string dir = Path.Combine(Path.GetTempPath(), "EYE02ConfigurationTests_" + Guid.NewGuid().ToString("N"));
            string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            cDeviceManagerUIBlock manager = new cDeviceManagerUIBlock();
            Form frame = new Form();
            try
            {
                string database = Path.Combine(dir, "CybeRa.sqlite");
                manager.ApplicationDataDirectory = dir + Path.DirectorySeparatorChar;
                manager.ApplicationDatabaseConnectionString = "Data Source=" + database;
                manager.ApplicationDatabaseFilePath = database;
                manager.SetRequestedInterface(empty<iLogInterface>());
                // the password is asked for in front of the main window
                manager.SetRequestedInterface(cBlocksDouble<iApplicationFrameInterface>.Make(c => c.MethodName == "get_MainForm" ? frame : null));
                // the device password is remembered: the demo's configuration password
                manager.SetRequestedInterface(cBlocksDouble<iConfigurationAPP>.Make(c => c.MethodName != "GetParameter" ? null : c.ArgCount < 3 ? false : (string)c.GetArg(2) == "PASSWORD" ? "0000" : (object)((string)c.GetArg(2) == "REMEMBER_PASSWORD")));
                AutoResetEvent listChanged = new AutoResetEvent(false);
                ((iDeviceManagerInterface)manager).DeviceListChanged += delegate { listChanged.Set(); };
                manager.Start();
                Assert.True(listChanged.WaitOne(30000), "no device list after the scan");
                ((iDeviceManagerInterface)manager).AddDemoDevice(new List<cDeviceBasicParams> {
                    new cDeviceBasicParams("EYE-02 DEMO", "EYE-02 DEMO", "JR601.1.8.8", "JR12002", "DEMO_JR425.1.6", "EYE-02") });
                cDevice device = ((iDeviceManagerInterface)manager).DeviceList.Cast<cDevice>().Single(d => d.Type == "EYE-02");
                device.Connect();
                Assert.True(device.Connected);

                cEYE02ConfigurationUIBlock block = new cEYE02ConfigurationUIBlock();
                block.SetDevice(device);
                Assert.True(block.Ready);
                block.SetRequestedInterface(device.CommunicationLibrary);
                block.SetRequestedInterface(empty<iTextManager>());
                block.SetRequestedInterface(empty<iConfigurationAPP>());
                block.SetRequestedInterface(empty<iLogInterface>());
                block.SetRequestedInterface(empty<iVideoInterface>());
                block.SetRequestedInterface(empty<iUpdateToolInterface>());
                block.SetRequestedInterface(empty<iApplicationFrameInterface>());
                block.Start();

                // the page offers to raise the access level of the demo device (level 1): the user declines
                System.Windows.Forms.Timer decline = new System.Windows.Forms.Timer { Interval = 200 };
                decline.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.No; };
                decline.Start();
                XtraTabControl tabs = new XtraTabControl();
                frame.Controls.Add(tabs);
                frame.Show();
                cMenuItem item = block.MenuItemList.Cast<cMenuItem>().First(m => m.TextShortCut == "JT_CFE_EYE02Configuration");
                item.MenuItemClickHandler(item, new cMenuItemClickEventArgs(null, tabs, false, item));
                UCDeviceSettings settings = (UCDeviceSettings)tabs.TabPages[0].Controls.Find("UCDeviceSettings", true).Single();
                // the page answers the driver's thread through its window handle, as a shown page does
                Assert.NotEqual(IntPtr.Zero, settings.Handle);
                FieldInfo cfgData = typeof(UCDeviceSettings).GetField("cfgData", BindingFlags.Instance | BindingFlags.NonPublic);
                DevExpress.XtraBars.BarButtonItem apply = (DevExpress.XtraBars.BarButtonItem)typeof(UCDeviceSettings).GetField("BT_Apply", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(settings);
                DevExpress.XtraGrid.GridControl events = (DevExpress.XtraGrid.GridControl)settings.Controls.Find("GC_Events", true).Single();
                // filled: the report-level grid gets the list built from the configuration
                pump(() => loads == 1 && events.DataSource is cReportLevelList, "the configuration");

                bool blinks = ((cConfig_v2)cfgData.GetValue(settings)).General.PRM_GREEN_LED_BLINKS;
                CheckBox box = (CheckBox)settings.Controls.Find("CB_GreenLEDBlinks", true).Single();
                Assert.Equal(blinks, box.Checked);
                Assert.Equal(2, device.AuthorizationLevel);
                // an edit goes into the page's configuration and turns Apply on
                box.Checked = !blinks;
                Assert.Equal(!blinks, ((cConfig_v2)cfgData.GetValue(settings)).General.PRM_GREEN_LED_BLINKS);
                Assert.True(apply.Enabled);
                block.Stop();
                device.Disconnect();
                decline.Dispose();   // or it answers No to the modal forms of the tests after it
            }
            finally
            {
                frame.Dispose();
                manager.Stop();
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
                Directory.Delete(dir, true);
            }
        }

        // The import offers the settings pages of its map (013 ConfigurationImport.xml), all ticked.
        [Fact]
        public void EYE02Import_OffersTheSettingsPagesOfItsMap()
        {
            using (FImport form = new FImport(empty<iTextManager>()))
                Assert.Contains("JT_CFE_Camera", form.CheckedPages);
        }
    }
}
