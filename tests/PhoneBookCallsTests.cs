using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SOLRITOR.Devices;
using Xunit;

namespace CybeRa.Tests
{
    // 017 call history and 028 SIM phone book of the program's GDP-04i demo and GDP-04 stand-in.
    [Collection("Demos")]
    public class PhoneBookCallsTests
    {
        readonly cDemoProgram demos;
        public PhoneBookCallsTests(cDemoProgram _demos) { demos = _demos; }

        // the calls the device's call-history block holds (the device's merged into the database), of these numbers
        DataRow[] calls(string _type, params string[] _numbers)
        {
            cUIBlockManagerDevice manager = demos.Connect(_type);
            return ((ICallHistoryInterface)manager.GetUIBlocks().Single(b => b.Name == "Call history"))
                .GetCalls().Where(r => _numbers.Contains((string)r["number"])).ToArray();
        }

        // Job 55/59: the device's call lists are merged into SQLite with the list each call is in (the demo's from its
        // Calls.xml, a real driver's as its OBEX client tags the stand-in's ich/och/mch); after a reconnect the new
        // block reads them back from the database without adding the device's calls a second time.
        [Fact]
        public void CallHistory_DemoAndDeviceCallsAreStoredOnceAndReadBack()
        {
            demos.Run(() =>
            {
                string[] demo = { "+420555101", "+420555102" }, standIn = { "+420601111111", "+420777333333", "+420602222222", "+420222111111", "+420608444444" };
                cDevice gdp04i = (cDevice)cDemoProgram.Device(demos.Program, "GDP-04i", true).Device;
                gdp04i.Disconnect();
                DateTime when = new DateTime(2024, 5, 6, 7, 8, 9);
                Calls list = new Calls();
                list.Call.Add(new DemoCall { CallID = 1, Tag = "IN", LastCallDate = when.Ticks, Name = "Anna", Number = demo[0], Duration = 65, CallsCount = 1 });
                list.Call.Add(new DemoCall { CallID = 2, Tag = "MISSED", LastCallDate = when.AddHours(1).Ticks, Name = "Bob", Number = demo[1], CallsCount = 2 });
                Directory.CreateDirectory(gdp04i.DataStoreDirectory);
                list.SaveToFile(Path.Combine(gdp04i.DataStoreDirectory, "Calls.xml"));

                Assert.Equal(2, calls("GDP-04i", demo).Length);
                Assert.Equal(5, calls("GDP-04", standIn).Length);
                gdp04i.Disconnect();
                ((cDevice)cDemoProgram.Device(demos.Program, "GDP-04", false).Device).Disconnect();

                DataRow[] again = calls("GDP-04i", demo);
                Assert.Equal(2, again.Length);
                DataRow anna = again.Single(r => (string)r["name"] == "Anna");
                Assert.Equal("IN", anna["tag"]);
                Assert.Equal(when, anna["lastCallDate"]);
                Assert.Equal(65, anna["duration"]);
                Assert.Equal(gdp04i.Id, anna["idDevice"]);
                DataRow[] real = calls("GDP-04", standIn);
                Assert.Equal(new[] { "IN", "IN", "OUT", "OUT", "MISSED" }, standIn.Select(n => real.Single(r => (string)r["number"] == n)["tag"]));
            });
        }

        // Job 106: the address book's SIM button opens the SIM phone book; an entry made with New is written to the SIM
        // and read back with Load.
        [Fact]
        public void SimPhoneBook_NewEntryIsWrittenAndReadBack()
        {
            demos.Run(() =>
            {
                cUIBlockManagerDevice manager = demos.Connect("GDP-04i");
                demos.Program.MainForm.Show();
                demos.Program.MainForm.showMenuItem(demos.Program.Item(manager, ((iWindowInterface)manager.GetUIBlocks().Single(b => b.Name == "Address Book")).MenuItemList[0].TextShortCut));
                BarItem sim = ((RibbonControl)demos.Program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("rbC_menu", true).Single()).Items["SIMButItem"];
                cProgram.Pump(() => sim.Enabled, "the SIM button");
                sim.PerformClick();
                Control page = demos.Program.MainForm.MainTabControl.SelectedTabPage.Controls[0];
                Assert.Equal("FPhoneBookSM", page.Name);
                RibbonControl ribbon = (RibbonControl)page.Controls.Find("rbC_menu", true).Single();
                GridControl grid = (GridControl)page.Controls.Find("gridControl", true).Single();
                cProgram.Pump(() => grid.DataSource != null && ribbon.Items["bt_New"].Enabled, "the SIM phone book");

                ribbon.Items["bt_New"].PerformClick();
                Form contact = Application.OpenForms["FContact"];
                string position = contact.Controls.Find("tx_Position", true).Single().Text;
                contact.Controls.Find("tx_PhoneNumber", true).Single().Text = "+420333";
                contact.Controls.Find("tx_Name", true).Single().Text = "Carl";
                ((Button)contact.Controls.Find("bt_OK", true).Single()).PerformClick();
                Assert.True(contact.IsDisposed || !contact.Visible);

                ribbon.Items["bt_Load"].PerformClick();
                GridView view = (GridView)grid.MainView;
                cProgram.Pump(() => grid.DataSource != null && view.RowCount > 0 && ribbon.Items["bt_New"].Enabled, "the SIM read again");
                DataRow entry = Enumerable.Range(0, view.RowCount).Select(r => view.GetDataRow(r)).Single(r => (string)r["formattedName"] == "Carl");
                Assert.Equal(position, entry["luid"].ToString());
                Assert.Equal("+420333", entry["phoneNumber"]);
                demos.Program.MainForm.Hide();
            });
        }
    }
}
