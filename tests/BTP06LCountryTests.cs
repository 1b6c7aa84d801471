using System;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace CybeRa.Tests
{
    // 019 on a BTP-06L stand-in: the Country of the call settings is kept in the BTP-06L's switches (005
    // cBTP06MemoryMap1955), written by Apply and read back by Reload.
    public class BTP06LCountryTests
    {
        [Fact]
        public void BTP06LCountry_AppliedCountryIsReadBackFromTheDevice()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("BTP-06L", "BTP-06");
                ((cDevice)manager.Device).Connect();
                program.MainForm.showMenuItem(program.Item(manager, "CF0703"));
                Control page = program.MainForm.MainTabControl.SelectedTabPage;
                Control tabs = page.Controls.Find("TC_Configuration", true).Single();
                ComboBoxEdit country = (ComboBoxEdit)page.Controls.Find("CBE_CountrySetting", true).Single();
                RibbonControl ribbon = (RibbonControl)page.Controls.Find("ribbonToolbar", true).Single();
                cProgram.Pump(() => tabs.Enabled && country.SelectedIndex == 0, "the configuration");

                country.SelectedIndex = country.Properties.Items.Cast<object>().Select(c => c.ToString()).ToList().IndexOf("Belgium");
                ribbon.Items.Cast<BarItem>().Single(i => i.Name == "BT_Apply").PerformClick();
                cProgram.Pump(() => tabs.Enabled && program.Folder.Output.Contains("memory written: area 0, address 0x0017, 10 bytes"), "the switches written");
                country.SelectedIndex = 0;
                ribbon.Items.Cast<BarItem>().Single(i => i.Name == "BT_Refresh").PerformClick();
                cProgram.Pump(() => tabs.Enabled && country.SelectedIndex != 0, "the country read back");
                Assert.Equal("Belgium", country.SelectedItem.ToString());
            }
        }
    }
}
