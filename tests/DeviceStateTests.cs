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
    // 023: the device-state page of a connected GDP-04 stand-in shows its GSM network and battery state.
    public class DeviceStateTests
    {
        [Fact]
        public void DeviceState_ReadyForConnectedGDP04AndShowsItsGSMAndBatteryState()
        {
            using (cTestFolder folder = new cTestFolder())
            {
                cDevice device = folder.Connect("GDP-04");
                cDeviceStateUIBlock block = new cDeviceStateUIBlock();
                block.SetDevice(device);
                Assert.True(block.Ready);

                block.SetRequestedInterface(cBlocksDouble<iTextManager>.Empty());
                block.SetRequestedInterface(cBlocksDouble<iAddressBookInterface>.Empty());
                block.SetRequestedInterface(cBlocksDouble<iSmsRepository>.Empty());
                block.SetRequestedInterface(cBlocksDouble<iConfigurationAPP>.Empty());
                block.SetRequestedInterface(cBlocksDouble<ICallHistoryInterface>.Empty());
                block.SetRequestedInterface(device.CommunicationLibrary);
                block.Start();
                XtraTabControl tabs = new XtraTabControl();
                cMenuItem item = block.MenuItemList[0];
                item.MenuItemClickHandler(item, new cMenuItemClickEventArgs(null, tabs, false, item));

                Control info = tabs.TabPages[0].Controls.Find("UC_GDPInfo", true).Single();
                Assert.Equal("STAND-IN", info.Controls.Find("NetworkNameLbl", true)[0].Text);
                Assert.Equal("JT_DS_AdapterConnected", info.Controls.Find("LC_AdapterV", true)[0].Text);
                block.Stop();
            }
        }
    }
}
