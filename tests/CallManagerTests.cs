using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SOLRITOR.Communication.OBEX;
using Xunit;

namespace CybeRa.Tests
{
    // 017 call manager (iCallManager) of a BTP-06L stand-in, as its device block manager joined it (no page of the
    // BTP-06L opens it: its blocks dial through it).
    public class CallManagerTests
    {
        // Jobs: dial on the fixed line of the BTP-06L and on its GSM line; the call manager lists both calls on their
        // lines, and Hang up ends them on the device.
        [Fact]
        public void Dial_ListsTheCallsOnTheirLines_HangUpEndsThem()
        {
            using (cProgram program = new cProgram("/TRAY"))
            {
                cUIBlockManagerDevice manager = program.PlugIn("BTP-06L", "BTP-06");
                ((cDevice)manager.Device).Connect();
                iCallManager callManager = (iCallManager)manager.FindInterfaceBlock("iCallManager");
                callManager.Dial("+420111", eCallLine.FIXED_LINE);
                callManager.Dial("+420222");
                callManager.Open();
                Form form = Application.OpenForms["FCallManager"];
                GridView calls = (GridView)((GridControl)form.Controls.Find("gridControl", true).Single()).MainView;
                cProgram.Pump(() => calls.RowCount == 2, "the two calls");
                Assert.Equal(new[] { "+420111 FIXED_LINE", "+420222 GSM" }, Enumerable.Range(0, 2)
                    .Select(r => calls.GetRowCellDisplayText(r, calls.Columns["PhoneNumber"]) + " " + calls.GetRowCellDisplayText(r, calls.Columns["Line"])).OrderBy(c => c));

                ((Button)form.Controls.Find("bt_HangUp", true).Single()).PerformClick();
                cProgram.Pump(() => calls.RowCount == 0, "the calls ended");
                Assert.Contains("hanging up", program.Folder.Output);
                form.Close();
            }
        }
    }
}
