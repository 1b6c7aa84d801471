using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.Configuration.GDP04;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.Configuration.GDP04 on a GDP-04i stand-in (GDP-04 XC41855): the PGX and PGY buttons switch the device's outputs, each
    // showing the state it set; "Add a device" learns a remote control into the radio part's memory map (SOLRITOR.Devices.GDP04 GDP04ICR
    // cGDP04iRadioMemoryMap0333), written to the device and read back by Reload; a new emergency number's editor shows
    // its Allow item's text; a second remote control named as the first is refused (CF0902) and taken under the next
    // name the user gives. Unplugged with the page open, the device leaves the program running; plugged in again, it is
    // read again.
    public class RadioConfigurationTests
    {
        [Fact]
        public void GDP04iExternalDevices_SwitchTheOutputsAndLearnRemoteControlsUnderNamesNotInUse()
        {
            using (cProgram program = new cProgram("/TRAY"))
            using (Timer user = new Timer { Interval = 100 })
            {
                cUIBlockManagerDevice manager = program.PlugIn("GDP-04 XC41855", "GDP-04");
                Control page = program.Open(manager, "CF0703");
                Control tabs = page.Controls.Find("TC_Configuration", true).Single();
                Control list = page.Controls.Find("SC_ExternalDevicesList", true).Single();
                // the radio flags set the output modes once the radio memory is read
                cProgram.Pump(() => tabs.Enabled && ((ComboBoxEdit)page.Controls.Find("PgXCBox", true).Single()).SelectedIndex == 0, "the radio configuration");

                ((DevExpress.XtraTab.XtraTabControl)tabs).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page.Controls.Find("TP_ExternalDevices", true).Single();
                CheckButton x = (CheckButton)page.Controls.Find("PgXChBut", true).Single(), y = (CheckButton)page.Controls.Find("PgYChBut", true).Single();
                Func<string> lastOutput = () => program.Folder.Output.Split('\n').LastOrDefault(l => l.Contains(" output "));
                foreach (Tuple<CheckButton, bool, string> step in new[] { Tuple.Create(x, true, "PGX output on"), Tuple.Create(y, true, "PGY output on"), Tuple.Create(x, false, "PGX output off") })
                {
                    step.Item1.Checked = step.Item2;
                    Assert.Equal(step.Item2 ? "On" : "Off", step.Item1.Text);
                    cProgram.Pump(() => lastOutput() != null && lastOutput().EndsWith(step.Item3), step.Item3);
                }
                Assert.Equal("On", y.Text);

                string allow = null, refused = null;
                // the user names the first remote control learned Garage, the second Garage too, then Gate
                Queue<string> names = new Queue<string>(new[] { "Garage", "Garage", "Gate" });
                RCNameEditor named = null;
                // the learning window closes itself once the device reports the remote control; it and the name's window are
                // closed after 60 s if not
                DateTime giveUp = DateTime.Now.AddSeconds(60);
                user.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box != null)
                    {
                        refused = cUser.MessageText(box);
                        box.Close();
                        named = null;
                    }
                    else
                        foreach (RCNameEditor editor in Application.OpenForms.OfType<RCNameEditor>().Where(f => f.Visible && f != named && names.Count > 0).ToList())
                        {
                            named = editor;
                            editor.NameTE.Text = names.Dequeue();
                            // a refusal is a message box of its own, closed at a later tick
                            editor.BeginInvoke(new MethodInvoker(((SimpleButton)editor.Controls.Find("OkBut", true).Single()).PerformClick));
                        }
                    foreach (PhoneNumberEditor editor in Application.OpenForms.OfType<PhoneNumberEditor>().Where(f => f.Visible).ToList())
                    {
                        allow = editor.Controls.Find("imageComboBoxEdit1", true).Single().Text;
                        editor.Close();
                    }
                    if (DateTime.Now > giveUp)
                    {
                        foreach (MsgForm f in Application.OpenForms.OfType<MsgForm>().ToList()) f.Close();
                        foreach (RCNameEditor f in Application.OpenForms.OfType<RCNameEditor>().ToList()) f.DialogResult = DialogResult.Cancel;
                    }
                };
                user.Start();
                ((SimpleButton)page.Controls.Find("AddRFDevBut", true).Single()).PerformClick();
                cProgram.Pump(() => tabs.Enabled && program.Folder.Output.Contains("memory written: area 1"), "the remote control written");
                ((SimpleButton)page.Controls.Find("AddPhoneBut", true).Single()).PerformClick();
                Assert.Contains("memory written: area 1, address 0x0002, 200 bytes", program.Folder.Output);
                Assert.Equal("Outgoing calls only", allow);

                foreach (UC_RFControl row in list.Controls.OfType<UC_RFControl>().ToList())
                    list.Controls.Remove(row);
                ((RibbonControl)page.Controls.Find("ribbonToolbar", true).Single()).Items.Cast<BarItem>().Single(i => i.Name == "BT_Refresh1").PerformClick();
                cProgram.Pump(() => tabs.Enabled && list.Controls.OfType<UC_RFControl>().Any(), "the remote controls read back");
                Assert.Equal(new[] { "Garage" }, list.Controls.OfType<UC_RFControl>().Select(c => c.NameTE.Text));

                giveUp = DateTime.Now.AddSeconds(60);
                ((SimpleButton)page.Controls.Find("AddRFDevBut", true).Single()).PerformClick();
                cProgram.Pump(() => tabs.Enabled && list.Controls.OfType<UC_RFControl>().Count() == 2, "the second remote control");
                Assert.Equal("This name is already used. Choose another name.", refused);
                Assert.Equal(new[] { "Garage", "Gate" }, list.Controls.OfType<UC_RFControl>().OrderBy(c => c.Index).Select(c => c.NameTE.Text));

                // unplugged, the page is filled again from what it read, without asking the gone driver for the outputs: a
                // listener after it is told too (the fault, on the serial port's thread, stopped the telling there and ended
                // the program). Plugged in again once the device list has seen it go, it reads the new device, PGY off
                bool told = false;
                manager.Device.DeviceLineStateChanged += (s, e) => told |= e.Device.LineState != eLineState.ONLINE;
                program.Folder.Unplug();
                cProgram.Pump(() => told && program.Scanning, "the device offline, told past the page");
                Assert.Same(manager, program.PlugIn("GDP-04 XC41855", "GDP-04"));
                cProgram.Pump(() => tabs.Enabled && y.Text == "Off", "the radio configuration read again");
            }
        }
    }
}
