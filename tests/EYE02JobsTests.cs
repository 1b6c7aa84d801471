using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CybeRa.Tests
{
    // An EYE-02 stand-in connected with its password, its pages opened from its items in the main window.
    public class EYE02JobsTests : IClassFixture<cSharedProgram>, IDisposable
    {
        readonly cProgram program;

        public EYE02JobsTests(cSharedProgram _shared)
        {
            program = _shared.Program;
        }

        public void Dispose()
        {
            program.Unplug();
        }

        /// <summary>The page of the item of an EYE-02 stand-in plugged in and connected (the program answers its password).</summary>
        internal static Control Open(cProgram _program, string _textShortCut)
        {
            return _program.Open(_program.PlugIn("EYE-02"), _textShortCut);
        }

        // The control panel on the device-state page arms the device and disarms it again; the page shows the
        // state the device reports.
        [Fact]
        public void ControlPanel_ArmsAndDisarmsTheDevice()
        {
            Control page = Open(program, "JT_DS_DeviceState");
            Control state = page.Controls.Find("LC_StateV", true).Single();
            Func<string> last = () => program.Folder.Output.Split('\n').LastOrDefault(l => l.Contains("control panel state"));
            cProgram.Pump(() => state.Text == "Disarmed", "the device's state on the page");
            foreach (string[] step in new[] { new[] { "SB_Arm", "2", "Armed" }, new[] { "SB_Disarm", "1", "Disarmed" } })
            {
                Control button = page.Controls.Find(step[0], true).Single();
                cProgram.Pump(() => button.Enabled, step[0]);
                ((Button)button).PerformClick();
                cProgram.Pump(() => last() != null && last().EndsWith("control panel state " + step[1]), "the device's state " + step[1]);
                cProgram.Pump(() => state.Text == step[2], step[2] + " on the page");
            }
        }

        // CybeRa.UIBlocks.Events: the events page lists the device's event log, newest first, each event named by the device's texts; the
        // event selected shows its media, and one without media says it has none.
        [Fact]
        public void EventsPage_ListsTheDevicesEventsNamedByItsTexts()
        {
            Control page = Open(program, "JT_EV_Events");
            GridView events = (GridView)((DevExpress.XtraGrid.GridControl)page.Controls.Find("GC_Events", true).Single()).MainView;
            cProgram.Pump(() => events.RowCount == 2, "the device's events");
            Assert.Equal(new[] { "Motion detected", "Armed" }, Enumerable.Range(0, 2).Select(r => events.GetRowCellValue(r, "EventText")).ToArray());
            DevExpress.XtraTab.XtraTabControl media = (DevExpress.XtraTab.XtraTabControl)page.Controls.Find("MV_MediaView", true).Single();
            Control info = page.Controls.Find("LC_MediaInfo", true).Single();
            cProgram.Pump(() => media.TabPages.Count == 2 && !info.Visible, "the clip and photo of the event with media");
            events.FocusedRowHandle = 1;
            cProgram.Pump(() => info.Visible && !media.Visible && !info.Text.StartsWith("Loading"), "the media of the event without media");
            Assert.Equal("The media file was not found.", info.Text);
        }

        // SOLRITOR.Devices.EYE02: an SMS centre the device reports in the SIM's UCS2 form 0x82 (length, base character, then
        // the characters) is read as its text, the header not taken for characters.
        [Fact]
        public void SmsCentre_ReportedInTheSIMsUCS2FormIsReadAsItsText()
        {
            cDevice device = (cDevice)program.PlugIn("EYE-02").Device;
            device.Connect();
            SOLRITOR.Devices.EYE02.cEYE02Driver_JR425_1_0 driver = (SOLRITOR.Devices.EYE02.cEYE02Driver_JR425_1_0)device.CommunicationLibrary;
            Assert.Equal(SOLRITOR.Communication.ATCOMMANDS.eATResponse.OK, driver.SendATCommandDirectly2GSM("AT+CSCA=\"820A00002B313030323030333030\"", 1000, 1).Result);
            Assert.Equal("+100200300", driver.GetSMSCNumber());
        }
    }

    // CybeRa.UIBlocks.Configuration.EYE02's contacts page on a start of its own: it counts the message boxes shown while it runs.
    public class EYE02ContactsTests
    {
        // A number and a name given to the first contact are written into the device's configuration by Apply;
        // the page reads them back, and the device does not tell of the PC's own write (no message that the device changed
        // them).
        [Fact]
        public void Contacts_AppliedContactIsReadBackFromTheDevice()
        {
            using (cProgram program = new cProgram("/TRAY"))
            using (Timer user = new Timer { Interval = 100, Tag = 0 })
            {
                user.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box == null)
                        return;
                    user.Tag = (int)user.Tag + 1;
                    box.DialogResult = DialogResult.OK;
                };
                user.Start();
                Control page = EYE02JobsTests.Open(program, "JT_CFE_CONTACTS");
                cProgram.Pump(() => page.Controls.Find("SC_Contacts", true).Single().Enabled, "the contacts");
                Control first = page.Controls.Find("UC_Phone1", true).Single();
                Control number = first.Controls.Find("TB_PhoneNumber", true).Single(), name = first.Controls.Find("TB_Description", true).Single();
                Assert.Equal("", number.Text);
                number.Text = "+420777123456";
                name.Text = "Guard";
                BarItem apply = ((RibbonControl)page.Controls.Find("ribbonToolbar", true).Single()).Items.Cast<BarItem>().Single(i => i.Name == "BT_Apply");
                Assert.True(apply.Enabled);
                apply.PerformClick();

                cProgram.Pump(() => program.Folder.Output.Contains("configuration set: [CON1] NAME=Guard NUMBER=+420777123456"), "the contact in the device");
                cProgram.Pump(() => !apply.Enabled && number.Text == "+420777123456" && name.Text == "Guard", "the contact read back");
                Stopwatch settle = Stopwatch.StartNew();
                cProgram.Pump(() => settle.Elapsed.TotalSeconds > 3, "a notice the device might send");
                Assert.Equal(0, (int)user.Tag);
            }
        }
    }
}
