using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.CallHistory call history of a GDP-04 stand-in, on the device's call history page (the SIM phone book: DeviceStandInTests).
    public class PhoneBookCallsTests
    {
        // the call history page of the connected device and the calls it lists
        static GridView page(cProgram _program, cUIBlockManagerDevice _manager, out Func<List<DataRow>> _calls)
        {
            GridView grid = (GridView)((GridControl)_program.Open(_manager, "JT_CH_fmCallHistoryT").Controls.Find("gridControl", true).Single()).MainView;
            _calls = () => Enumerable.Range(0, grid.RowCount).Select(r => grid.GetDataRow(r)).ToList();
            return grid;
        }

        // The device's calls are stored with the list each is in; read again (Reload), the page lists each of
        // them once.
        [Fact]
        public void CallHistory_DeviceCallsAreStoredOnceAndReadBack()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                program.MainForm.Show();
                Func<List<DataRow>> calls;
                cUIBlockManagerDevice manager = program.PlugIn("GDP-04");
                page(program, manager, out calls);
                string[] device = { "+420222111111 OUT", "+420601111111 IN", "+420602222222 OUT", "+420608444444 MISSED", "+420777333333 IN" };
                cProgram.Pump(() => device.All(c => calls().Any(r => r["number"] + " " + r["tag"] == c)), "the device's calls");

                ((RibbonControl)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("rC_menu", true).Single()).Items["btReload"].PerformClick();
                cProgram.Pump(() => calls().Count > 0, "the calls read again");
                Assert.Equal(calls().Count, calls().Select(r => r["number"] + " " + r["tag"] + " " + r["lastCallDate"]).Distinct().Count());
                Assert.All(device, c => Assert.Single(calls(), r => r["number"] + " " + r["tag"] == c));
                ((cDevice)manager.Device).Disconnect();
            }
        }
    }
}
