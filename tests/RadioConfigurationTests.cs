using System;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.Configuration.GDP04;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace CybeRa.Tests
{
    // 021 on a GDP-04i stand-in (GDP-04 XC41855): "Add a device" learns a remote control into the radio part's memory
    // map (001 GDP04ICR cGDP04iRadioMemoryMap0333), written to the device and read back by Reload; a new emergency
    // number's editor shows its Allow item's text.
    public class RadioConfigurationTests
    {
        [Fact]
        public void GDP04iAddADevice_WritesTheLearnedRemoteControlToTheRadioMemory()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("GDP-04 XC41855", "GDP-04");
                Control page = program.Open(manager, "CF0703");
                Control tabs = page.Controls.Find("TC_Configuration", true).Single();
                Control list = page.Controls.Find("SC_ExternalDevicesList", true).Single();
                // the radio flags set the output modes once the radio memory is read
                cProgram.Pump(() => tabs.Enabled && ((ComboBoxEdit)page.Controls.Find("PgXCBox", true).Single()).SelectedIndex == 0, "the radio configuration");

                ((DevExpress.XtraTab.XtraTabControl)tabs).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page.Controls.Find("TP_ExternalDevices", true).Single();
                string allow = null;
                // the learning window closes itself once the device reports the remote control; it is closed after 60 s if not
                using (Timer user = new Timer { Interval = 100 })
                {
                    DateTime giveUp = DateTime.Now.AddSeconds(60);
                    user.Tick += delegate
                    {
                        foreach (RCNameEditor editor in Application.OpenForms.OfType<RCNameEditor>().Where(f => f.Visible).ToList())
                        {
                            editor.NameTE.Text = "Garage";
                            ((SimpleButton)editor.Controls.Find("OkBut", true).Single()).PerformClick();
                        }
                        foreach (PhoneNumberEditor editor in Application.OpenForms.OfType<PhoneNumberEditor>().Where(f => f.Visible).ToList())
                        {
                            allow = editor.Controls.Find("imageComboBoxEdit1", true).Single().Text;
                            editor.Close();
                        }
                        if (DateTime.Now > giveUp)
                            foreach (MsgForm f in Application.OpenForms.OfType<MsgForm>().ToList()) f.Close();
                    };
                    user.Start();
                    ((SimpleButton)page.Controls.Find("AddRFDevBut", true).Single()).PerformClick();
                    cProgram.Pump(() => tabs.Enabled && program.Folder.Output.Contains("memory written: area 1"), "the remote control written");
                    ((SimpleButton)page.Controls.Find("AddPhoneBut", true).Single()).PerformClick();
                }
                Assert.Contains("memory written: area 1, address 0x0002, 200 bytes", program.Folder.Output);
                Assert.Equal("Outgoing calls only", allow);

                foreach (UC_RFControl row in list.Controls.OfType<UC_RFControl>().ToList())
                    list.Controls.Remove(row);
                ((RibbonControl)page.Controls.Find("ribbonToolbar", true).Single()).Items.Cast<BarItem>().Single(i => i.Name == "BT_Refresh1").PerformClick();
                cProgram.Pump(() => tabs.Enabled && list.Controls.OfType<UC_RFControl>().Any(), "the remote controls read back");
                Assert.Equal(new[] { "Garage" }, list.Controls.OfType<UC_RFControl>().Select(c => c.NameTE.Text));
            }
        }
    }
}
