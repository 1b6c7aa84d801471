using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using Xunit;

namespace CybeRa.Tests
{
    // 017 call manager (iCallManager) on the program's BTP-06L demo, as its device block manager joined it.
    [Collection("Demos")]
    public class CallManagerTests
    {
        readonly cDemoProgram demos;
        public CallManagerTests(cDemoProgram _demos) { demos = _demos; }

        // Jobs: dial on line 2 of the BTP-06L and a second number; the call manager shows both calls and
        // Hang up ends them.
        [Fact]
        public void Dial_AddsTheCallsOnTheirLines_HangUpEndsThem()
        {
            demos.Run(() =>
            {
                cUIBlockManagerDevice blocks = demos.Connect("BTP-06L");
                iCallManager callManager = (iCallManager)blocks.FindInterfaceBlock("iCallManager");
                List<eCallChange> changes = new List<eCallChange>();
                EventHandler<CallChangeEventArgs> changed = (s, e) => changes.Add(e.CallChange);
                callManager.ActiveCallsChanged += changed;
                iCallManagement driver = (iCallManagement)blocks.Device.CommunicationLibrary;
                try
                {
                    callManager.Dial("+420111", eCallLine.FIXED_LINE);
                    callManager.Dial("+420222");
                    Assert.Equal("Added Added", string.Join(" ", changes));
                    Assert.Equal(new[] { "+420111:FIXED_LINE", "+420222:GSM" }, driver.GetActiveCalls().Select(c => c.PhoneNumber + ":" + c.Line));

                    callManager.Open();
                    Form form = Application.OpenForms["FCallManager"];
                    GridView grid = (GridView)((GridControl)form.Controls.Find("gridControl", true)[0]).MainView;
                    Assert.Equal(2, grid.RowCount);
                    Assert.Equal("FIXED_LINE", grid.GetRowCellDisplayText(0, grid.Columns["Line"]));

                    ((Button)form.Controls.Find("bt_HangUp", true)[0]).PerformClick();
                    Assert.Empty(driver.GetActiveCalls());
                    Assert.Equal(0, grid.RowCount);
                    Assert.Equal("Added Added Stopped", string.Join(" ", changes));
                    // a device gone offline stops its blocks: the call manager's window closes
                    ((CybeRa.UIBlocks.DeviceManager.cDevice)blocks.Device).Disconnect();
                    Assert.True(form.IsDisposed);
                }
                finally
                {
                    callManager.ActiveCallsChanged -= changed;
                }
            });
        }
    }
}
