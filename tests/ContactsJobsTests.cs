using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.AddressBook's contacts page of a GDP-04 stand-in and the views its buttons show (CybeRa.UIBlocks.AddressBookSync's synchronisation, CybeRa.UIBlocks.PhoneBookFD's and CybeRa.UIBlocks.PhoneBookSM's SIM
    // phone books), each test with a stand-in of its own serial number (the program keeps contacts and their settings
    // per device).
    public class ContactsJobsTests : IClassFixture<cSharedProgram>, IDisposable
    {
        readonly cProgram program;
        Control page;
        GridView view;

        public ContactsJobsTests(cSharedProgram _shared)
        {
            program = _shared.Program;
        }

        public void Dispose()
        {
            cUser.Unplug(program);
        }

        // the contacts page of a stand-in of the serial number, once it lists the device's two contacts
        cUIBlockManagerDevice open(string _serial)
        {
            cUIBlockManagerDevice device = program.PlugIn("GDP-04 JM41811 " + _serial, "GDP-04");
            page = program.Open(device, "JT_AB0101");
            view = (GridView)((GridControl)page.Controls.Find("gridControl", true).Single()).MainView;
            cProgram.Pump(() => names().Count == 2, "the device's contacts");
            return device;
        }

        List<string> names()
        {
            return Enumerable.Range(0, view.RowCount).Select(r => (string)view.GetRowCellValue(r, "FULL_NAME")).OrderBy(n => n).ToList();
        }

        // a button of the ribbons on the page
        static BarItem button(Control _page, string _name)
        {
            return _page.Controls.Find("rbC_menu", true).Cast<RibbonControl>().SelectMany(r => r.Items.Cast<BarItem>()).First(i => i.Name == _name);
        }

        // the name order chosen in the settings window (Settings in the main window: the choice of the address book's
        // name orders), which is closed then
        void nameOrder(string _order)
        {
            program.MainForm.showMenuItem(program.MenuItems.Single(i => i.Text == "Settings"));
            Form settings = Application.OpenForms["FConfig"];
            ComboBoxEdit order = cUser.controls(settings).OfType<ComboBoxEdit>().Single(c => c.Properties.Items.Cast<object>().Any(i => i.ToString() == _order));
            order.SelectedItem = order.Properties.Items.Cast<object>().Single(i => i.ToString() == _order);
            settings.Close();
        }

        // The name order chosen in the settings window orders the names the contacts page lists, surname first
        // and back.
        [Fact]
        public void NameOrder_OrdersTheNamesOnTheContactsPage()
        {
            open("GDP04-0051");
            Assert.Equal(new[] { "Eva Svobodova", "Jan Novak" }, names());
            try
            {
                nameOrder("Last name, First name");
                Assert.Equal(new[] { "Novak, Jan", "Svobodova, Eva" }, names());
            }
            finally
            {
                nameOrder("First name Last name");
            }
            Assert.Equal(new[] { "Eva Svobodova", "Jan Novak" }, names());
        }

        // the view of the type the main window shows, once it lists what it read
        Control shown(string _view, Func<GridView, bool> _read)
        {
            Func<Control> view = () => cUser.controls(program.MainForm.MainTabControl.SelectedTabPage).FirstOrDefault(c => c.GetType().Name == _view);
            cProgram.Pump(() => view() != null && _read((GridView)((GridControl)view().Controls.Find("gridControl", true).Single()).MainView), "the view " + _view);
            return view();
        }

        // The contacts page's "FDN contacts" view switches fixed dialling on (Lock) with the PIN2 the user
        // gives, and off again, the view telling the state; its "SIM contacts" view copies the SIM's entry into the address
        // book (the contact form filled from it, the contact written into the device) and dials it.
        [Fact]
        public void SimViews_LockFixedDiallingThenCopyAndDialASimEntry()
        {
            open("GDP04-0105");
            button(page, "FDNButItem").PerformClick();
            Control fdn = shown("FPhoneBookFD", g => g.GridControl.DataSource != null);
            BarItem state = button(fdn, "txLocked");
            cProgram.Pump(() => state.Caption == "Unlocked", "fixed dialling off");
            foreach (string[] step in new[] { new[] { "on", "Locked" }, new[] { "off", "Unlocked" } })
            {
                cUser.Answer("FPIN2", prompt =>
                {
                    prompt.Controls.Find("TB_PIN", true).Single().Text = "5678";
                    ((Button)prompt.Controls.Find("BT_OK", true).Single()).PerformClick();
                });
                int switched = program.printed("fixed dialling " + step[0]);
                cProgram.Pump(() => button(fdn, "bt_Lock").Enabled, "Lock / unlock");
                button(fdn, "bt_Lock").PerformClick();
                cProgram.Pump(() => program.printed("fixed dialling " + step[0]) > switched && state.Caption == step[1], "fixed dialling " + step[0]);
            }

            button(fdn, "SIMButItem").PerformClick();
            Control sim = shown("FPhoneBookSM", g => g.RowCount == 1);
            GridControl entries = (GridControl)sim.Controls.Find("gridControl", true).Single();
            string[] form = null;
            cUser.Answer("ContactForm", f =>
            {
                ContactForm contact = (ContactForm)f;
                form = new[] { contact.FirstNameEdit.Text, contact.LastNameEdit.Text, contact.PMobileEdit.Text };
                contact.AcceptButton.PerformClick();
            });
            int added = program.printed(" added: ");
            cUser.Menu((GridView)entries.MainView, 0, entries.ContextMenuStrip, "addStripMenuItem");
            Assert.Equal(new[] { "Jan", "Novak", "+420601111111" }, form);
            Assert.Equal(added + 1, program.printed(" added: "));
            Assert.Contains("Novak;Jan", program.Folder.Output.Split('\n').Last(l => l.Contains(" added: ")));
            Assert.Contains("TEL;CELL:+420601111111", program.Folder.Output.Split('\n').Last(l => l.Contains(" added: ")));
            cProgram.Pump(() => names().Count(n => n == "Jan Novak") == 2, "the contact listed on the contacts page");
            int dialled = program.printed("dialling +420601111111");
            cUser.Menu((GridView)entries.MainView, 0, entries.ContextMenuStrip, "DialStripMenuItem");
            cProgram.Pump(() => program.printed("dialling +420601111111") > dialled, "the entry dialled");
        }

        // The "SIM contacts" view loaded again after the SIM's phone book was emptied lists no entry.
        [Fact]
        public void SimView_ReloadAfterTheSimBookWasEmptiedListsNothing()
        {
            open("GDP04-0107");
            button(page, "SIMButItem").PerformClick();
            Control sim = shown("FPhoneBookSM", g => g.RowCount == 1);
            object book = sim.GetType().GetField("phoneBookSM", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sim);
            Assert.True((bool)book.GetType().GetMethod("DeleteSim").Invoke(book, new object[] { 1 }));
            GridControl entries = (GridControl)sim.Controls.Find("gridControl", true).Single();
            cProgram.Pump(() => button(sim, "bt_Load").Enabled, "Load");
            button(sim, "bt_Load").PerformClick();
            cProgram.Pump(() => entries.DataSource != null, "the SIM's phone book read again");
            Assert.Equal(0, ((GridView)entries.MainView).RowCount);
        }

        // the user answers the synchronisation settings: automatic synchronisation on or off, the period of the seconds
        // (a period the list does not offer is added to it)
        static void syncSettings(bool _automatic, int _seconds)
        {
            cUser.Answer("SettingsForm", f =>
            {
                ((CheckEdit)f.Controls.Find("useAutoSyncCh", true).Single()).Checked = _automatic;
                ListBoxControl periods = (ListBoxControl)f.Controls.Find("timePeriodLB", true).Single();
                object period = periods.Items.Cast<object>().FirstOrDefault(p => (int)p.GetType().GetField("value").GetValue(p) == _seconds);
                if (period == null)
                    periods.Items.Add(period = Activator.CreateInstance(f.GetType().GetNestedType("periodData", BindingFlags.NonPublic), _seconds + " s", _seconds));
                periods.SelectedItem = period;
                ((Button)f.Controls.Find("OkBut", true).Single()).PerformClick();
            });
        }

        // Automatic synchronisation switched on in the synchronisation settings (of the Synchronization view)
        // synchronises once its period has passed, without a click: a contact new in the PC's address book (Outlook's
        // stand-in) is written into the device, and the device's contacts are written to the PC.
        [Fact]
        public void AutomaticSynchronisation_CopiesNewContactsWithoutAClick()
        {
            open("GDP04-0053");
            string outlook = Path.Combine(program.Folder.Dir, "outlook53.txt");
            File.WriteAllText(outlook, "\tBob\tSmith\t+420333444\t\t\t\t\n");
            Environment.SetEnvironmentVariable("OUTLOOK_STANDIN_CONTACTS", outlook);
            Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Clients\Mail", "", "Microsoft Outlook");
            button(page, "SyncButItem").PerformClick();
            Button settings = (Button)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("SettingBut", true).Single();
            // a button not yet shown takes no click
            cProgram.Pump(() => settings.CanSelect, "the Settings button");
            // the device's period before any is chosen: five minutes, the list's first
            object preselected = null;
            cUser.Answer("SettingsForm", f => { preselected = ((ListBoxControl)f.Controls.Find("timePeriodLB", true).Single()).SelectedItem; f.Close(); });
            settings.PerformClick();
            Assert.Equal(300, preselected == null ? 0 : (int)preselected.GetType().GetField("value").GetValue(preselected));
            using (Timer user = new Timer { Interval = 100 })
            {
                user.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                        if (form.GetType().Name == "FolderForm" || form.GetType().Name == "SyncConfirmForm")
                        {
                            // the folder choice runs on the synchronisation's own thread: clicked on that thread
                            Button ok = (Button)form.Controls.Find("OkBut", true).Single();
                            if (form.InvokeRequired)
                                form.BeginInvoke(new Action(ok.PerformClick));
                            else
                                ok.PerformClick();
                        }
                };
                user.Start();
                try
                {
                    syncSettings(true, 2);
                    settings.PerformClick();
                    cProgram.Pump(() => program.Folder.Output.Split('\n').Any(l => l.Contains(" added: ") && l.Contains("Smith;Bob") && l.Contains("+420333444")), "Bob in the device");
                    cProgram.Pump(() => File.ReadAllText(outlook).Contains("\tJan\tNovak\t+420601111111"), "Jan in the PC's address book");
                }
                finally
                {
                    syncSettings(false, 300);
                    settings.PerformClick();
                    Environment.SetEnvironmentVariable("OUTLOOK_STANDIN_CONTACTS", null);
                }
            }
        }
    }
}
