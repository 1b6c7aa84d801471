using System;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraEditors;
using Xunit;

namespace CybeRa.Tests
{
    public class StandInDeviceJobsTests
    {
        // CybeRa.UIBlocks.DeviceState in the program: a GDP-04's Device state shows the GSM network and the battery state the device reports (its
        // capacity in tenths as a percentage, its adapter plugged in); Show details the Internet connection, IMEI and GSM
        // module version of its GSM state.
        [Fact]
        public void DeviceState_ShowsTheGDP04sGSMAndBatteryStateAndItsDetails()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("GDP-04");
                program.Open(manager, "JT_DS_DeviceState");
                Control info = program.MainForm.Controls.Find("UC_GDPInfo", true).Single();
                Control network = info.Controls.Find("NetworkNameLbl", true).Single(), adapter = info.Controls.Find("LC_AdapterV", true).Single(),
                    battery = info.Controls.Find("batteryPB", true).Single();
                cProgram.Pump(() => network.Text == "STAND-IN" && adapter.Text == "Connected" && battery.Text == "100%", "the GSM and battery state");
                ((CheckButton)info.Controls.Find("detailsBut", true).Single()).Checked = true;
                cProgram.Pump(() => info.Controls.Find("DetailsPanelControl", true).Single().Visible, "the details");

                Assert.Equal("GPRS connected", info.Controls.Find("LC_GPRSV", true).Single().Text);
                Assert.Equal("356938035643809", info.Controls.Find("LC_ImeiV", true).Single().Text);
                Assert.Equal("02.000", info.Controls.Find("LC_GSMVersionV", true).Single().Text);
            }
        }
    }
}
