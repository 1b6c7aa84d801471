using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Xunit;

namespace CybeRa.Tests
{
    // 017's call history page and 023's device-state panels of a GDP-04 stand-in, each test with a stand-in of its own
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

        // the lines of what the class's stand-ins printed that hold the text
        int printed(string _text)
        {
            return program.Folder.Output.Split('\n').Count(l => l.Contains(_text));
        }

        // Jobs 57, 56, 58, 49: on the call history page of a GDP-04 with a GDP-04i protocol (its driver deletes calls in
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
            int dialled = printed("dialling " + NUMBER);
            cUser.RightClick(grid, calls().IndexOf(NUMBER + " IN"), true);
            ribbon.Items["btDial"].PerformClick();
            cProgram.Pump(() => printed("dialling " + NUMBER) > dialled, "the number dialled");
            ribbon.Items["btCallMng"].PerformClick();
            cProgram.Pump(() => Application.OpenForms["FCallManager"] != null, "the call manager");
            Form manager = Application.OpenForms["FCallManager"];
            GridView active = (GridView)((GridControl)manager.Controls.Find("gridControl", true).Single()).MainView;
            cProgram.Pump(() => active.RowCount == 1 && active.GetRowCellDisplayText(0, active.Columns["PhoneNumber"]) == NUMBER, "the call in the call manager");
            ((Button)manager.Controls.Find("bt_HangUp", true).Single()).PerformClick();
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

        // Jobs 96, 98: the recent-calls panel lists the device's calls by the names of their numbers in the address book;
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
            Func<string, int> dialled = n => printed("dialling " + n);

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

    /// <summary>What the user does in the program's windows (in the tests of the jobs' pages).</summary>
    static class cUser
    {
        // the answers not given yet (a test that failed leaves its own: they are not to answer the next test's forms)
        static readonly List<Timer> answers = new List<Timer>();

        /// <summary>The user closes the windows the test left and unplugs its stand-ins (a test that failed may leave a
        /// read running, whose failure a page tells when the device goes: the user closes it).</summary>
        public static void Unplug(cProgram _program)
        {
            CloseWindows();
            using (ClosingMessages(new List<string>()))
                _program.Unplug();
        }

        /// <summary>The user answers the next shown form of the type's name with the action.</summary>
        public static void Answer(string _form, Action<Form> _action)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == _form && f.Visible);
                if (form == null) return;
                answers.Remove(timer);
                timer.Dispose();
                _action(form);
            };
            answers.Add(timer);
            timer.Start();
        }

        /// <summary>The user gives the file's name in the next file dialog and saves or opens it.</summary>
        public static void ChooseFile(string _file)
        {
            Answer("DialogForm", dialog =>
            {
                ComboBox name = controls(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = _file;
                controls(dialog).OfType<Button>().Single(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        /// <summary>The user closing each message box the program shows, with its text kept (until disposed).</summary>
        public static Timer ClosingMessages(List<string> _texts)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    _texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>The SMS editor the program shows.</summary>
        public static Form SmsEditor()
        {
            Func<Form> editor = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FSmsEditor" && f.Visible);
            cProgram.Pump(() => editor() != null, "the SMS editor");
            return editor();
        }

        /// <summary>The SMS editors and the call manager the test opened, closed; the answers it did not give dropped.</summary>
        public static void CloseWindows()
        {
            foreach (Timer answer in answers.ToList())
                answer.Dispose();
            answers.Clear();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Name == "FSmsEditor" || f.Name == "FCallManager").ToList())
                form.Close();
        }

        /// <summary>The user clicks the grid's row, on its indicator or in it, then right-clicks it there (the row's
        /// menu).</summary>
        public static void RightClick(GridView _grid, int _row, bool _indicator)
        {
            Point point = at(_grid, _row, _indicator);
            mouse(_grid.GridControl, "OnMouseDown", MouseButtons.Left, point);
            mouse(_grid.GridControl, "OnMouseUp", MouseButtons.Left, point);
            mouse(_grid.GridControl, "OnMouseDown", MouseButtons.Right, point);
            mouse(_grid.GridControl, "OnMouseUp", MouseButtons.Right, point);
        }

        /// <summary>A point of the grid's row, on its indicator or in it.</summary>
        static Point at(GridView _grid, int _row, bool _indicator)
        {
            return Enumerable.Range(0, _grid.GridControl.Height).Select(y => new Point(_indicator ? 3 : _grid.GridControl.Width / 2, y)).First(p =>
            {
                GridHitInfo hit = _grid.CalcHitInfo(p);
                return hit.RowHandle == _row && (_indicator ? hit.HitTest == GridHitTest.RowIndicator : hit.HitTest == GridHitTest.Row || hit.HitTest == GridHitTest.RowCell);
            });
        }

        /// <summary>The user clicks the grid's row and opens its menu, then the item of the name (none: the menu stays
        /// open).</summary>
        public static ToolStripMenuItem Menu(GridView _grid, int _row, ContextMenuStrip _menu, string _item)
        {
            Point point = at(_grid, _row, false);
            mouse(_grid.GridControl, "OnMouseDown", MouseButtons.Left, point);
            mouse(_grid.GridControl, "OnMouseUp", MouseButtons.Left, point);
            _menu.Show(_grid.GridControl, point);
            if (_item == null)
                return null;
            ToolStripMenuItem item = (ToolStripMenuItem)_menu.Items[_item];
            Assert.True(item.Enabled, _item + " enabled");
            item.PerformClick();
            _menu.Close();
            return item;
        }

        /// <summary>The control gets the mouse event at the point, as from the window system.</summary>
        static void mouse(Control _control, string _event, MouseButtons _button, Point _point)
        {
            typeof(Control).GetMethod(_event, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_control, new object[] { new MouseEventArgs(_button, 1, _point.X, _point.Y, 0) });
        }

        static IEnumerable<Control> controls(Control _parent)
        {
            foreach (Control c in _parent.Controls)
            {
                yield return c;
                foreach (Control d in controls(c))
                    yield return d;
            }
        }
    }
}
