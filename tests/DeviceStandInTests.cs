using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.DeviceManager + SOLRITOR.IO + SOLRITOR.Communication as the program joins them: a stand-in device is found by the program's device manager,
    // identified and connected by its driver.
    public class DeviceStandInTests : IClassFixture<cSharedProgram>, IDisposable
    {
        readonly cProgram program;

        public DeviceStandInTests(cSharedProgram _shared)
        {
            program = _shared.Program;
            program.Password = "0000";
        }

        public void Dispose()
        {
            program.Unplug();
        }

        // the devices the main window lists
        List<cDevice> devices()
        {
            return program.Devices.Select(m => (cDevice)m.Device).ToList();
        }

        // the stand-in of the model, once the program lists it online
        cDevice plugIn(string _model, string _type)
        {
            program.Folder.PlugIn(_model);
            try
            {
                cProgram.Pump(() => devices().Any(d => d.Type == _type && d.LineState == eLineState.ONLINE && !d.IsDemoDevice), "the device " + _type);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + " among " + string.Join(", ", devices().Select(d => d.Type + " " + d.SerialNumber + " " + d.LineState + " " + d.Connected)) + "\n" + program.Folder.Output, e);
            }
            return devices().First(d => d.Type == _type && d.LineState == eLineState.ONLINE && !d.IsDemoDevice);
        }

        // A plugged GDP-04 is found, read (model and protocol over AT and OBEX) and connected by its driver.
        [Fact]
        public void GDP04_FoundIdentifiedAndConnectedByItsDriver()
        {
            cDevice device = plugIn("GDP-04", "GDP-04");
            Assert.Equal("JM41811", device.CommunicationProtocol);
            Assert.Equal("GDP04-0001", device.SerialNumber);

            device.Connect();
            Assert.True(device.Connected);
            Assert.Equal("cGDP04DriverJM41811", device.CommunicationLibrary.GetType().Name);
        }

        // EYE-02 drivers ask for the device password: a wrong one is refused, and the user, asked whether to try again,
        // gives the right one, which connects at access level 2.
        [Fact]
        public void EYE02_ConnectsOnlyWithTheDevicePassword()
        {
            cDevice device = plugIn("EYE-02", "EYE-02");
            Assert.Equal("JR425.1.8", device.CommunicationProtocol);

            bool refused = false;
            program.Password = "9999";
            using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box == null)
                        return;
                    refused = true;
                    program.Password = "0000";
                    cUser.controls(box).OfType<Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick();
                };
                user.Start();
                device.Connect();
            }
            Assert.True(refused);
            Assert.True(device.Connected);
            Assert.Equal(2, device.AuthorizationLevel);
        }

        // While the device manager listens for plug-and-play events, a stand-in that starts is found (a BTP-06
        // named on connect) and one that ends (its port closed, then unlisted) goes offline, without a scan asked for
        // (user32 stand-in).
        [Fact]
        public void DeviceManager_FindsAPluggedDeviceAndTakesAnUnpluggedOneOffline()
        {
            cDevice device = plugIn("BTP-06", "BTP-06");
            device.Connect();
            Assert.True(device.Connected);
            Assert.Equal("BTP-06 BTP06-0001", device.ShortDescription);

            program.Folder.Unplug();
            cProgram.Pump(() => device.LineState == eLineState.OFFLINE, "the unplugged device offline");
        }

        // a button of the ribbons under the control
        static BarItem barItem(Control _parent, string _name)
        {
            return cUser.controls(_parent).OfType<RibbonControl>().SelectMany(r => r.Items.Cast<BarItem>()).First(i => i.Name == _name);
        }

        // the view of a SIM phone book a block of the connected GDP-04 shows (as the phone-book views' buttons do), once read
        Control simView<T>(string _view, string _model = "GDP-04")
        {
            cDevice device = plugIn(_model, "GDP-04");
            device.Connect();
            cUIBlockManagerDevice manager = program.Devices.First(m => m.Device == device);
            program.MainForm.Show();
            ((CybeRa.UIBlocks.Interfaces.SIM.SubFormInterface)manager.GetUIBlocks().OfType<T>().Single()).DisplayForm();
            Func<Control> view = () => cUser.controls(program.MainForm.MainTabControl.SelectedTabPage).FirstOrDefault(c => c.GetType().Name == _view);
            cProgram.Pump(() => view() != null && entries(view()) != null, "the view " + _view);
            return view();
        }

        // the entries a SIM phone-book view lists (null while it reads)
        static List<DataRowView> entries(Control _view)
        {
            object source = ((DevExpress.XtraGrid.GridControl)cUser.controls(_view).Single(c => c.Name == "gridControl")).DataSource;
            return source == null ? null : ((System.Collections.IEnumerable)source).Cast<DataRowView>().ToList();
        }

        // the user writes an entry with the view's "New contact" form
        static void write(Control _view, string _position, string _number, string _name)
        {
            barItem(_view, "bt_New").PerformClick();
            Form contact = Application.OpenForms.Cast<Form>().Single(f => f.Name == "FContact");
            contact.Controls.Find("tx_Position", true)[0].Text = _position;
            contact.Controls.Find("tx_PhoneNumber", true)[0].Text = _number;
            contact.Controls.Find("tx_Name", true)[0].Text = _name;
            ((Button)contact.Controls.Find("bt_OK", true)[0]).PerformClick();
            cProgram.Pump(() => contact.IsDisposed, "the entry written");
        }

        // the view read again: its entries' names and numbers
        static List<string> reload(Control _view, int _count)
        {
            barItem(_view, "bt_Load").PerformClick();
            cProgram.Pump(() => entries(_view) != null && entries(_view).Count == _count, "the entries read again");
            return entries(_view).Select(e => e["formattedName"] + " " + e["phoneNumber"]).OrderBy(e => e).ToList();
        }

        // The SIM phone book as the GSM module keeps it: CybeRa.UIBlocks.PhoneBookSM's view lists the SIM's entry; an entry written
        // there is listed when the view reads the SIM again; on a GDP-04 (names in UCS2) and a GDP-04i (names
        // in the GSM alphabet).
        [Fact]
        public void GDP04_SIMEntryWrittenIsReadBack()
        {
            foreach (string model in new[] { "GDP-04", "GDP-04 XC41855" })
            {
                Control view = simView<CybeRa.UIBlocks.iSIMFormInterface>("FPhoneBookSM", model);
                Assert.Equal("Jan Novak", Assert.Single(entries(view))["formattedName"]);
                write(view, "2", "+420602222222", "Eva");
                Assert.Equal(new[] { "Eva +420602222222", "Jan Novak +420601111111" }, reload(view, 2));
                program.Unplug();
            }
        }

        // A fixed-dialling entry written in CybeRa.UIBlocks.PhoneBookFD's view of the SIM's fixed-dialling numbers asks for
        // PIN2; the SIM refuses a wrong one (the prompt comes again with a try fewer) and takes the entry under the right
        // one; the view, loaded again, lists it.
        [Fact]
        public void GDP04_FixedDiallingEntryWrittenUnderPIN2IsReadBack()
        {
            Control view = simView<CybeRa.UIBlocks.iFDNFormInterface>("FPhoneBookFD");
            List<string> triesShown = new List<string>();
            Queue<string> pins = new Queue<string>(new[] { "1111", "5678" });
            using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    Form prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FPIN2" && f.Visible);
                    if (prompt == null || pins.Count == 0)
                        return;
                    triesShown.Add(prompt.Controls.Find("lb_RemainAttCount", true)[0].Text);
                    prompt.Controls.Find("TB_PIN", true)[0].Text = pins.Dequeue();
                    ((Button)prompt.Controls.Find("BT_OK", true)[0]).PerformClick();
                };
                user.Start();
                write(view, "1", "+420611111111", "Anna");
            }
            Assert.Equal(new[] { "3", "2" }, triesShown);
            Assert.Equal(new[] { "Anna +420611111111" }, reload(view, 1));
        }
    }
}
