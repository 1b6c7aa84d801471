using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.DeviceState;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using DevExpress.XtraTab;
using Xunit;

namespace CybeRa.Tests
{
    // 023: the device-state block on a GDP-04 stand-in (stubs/device) connected by its driver. It is Ready once
    // the device is online; its menu item opens UCDeviceState, whose info panel (UC_GDPInfo) shows the state the
    // driver reads from the device: GSM network name and adapter (battery) state. The other application blocks
    // are doubles answering empty values; texts come back as their keys. Needs bin/libptymodem.so preloaded.
    public class DeviceStateTests
    {
        static T empty<T>()
        {
            return cBlocksDouble<T>.Make(c =>
            {
                if (c.MethodName == "GetText") return c.GetArg(0);
                Type type = ((MethodInfo)c.MethodBase).ReturnType;
                return type == typeof(void) ? null : type.IsArray ? Array.CreateInstance(type.GetElementType(), 0)
                    : type.IsValueType || type.IsGenericType ? Activator.CreateInstance(type) : null;
            });
        }

        [Fact]
        public void DeviceState_ReadyForConnectedGDP04AndShowsItsGSMAndBatteryState()
        {
            string dir = Path.Combine(Path.GetTempPath(), "DeviceStateTests_" + Guid.NewGuid().ToString("N"));
            string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe") + "\" GDP-04");
            start.UseShellExecute = false;
            start.RedirectStandardInput = start.RedirectStandardOutput = true;
            Process standIn = Process.Start(start);
            try
            {
                Assert.StartsWith("READY ", standIn.StandardOutput.ReadLine());
                string database = Path.Combine(dir, "CybeRa.sqlite");
                cDeviceListManager manager = new cDeviceListManager("Data Source=" + database, database, empty<iLogInterface>());
                AutoResetEvent listChanged = new AutoResetEvent(false);
                manager.DeviceListChanged += delegate { listChanged.Set(); };
                manager.ForceRefresh();
                // the list may already be filled by the manager's first scan, before the refresh asked for
                for (int i = 0; i < 300 && manager.DeviceList.Count == 0; i++)
                    listChanged.WaitOne(100);
                Assert.True(manager.DeviceList.Count > 0, "no device list after the scan");
                cDevice device = (cDevice)manager.DeviceList[0];

                cDeviceStateUIBlock block = new cDeviceStateUIBlock();
                block.SetDevice(device);
                device.Connect();
                Assert.True(block.Ready);

                block.SetRequestedInterface(empty<iTextManager>());
                block.SetRequestedInterface(empty<iAddressBookInterface>());
                block.SetRequestedInterface(empty<iSmsRepository>());
                block.SetRequestedInterface(empty<iConfigurationAPP>());
                block.SetRequestedInterface(empty<ICallHistoryInterface>());
                block.SetRequestedInterface(device.CommunicationLibrary);
                block.Start();
                XtraTabControl tabs = new XtraTabControl();
                cMenuItem item = block.MenuItemList[0];
                item.MenuItemClickHandler(item, new cMenuItemClickEventArgs(null, tabs, false, item));

                Control info = tabs.TabPages[0].Controls.Find("UC_GDPInfo", true).Single();
                Assert.Equal("STAND-IN", info.Controls.Find("NetworkNameLbl", true)[0].Text);
                Assert.Equal("JT_DS_AdapterConnected", info.Controls.Find("LC_AdapterV", true)[0].Text);
                block.Stop();
                device.Disconnect();
            }
            finally
            {
                standIn.StandardInput.Close();
                standIn.WaitForExit(10000);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
                Directory.Delete(dir, true);
            }
        }
    }
}
