using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using Xunit;

namespace CybeRa.Tests
{
    // 017 call manager (iCallManager) on the BTP-06L demo device of the tray menu, connected through the device
    // manager and joined by the device's block manager from the block found in bin/, as the program joins it.
    public class CallManagerTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "CallManagerTests_" + Guid.NewGuid().ToString("N"));
        readonly string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        readonly cDeviceManagerUIBlock manager = new cDeviceManagerUIBlock();
        readonly iLogInterface log = cBlocksDouble<iLogInterface>.Make(c => null);

        public CallManagerTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            string database = Path.Combine(dir, "CybeRa.sqlite");
            manager.ApplicationDataDirectory = dir + Path.DirectorySeparatorChar;
            manager.ApplicationDatabaseConnectionString = "Data Source=" + database;
            manager.ApplicationDatabaseFilePath = database;
            manager.SetRequestedInterface(log);
            manager.SetRequestedInterface(cBlocksDouble<iConfigurationAPP>.Make(c => c.MethodName == "GetParameter" ? (object)false : null));
            AutoResetEvent listChanged = new AutoResetEvent(false);
            ((iDeviceManagerInterface)manager).DeviceListChanged += delegate { listChanged.Set(); };
            manager.Start();
            Assert.True(listChanged.WaitOne(30000), "no device list after the scan");
            ((iDeviceManagerInterface)manager).AddDemoDevice(new List<cDeviceBasicParams> {
                new cDeviceBasicParams("BTP-06L DEMO", "BTP-06L DEMO", "XE601.1.2.3", "XE10104", "DEMO_XE407.1.4", "BTP-06L") });
        }

        public void Dispose()
        {
            manager.Stop();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
            Directory.Delete(dir, true);
        }

        // Jobs: dial on line 2 of the BTP-06L and a second number; the call manager shows both calls and
        // Hang up ends them.
        [Fact]
        public void Dial_AddsTheCallsOnTheirLines_HangUpEndsThem()
        {
            cDevice device = ((iDeviceManagerInterface)manager).DeviceList.Cast<cDevice>().Single(d => d.Type == "BTP-06L");
            device.Connect();
            cUIBlockTypeList types = new cUIBlockTypeList();
            types.AddRange(cUIBlockManagerBase.GET_AVAILABLE_DEVICE_BLOCKS(AppDomain.CurrentDomain.BaseDirectory).Where(t => t.Type.Name == "cCallManagerUIBlock"));
            cUIBlockManagerDevice blocks = new cUIBlockManagerDevice(types, device, new cUIBlockReflectionList(),
                new ArrayList { new cTextEngineUIBlock() }, null, log);
            blocks.Initialize();
            iCallManager callManager = (iCallManager)blocks.FindInterfaceBlock("iCallManager");
            Assert.NotNull(callManager);
            List<eCallChange> changes = new List<eCallChange>();
            callManager.ActiveCallsChanged += (s, e) => changes.Add(e.CallChange);
            iCallManagement driver = (iCallManagement)device.CommunicationLibrary;

            callManager.Dial("+420111", eCallLine.FIXED_LINE);
            callManager.Dial("+420222");
            Assert.Equal("Added Added", string.Join(" ", changes));
            Assert.Equal(new[] { "+420111:FIXED_LINE", "+420222:GSM" }, driver.GetActiveCalls().Select(c => c.PhoneNumber + ":" + c.Line));

            callManager.Open();
            Form form = Application.OpenForms["FCallManager"];
            GridView grid = (GridView)((GridControl)form.Controls.Find("gridControl", true)[0]).MainView;
            Assert.Equal(2, grid.RowCount);
            Assert.Equal("FIXED_LINE", grid.GetRowCellDisplayText(0, grid.Columns["Line"]));

            ((Button)form.Controls.Find("bt_HangUp", true)[0]).PerformClick();
            Assert.Empty(driver.GetActiveCalls());
            Assert.Equal(0, grid.RowCount);
            Assert.Equal("Added Added Stopped", string.Join(" ", changes));
            blocks.StopBlocks();
            Assert.True(form.IsDisposed);
            device.Disconnect();
        }
    }
}
