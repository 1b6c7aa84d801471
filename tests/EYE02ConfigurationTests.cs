/*
 * Drives the running program as a user would. It creates the demo devices, connects the EYE-02
 * demo and opens its configuration page in the main window. It then works the page's grid, tabs,
 * check box and Apply button, each found by control name. The device's configuration is read from
 * its driver both before and after, so the edit is checked where it lands and not only on screen.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CybeRa.UIBlocks.Configuration.EYE02;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.Configuration.EYE02: the EYE-02 settings page on the connected EYE-02 demo loads its configuration, its tabs (made on the UI
    // thread, though the demo's driver answers at once) switch on a click, and it applies an edit.
    public class EYE02ConfigurationTests
    {
        [Fact]
        public void EYE02Settings_LoadsTheDemoConfigurationAndAppliesAnEditAtAccessLevel2()
        {
            // "/TRAY" is the start argument every test here passes, and disposing the program ends
            // it.
            using (cProgram program = new cProgram("/TRAY"))
            {
                ((iApplicationFrameInterface)program.Frame).CreateDemoDevices();
                cUIBlockManagerDevice manager = program.Demo("EYE-02");
                cDevice device = (cDevice)manager.Device;
                device.Connect();
                // Access level 2 is the level the test name promises, so a connection at another
                // level fails here before any page is shown.
                Assert.Equal(2, device.AuthorizationLevel);
                iConfigurationCOM driver = (iConfigurationCOM)device.CommunicationLibrary;
                // The flag must start false in the driver's own configuration; otherwise the final
                // wait could pass without the Apply doing anything.
                Assert.False(new cConfig_v2(driver.GetDeviceConfiguration()).General.PRM_GREEN_LED_BLINKS);

                program.MainForm.Show();
                program.MainForm.showMenuItem(program.Item(manager, "JT_CFE_EYE02Configuration"));
                // The settings control is looked up inside the tab page the menu item selected, so
                // the page must already have opened in MainTabControl.
                UCDeviceSettings settings = (UCDeviceSettings)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("UCDeviceSettings", true).Single();
                DevExpress.XtraGrid.GridControl events = (DevExpress.XtraGrid.GridControl)settings.Controls.Find("GC_Events", true).Single();
                // filled: the report-level grid gets the list built from the configuration
                cProgram.Pump(() => events.DataSource is cReportLevelList, "the configuration");
                XtraTabControl tabs = (XtraTabControl)settings.Controls.Find("TC_EYE02", true).Single();
                // Only pages with PageVisible take part, so the tabs chosen below are the first
                // and last ones a user can click.
                XtraTabPage[] shown = tabs.TabPages.Cast<XtraTabPage>().Where(t => t.PageVisible).ToArray();
                // The last visible tab and then the first are selected, so the selection moves
                // away from the initial page and comes back to it.
                foreach (XtraTabPage tab in new[] { shown.Last(), shown.First() })
                {
                    tabs.SelectedTabPage = tab;
                    // Waits until the chosen page is the only visible one, which shows that its
                    // content was made and switched in.
                    cProgram.Pump(() => tab.Visible && shown.Count(t => t.Visible) == 1, "the tab " + tab.Name);
                }
                // FileShare.ReadWrite lets the log be opened even while another handle has it open
                // for writing.
                using (StreamReader log = new StreamReader(new FileStream(Path.Combine(cProgram.DataFolder, "CybeRa.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    Assert.Single(Regex.Matches(log.ReadToEnd(), "Configuration load request"));

                CheckBox box = (CheckBox)settings.Controls.Find("CB_GreenLEDBlinks", true).Single();
                BarItem apply = ((RibbonControl)settings.Controls.Find("ribbonToolbar", true).Single()).Items.Cast<BarItem>().Single(i => i.Name == "BT_Apply");
                Assert.False(box.Checked);
                // Apply starts disabled and only a change to a setting enables it, which the next
                // two assertions check in that order.
                Assert.False(apply.Enabled);
                box.Checked = true;
                Assert.True(apply.Enabled);
                apply.PerformClick();
                // Reads the configuration from the driver again on each check until the flag is
                // true, since the apply may finish after PerformClick returns.
                cProgram.Pump(() => new cConfig_v2(driver.GetDeviceConfiguration()).General.PRM_GREEN_LED_BLINKS, "the applied configuration");
            }
        }
    }
}
