using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.UIBlockManager;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using Xunit;

namespace CybeRa.Tests
{
    // CybeRa.UIBlocks.AddressBook (and CybeRa.UIBlocks.AddressBookSync's synchronisation) in the program: the contacts page of a GDP-04 stand-in, opened from the device's
    // item in the main window, with its own buttons and forms.
    public class AddressBookTests
    {
        cProgram program;
        cUIBlockManagerDevice device;
        Control page;
        GridView view;

        // the contacts page of a stand-in of the model, once it lists the stand-in's own contacts (in a program started
        // for the test unless one is running)
        cProgram open(string _model)
        {
            program = program ?? new cProgram("/TRAY");
            device = program.PlugIn(_model);
            page = program.Open(device, "JT_AB0101");
            view = (GridView)((GridControl)page.Controls.Find("gridControl", true).Single()).MainView;
            // read, then read whole again with Reload: the page lists the stand-in's book only (not the contacts an earlier
            // test stored for a device of the serial number)
            Func<bool> idle = () => !((iAddressBookEngineInterface)block).IsAddressBookBusy();
            cProgram.Pump(() => program.Folder.Output.Contains("OBEX GET telecom/pb") && idle(), "the contacts read");
            Func<int> reads = () => program.printed("OBEX GET telecom/pb.vcf");
            int before = reads();
            click(page, "bt_Reload");
            cProgram.Pump(() => reads() > before && idle() && names().OrderBy(n => n).SequenceEqual(new[] { "Eva Svobodova", "Jan Novak" }), "the contacts read again");
            return program;
        }

        List<string> names()
        {
            return Enumerable.Range(0, view.RowCount).Select(r => (string)view.GetRowCellValue(r, "FULL_NAME")).ToList();
        }

        int row(string _name)
        {
            return names().IndexOf(_name);
        }

        // a button of the page's ribbon, clicked
        static void click(Control _page, string _name)
        {
            _page.Controls.Find("rbC_menu", true).Cast<RibbonControl>().SelectMany(r => r.Items.Cast<BarItem>()).First(i => i.Name == _name).PerformClick();
        }

        // the program's address-book block of the device
        cAddressBookUIBlock block { get { return device.GetUIBlocks().OfType<cAddressBookUIBlock>().Single(); } }

        // the page's import/export wizard: action (0 import, 1 export), source or destination (0 vCard, 1 CSV, 2 device)
        // and the file; _pages goes on from there (with Next) to the progress page; the wizard is closed at its end
        internal static void wizard(Control _page, int _action, int _source, string _file, Action<Func<string, Control>, Action> _pages)
        {
            cUser.Answer("IECWizzForm", form =>
            {
                Func<string, Control> control = n => form.Controls.Find(n, true).Single();
                WizardControl wizard = (WizardControl)control("csvDataPreview2");
                Action next = () => wizard.Controls.OfType<Button>().Single(b => b.Visible && b.Text == wizard.NextText).PerformClick();
                ((RadioGroup)control("actionRG")).SelectedIndex = _action;
                next();
                ((RadioGroup)control("STGroup")).SelectedIndex = _source;
                next();
                if (_file != null)
                {
                    control("fileEdit").Text = _file;
                    next();
                }
                if (_pages != null)
                    _pages(control, next);
                cProgram.Pump(() => wizard.SelectedPageIndex == 10, "the wizard's end");
                ((CheckEdit)control("OpenExpDirChEdit")).Checked = false;
                wizard.Controls.OfType<Button>().Single(b => b.Visible && b.Text == wizard.CancelText).PerformClick();
            });
            click(_page, "bt_ImportExport");
        }

        // The contacts page reads the device's phone book and lists it.
        [Fact]
        public void ReadFromDevice_TheDevicesContactsAreListed()
        {
            using (open("GDP-04"))
            {
                Assert.Equal("+420602222222", view.GetRowCellValue(row("Eva Svobodova"), "MOBILE"));
            }
        }

        // After a replug: the device unplugged and plugged in again while only Device state was open comes back by
        // itself; the contacts page made then reads the phone book of the new connection (it took the driver of the old).
        [Fact]
        public void Replug_ThenTheContactsPageReadsTheDevice()
        {
            using (program = new cProgram("/TRAY"))
            {
                device = program.PlugIn("GDP-04");
                program.Open(device, "JT_DS_DeviceState");
                program.Folder.Unplug();
                cProgram.Pump(() => device.Device.LineState != eLineState.ONLINE, "the device offline");
                Assert.Same(device, program.PlugIn("GDP-04"));
                int before = program.Folder.Output.Length;
                bool refused = false;
                using (cUser.Answer("MessageBoxForm", f => { refused = true; f.Close(); }))
                {
                    program.MainForm.showMenuItem(program.Item(device, "JT_AB0101"));
                    page = program.MainForm.MainTabControl.SelectedTabPage;
                    view = (GridView)((GridControl)page.Controls.Find("gridControl", true).Single()).MainView;
                    cProgram.Pump(() => refused || program.Folder.Output.Substring(before).Contains("OBEX GET telecom/pb")
                        && !((iAddressBookEngineInterface)block).IsAddressBookBusy() && names().Contains("Jan Novak"), "the contacts read");
                }
                Assert.False(refused, "the page said the address book could not be read from the device");
                Assert.Contains("Eva Svobodova", names());
            }
        }

        // A contact made with New is written into the device and listed.
        [Fact]
        public void NewContact_IsWrittenIntoTheDevice()
        {
            using (open("GDP-04"))
            {
                cUser.Answer("ContactForm", f =>
                {
                    ContactForm form = (ContactForm)f;
                    form.FirstNameEdit.Text = "Carl";
                    form.LastNameEdit.Text = "Dvorak";
                    form.PMobileEdit.Text = "+420555666";
                    form.AcceptButton.PerformClick();
                });
                click(page, "bt_New");
                cProgram.Pump(() => names().Contains("Carl Dvorak"), "the new contact listed");
                Assert.Contains("N;CHARSET=UTF-8:Dvorak;Carl", program.Folder.Output.Split('\n').Single(l => l.Contains(" added: ")));
            }
        }

        // The wizard exports the selected contact as a vCard file, and imports a vCard file into the device.
        [Fact]
        public void VCard_ExportAndImport()
        {
            using (open("GDP-04"))
            {
                string folder = Directory.CreateDirectory(Path.Combine(program.Folder.Dir, "export")).FullName;
                view.ClearSelection();
                view.SelectRow(row("Jan Novak"));
                wizard(page, 1, 0, folder, null);
                Assert.Equal(new[] { "Jan Novak.vcf" }, Directory.GetFiles(folder).Select(Path.GetFileName));
                Assert.Contains("TEL;TYPE=CELL:+420601111111", File.ReadAllText(Path.Combine(folder, "Jan Novak.vcf")));

                string file = Path.Combine(program.Folder.Dir, "dana.vcf");
                File.WriteAllText(file, "BEGIN:VCARD\nVERSION:3.0\nN:Kral;Dana;;;\nTEL;TYPE=HOME:+420777888\nEND:VCARD\n");
                wizard(page, 0, 0, file, null);
                cProgram.Pump(() => names().Contains("Dana Kral"), "the imported contact listed");
                Assert.Contains("+420777888", program.Folder.Output.Split('\n').Single(l => l.Contains(" added: ")));
            }
        }

        // A vCard file whose last line ends without a line break is imported too.
        [Fact]
        public void VCard_ImportOfAFileWithoutAFinalLineBreak()
        {
            using (open("GDP-04"))
            {
                string file = Path.Combine(program.Folder.Dir, "petr.vcf");
                File.WriteAllText(file, "BEGIN:VCARD\nVERSION:3.0\nN:Cerny;Petr;;;\nTEL;TYPE=HOME:+420777999\nEND:VCARD");
                wizard(page, 0, 0, file, null);
                cProgram.Pump(() => names().Contains("Petr Cerny"), "the imported contact listed");
                Assert.Contains("+420777999", program.Folder.Output.Split('\n').Single(l => l.Contains(" added: ")));
            }
        }

        // The wizard copies the contacts stored for another device (a BTP-06's, read by its own contacts page)
        // into this device.
        [Fact]
        public void ImportFromAnotherDevice_CopiesItsStoredContacts()
        {
            using (open("BTP-06"))
            {
                string other = device.Device.SerialNumber;
                open("GDP-04");
                wizard(page, 0, 2, null, (control, next) =>
                {
                    GridView devices = (GridView)((GridControl)control("gridControl1")).MainView;
                    cProgram.Pump(() => Enumerable.Range(0, devices.RowCount).Any(r => ((sDevice)devices.GetRow(r)).SerialNumber == other), "the other device listed");
                    devices.SelectRow(Enumerable.Range(0, devices.RowCount).Single(r => ((sDevice)devices.GetRow(r)).SerialNumber == other));
                    next();
                });
                cProgram.Pump(() => program.Folder.Output.Contains(" added: "), "the contacts written");
                Assert.Contains("Novak;Jan", program.Folder.Output.Split('\n').First(l => l.Contains(" added: ")));
            }
        }

        // A backup holds the device's contacts as they are stored.
        [Fact]
        public void Backup_HoldsTheStoredContacts()
        {
            using (open("GDP-04"))
            {
                ((iAddressBookEngineInterface)block).BackupAddressBookData();

                using (SQLiteConnection connection = new SQLiteConnection(((iAddressBookEngineInterface)block).GetAddressBookDbConnection().ConnectionString))
                {
                    connection.Open();
                    SQLiteCommand command = new SQLiteCommand("SELECT MOBILE FROM AB_ContactsBackup WHERE DEVICE_ID = @id AND FULL_NAME = 'Eva Svobodova'", connection);
                    command.Parameters.AddWithValue("@id", device.Device.SerialNumber);
                    Assert.Equal("+420602222222", command.ExecuteScalar());
                }
            }
        }

        // CybeRa.UIBlocks.AddressBookSync: the Synchronization view synchronises two ways with Outlook's stand-in (its folder chosen at the
        // first synchronisation); then a contact changed on both sides is a conflict (the device's kept), and one deleted
        // in the address book is deleted from the PC.
        [Fact]
        public void Synchronize_TwoWaysWithAConflictAndADeletedContact()
        {
            using (open("GDP-04"))
            {
                string outlook = Path.Combine(program.Folder.Dir, "outlook.txt");
                File.WriteAllText(outlook, "\tBob\tSmith\t+420333444\t\t\t\t\n");
                Environment.SetEnvironmentVariable("OUTLOOK_STANDIN_CONTACTS", outlook);
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Clients\Mail", "", "Microsoft Outlook");
                Func<string, string[]> inOutlook = n => File.ReadAllLines(outlook).Select(l => l.Split('\t')).FirstOrDefault(f => f.Length > 3 && f[1] + " " + f[2] == n);
                object sync = device.GetUIBlocks().Single(b => b is iAddressBookSyncFormInterface);
                Func<bool> syncing = () => (bool)sync.GetType().GetMethod("GetSynchronizationInProgress").Invoke(sync, null);
                int synchronized = 0, conflicts = 0;
                block.Synchronized += delegate { synchronized++; };
                click(page, "SyncButItem");
                Button synchronize = (Button)program.MainForm.MainTabControl.SelectedTabPage.Controls.Find("SyncBut", true).Single();
                using (Timer user = new Timer { Interval = 100 })
                {
                    user.Tick += delegate
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                        {
                            // a dialog of the synchronisation's own thread (the folder choice, a message) is clicked on that thread
                            Action<Button> press = b => { if (form.InvokeRequired) form.BeginInvoke(new Action(b.PerformClick)); else b.PerformClick(); };
                            if (form.GetType().Name == "FolderForm")
                                press((Button)form.Controls.Find("OkBut", true).Single());
                            else if (form.GetType().Name == "SyncConfirmForm" || form.GetType().Name.StartsWith("Conflict"))
                            {
                                conflicts += form.GetType().Name.StartsWith("Conflict") ? 1 : 0;
                                press((Button)form.Controls.Find(form.GetType().Name == "ConflictDataForm" ? "UseABut" : "OkBut", true).Single());
                            }
                            else if (form.GetType().Name == "MessageBoxForm")
                                press(form.Controls.OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK"));
                        }
                    };
                    user.Start();
                    // a button not yet shown (or still off) takes no click
                    cProgram.Pump(() => synchronize.CanSelect, "the Synchronize button");
                    synchronize.PerformClick();
                    cProgram.Pump(() => synchronized > 0 && !syncing(), "the first synchronisation");
                    Assert.Equal("+420601111111", inOutlook("Jan Novak")[3]);
                    cProgram.Pump(() => names().Contains("Bob Smith"), "Bob listed");

                    view.FocusedRowHandle = row("Jan Novak");
                    cUser.Answer("ContactForm", f => { ((ContactForm)f).PMobileEdit.Text = "+420601000000"; f.AcceptButton.PerformClick(); });
                    click(page, "bt_Edit");
                    File.WriteAllLines(outlook, File.ReadAllLines(outlook).Select(l => l.Replace("+420601111111", "+420609999999")));
                    view.ClearSelection();
                    view.FocusedRowHandle = row("Eva Svobodova");
                    view.SelectRow(view.FocusedRowHandle);
                    click(page, "bt_Delete");
                    cProgram.Pump(() => !names().Contains("Eva Svobodova"), "Eva deleted");
                    synchronized = 0;
                    cProgram.Pump(() => synchronize.CanSelect, "the Synchronize button");
                    synchronize.PerformClick();
                    cProgram.Pump(() => synchronized > 0 && !syncing(), "the second synchronisation");
                }
                Assert.Equal("+420601000000", inOutlook("Jan Novak")[3]);
                Assert.Null(inOutlook("Eva Svobodova"));
                Assert.Equal(2, conflicts);
                Environment.SetEnvironmentVariable("OUTLOOK_STANDIN_CONTACTS", null);
            }
        }

        // Other blocks (calls, messages) name a number by the stored book, whatever its spacing; an unknown
        // number has no name.
        [Fact]
        public void NameLookup_FindsTheContactOfANumber()
        {
            using (open("GDP-04"))
            {
                Assert.Equal("Eva Svobodova", ((iAddressBookInterface)block).GetFullNameForPhoneNum("+420 602 222 222"));
                Assert.Equal("", ((iAddressBookInterface)block).GetFullNameForPhoneNum("+420999000"));
            }
        }

        // The picker other blocks open returns the chosen contact's number and name.
        [Fact]
        public void ChoicePhoneNum_ReturnsTheChosenContactsNumber()
        {
            using (open("GDP-04"))
            {
                cUser.Answer("FReducAddressBook", f =>
                {
                    GridView contacts = (GridView)((GridControl)f.Controls.Find("gridControl", true).First()).MainView;
                    contacts.FocusedRowHandle = Enumerable.Range(0, contacts.RowCount).Single(r => (string)contacts.GetRowCellValue(r, "FULL_NAME") == "Eva Svobodova");
                    f.AcceptButton.PerformClick();
                });
                string number, name;
                Assert.True(((iAddressBookInterface)block).ChoicePhoneNumFromAddressBook(program.MainForm, out number, out name));
                Assert.Equal("+420602222222", number);
                Assert.Equal("Eva Svobodova", name);
            }
        }
    }
}
