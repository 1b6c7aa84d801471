using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.CallHistory's call history page and CybeRa.UIBlocks.DeviceState's device-state panels of a GDP-04 stand-in, each test with a stand-in of its own
    // serial number (the program keeps calls and contacts per device).
    public class CallHistoryJobsTests : IClassFixture<cSharedProgram>, IDisposable
    {
        readonly cProgram program;

        public CallHistoryJobsTests(cSharedProgram _shared)
        {
            program = _shared.Program;
        }

        public void Dispose()
        {
            cUser.Unplug(program);
        }

        // On the call history page of a GDP-04 with a GDP-04i protocol (its driver deletes calls in
        // the device), Export writes the device's calls to the file the user names; a call deleted (Yes to the question)
        // is deleted in the device and no longer listed; from the menu of a call's row: Dial dials its number, the call
        // manager lists that call, SMS opens the SMS editor to the number, and "Add to address book" writes the contact
        // the user completes into the device.
        [Fact]
        public void CallHistoryPage_ExportDeleteAndTheMenuOfACall()
        {
            Control page = program.Open(program.PlugIn("GDP-04 XC41855 GDP04-0056", "GDP-04"), "JT_CH_fmCallHistoryT");
            GridView grid = (GridView)((GridControl)page.Controls.Find("gridControl", true).Single()).MainView;
            Func<List<string>> calls = () => Enumerable.Range(0, grid.RowCount).Select(r => grid.GetDataRow(r)).Where(r => r != null).Select(r => r["number"] + " " + r["tag"]).ToList();
            string[] device = { "+420222111111 OUT", "+420601111111 IN", "+420602222222 OUT", "+420608444444 MISSED", "+420777333333 IN" };
            cProgram.Pump(() => calls().OrderBy(c => c).SequenceEqual(device), "the device's calls");
            RibbonControl ribbon = (RibbonControl)page.Controls.Find("rC_menu", true).Single();

            string file = Path.Combine(program.Folder.Dir, "calls.txt");
            cUser.ChooseFile(file);
            ribbon.Items["btExportToFile"].PerformClick();
            Assert.Equal(new[] { "+420222111111;00:00:45;OUT", "+420601111111;00:01:05;IN", "+420602222222;00:05:12;OUT", "+420608444444;00:00:00;MISSED", "+420777333333;00:00:20;IN" },
                File.ReadAllLines(file).Select(l => string.Join(";", l.Split(';').Skip(l.Split(';').Length - 3))).OrderBy(l => l));

            int missed = calls().IndexOf("+420608444444 MISSED");
            string id = grid.GetDataRow(missed)["callID"].ToString();
            grid.FocusedRowHandle = missed;
            cUser.Answer("MessageBoxForm", box => box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick());
            ribbon.Items["btDelete"].PerformClick();
            cProgram.Pump(() => program.Folder.Output.Contains("call " + id + " deleted"), "the call deleted in the device");
            cProgram.Pump(() => calls().Count == 4 && !calls().Contains("+420608444444 MISSED"), "the call no longer listed");

            const string NUMBER = "+420777333333";
            int dialled = program.printed("dialling " + NUMBER);
            cUser.RightClick(grid, calls().IndexOf(NUMBER + " IN"), true);
            ribbon.Items["btDial"].PerformClick();
            cProgram.Pump(() => program.printed("dialling " + NUMBER) > dialled, "the number dialled");
            ribbon.Items["btCallMng"].PerformClick();
            cProgram.Pump(() => Application.OpenForms["FCallManager"] != null, "the call manager");
            Form manager = Application.OpenForms["FCallManager"];
            GridView active = (GridView)((GridControl)manager.Controls.Find("gridControl", true).Single()).MainView;
            cProgram.Pump(() => active.RowCount == 1 && active.GetRowCellDisplayText(0, active.Columns["PhoneNumber"]) == NUMBER, "the call in the call manager");
            Button hangUp = (Button)manager.Controls.Find("bt_HangUp", true).Single();
            // a button not yet shown (or still off) takes no click
            cProgram.Pump(() => hangUp.CanSelect, "Hang up");
            hangUp.PerformClick();
            cProgram.Pump(() => active.RowCount == 0, "the call ended");

            cUser.RightClick(grid, calls().IndexOf(NUMBER + " IN"), true);
            ribbon.Items["btSMS"].PerformClick();
            Assert.Equal(NUMBER, cUser.SmsEditor().Controls.Find("popupContainerEditNumber", true).Single().Text);

            cUser.RightClick(grid, calls().IndexOf(NUMBER + " IN"), true);
            string mobile = null;
            cUser.Answer("ContactForm", f =>
            {
                ContactForm form = (ContactForm)f;
                mobile = form.PMobileEdit.Text;
                form.FirstNameEdit.Text = "Olga";
                form.LastNameEdit.Text = "Mala";
                form.AcceptButton.PerformClick();
            });
            ribbon.Items["btAddContact"].PerformClick();
            Assert.Equal(NUMBER, mobile);
            Assert.Contains("TEL;CELL:" + NUMBER, program.Folder.Output.Split('\n').Single(l => l.Contains(" added: ") && l.Contains("Mala;Olga")));
        }

        // the texts of the grid's column in its rows
        static List<string> column(GridView _grid, string _column)
        {
            return Enumerable.Range(0, _grid.RowCount).Select(r => _grid.GetRowCellDisplayText(r, _grid.Columns[_column])).ToList();
        }

        // The recent-calls panel lists the device's calls by the names of their numbers in the address book;
        // from a call's menu Send SMS opens the SMS editor to the number and Call dials it. The contact-search panel lists
        // the contacts whose name holds the text typed; from a contact's menu Call dials its number (one of its numbers
        // picked where it has several) and Send SMS opens the SMS editor to it. The recent-calls panel's button shows the
        // call history page.
        [Fact]
        public void DeviceStatePage_RecentCallsAndContactSearch()
        {
            // the address book read from the device by its page first: the panels name numbers by the contacts stored
            cUIBlockManagerDevice device = program.PlugIn("GDP-04 JM41811 GDP04-0096", "GDP-04");
            GridView book = (GridView)((GridControl)program.Open(device, "JT_AB0101").Controls.Find("gridControl", true).Single()).MainView;
            cProgram.Pump(() => column(book, "FULL_NAME").Count == 2, "the device's address book");
            program.MainForm.showMenuItem(program.Item(device, "JT_DS_DeviceState"));
            Control page = program.MainForm.MainTabControl.SelectedTabPage;
            Func<string, int> dialled = n => program.printed("dialling " + n);

            Control calls = page.Controls.Find("UC_Calls", true).Single();
            GridView recent = (GridView)((GridControl)calls.Controls.Find("gridControl1", true).Single()).MainView;
            ContextMenuStrip callMenu = ((GridControl)calls.Controls.Find("gridControl1", true).Single()).ContextMenuStrip;
            cProgram.Pump(() => column(recent, "caller").OrderBy(c => c, StringComparer.Ordinal).SequenceEqual(new[] { "+420608444444 [+420608444444]", "+420777333333 [+420777333333]",
                "Eva Svobodova [+420602222222]", "Jan Novak [+420222111111]", "Jan Novak [+420601111111]" }), "the device's calls");
            int unknown = column(recent, "caller").IndexOf("+420777333333 [+420777333333]");
            cUser.Menu(recent, unknown, callMenu, "sendSMSItem");
            Assert.Equal("+420777333333", cUser.SmsEditor().Controls.Find("popupContainerEditNumber", true).Single().Text);
            cUser.CloseWindows();
            int before = dialled("+420777333333");
            cUser.Menu(recent, unknown, callMenu, "callItem");
            cProgram.Pump(() => dialled("+420777333333") > before, "the caller's number dialled");

            Control contacts = page.Controls.Find("UC_AddrBook", true).Single();
            GridView found = (GridView)((GridControl)contacts.Controls.Find("gridControl1", true).Single()).MainView;
            ContextMenuStrip contactMenu = ((GridControl)contacts.Controls.Find("gridControl1", true).Single()).ContextMenuStrip;
            cProgram.Pump(() => column(found, "FullName").OrderBy(n => n).SequenceEqual(new[] { "Eva Svobodova", "Jan Novak" }), "the contacts");
            contacts.Controls.Find("findTextEdit", true).Single().Text = "vob";
            Assert.Equal(new[] { "Eva Svobodova" }, column(found, "FullName"));
            before = dialled("+420602222222");
            cUser.Menu(found, 0, contactMenu, "CallItem");
            cProgram.Pump(() => dialled("+420602222222") > before, "Eva's number dialled");
            cUser.Menu(found, 0, contactMenu, "SendSMSItem");
            Assert.Equal("+420602222222", cUser.SmsEditor().Controls.Find("popupContainerEditNumber", true).Single().Text);
            cUser.CloseWindows();
            contacts.Controls.Find("findTextEdit", true).Single().Text = "Nov";
            Assert.Equal(new[] { "Jan Novak" }, column(found, "FullName"));
            cUser.Menu(found, 0, contactMenu, null);
            Assert.Equal(new[] { "+420222111111", "+420601111111" }, ((ToolStripMenuItem)contactMenu.Items["CallItem"]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            before = dialled("+420222111111");
            ((ToolStripMenuItem)contactMenu.Items["CallItem"]).DropDownItems[0].PerformClick();
            contactMenu.Close();
            cProgram.Pump(() => dialled("+420222111111") > before, "Jan's home number dialled");

            ((Button)calls.Controls.Find("CallHistoryBut", true).Single()).PerformClick();
            Assert.NotEmpty(program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("FCallHistory", true));
        }
    }
}
