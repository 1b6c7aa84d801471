using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using Xunit;

namespace CybeRa.Tests
{
    // 015: the address-book block on a connected GDP-04i demo device, joined and opened as the program does.
    public class AddressBookTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "AddressBookTests_" + Guid.NewGuid().ToString("N"));
        readonly string registryBefore = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
        readonly cDeviceManagerUIBlock manager = new cDeviceManagerUIBlock();
        readonly cDevice device;
        readonly cAddressBookUIBlock block = new cAddressBookUIBlock();
        readonly cAddressBookUIBlock otherBlock = new cAddressBookUIBlock();
        readonly Form window = new Form();
        // the dialogs the block shows, disposed with the test (a shown dialog is not disposed when it closes)
        readonly List<Form> dialogs = new List<Form>();
        // as the block's default when the configuration has none
        string nameOrder = eFormatedNameOrder.FirstNameLastName.ToString();

        public AddressBookTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(dir, "registry"));
            // the program's database starts as the template the block manager copies (cUIBlockManagerBase)
            string database = Path.Combine(dir, "CybeRa.sqlite");
            File.WriteAllBytes(database, (byte[])new System.Resources.ResourceManager("CybeRa.UIBlocks.Properties.Resources", typeof(cUIBlockBase).Assembly).GetObject("CybeRa"));
            manager.ApplicationDataDirectory = dir + Path.DirectorySeparatorChar;
            manager.ApplicationDatabaseConnectionString = "Data Source=" + database;
            manager.ApplicationDatabaseFilePath = database;
            manager.SetRequestedInterface(cBlocksDouble<iLogInterface>.Make(c => null));
            manager.SetRequestedInterface(cBlocksDouble<iConfigurationAPP>.Make(c => c.MethodName == "GetParameter" ? (object)false : null));
            AutoResetEvent listChanged = new AutoResetEvent(false);
            ((iDeviceManagerInterface)manager).DeviceListChanged += delegate { listChanged.Set(); };
            manager.Start();
            Assert.True(listChanged.WaitOne(30000), "no device list after the scan");
            ((iDeviceManagerInterface)manager).AddDemoDevice(new List<cDeviceBasicParams> {
                new cDeviceBasicParams("GDP-04i DEMO", "GDP-04i DEMO", "XC630.2.2.17", "XC14011", "DEMO_XC41854", "GDP-04i"),
                new cDeviceBasicParams("BTP-06 DEMO", "BTP-06 DEMO", "XE601.1.2.3", "XE10104", "DEMO_XE407.1.3", "BTP-06") });
            device = connect("GDP-04i");
            window.Show();
        }

        public void Dispose()
        {
            // the window first: the block's Stop takes the address book out of its tab without disposing it
            window.Dispose();
            dialogs.ForEach(d => d.Dispose());
            block.Stop();
            otherBlock.Stop();
            manager.Stop();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registryBefore);
            Directory.Delete(dir, true);
        }

        cDevice connect(string _type)
        {
            cDevice d = ((iDeviceManagerInterface)manager).DeviceList.Cast<cDevice>().Single(x => x.Type == _type);
            d.Connect();
            Assert.True(d.Connected);
            return d;
        }

        iPhoneBookAdvanced phoneBook { get { return (iPhoneBookAdvanced)device.CommunicationLibrary; } }

        void onDevice(string _first, string _last, string _mobile)
        {
            onDevice(device, _first, _last, _mobile);
        }

        static void onDevice(cDevice _device, string _first, string _last, string _mobile)
        {
            cVCard card = new cVCard();
            card.FirstName = _first;
            card.LastName = _last;
            card.PhoneNumbers.Add(new cPhoneNumber(_mobile, ePhoneNumberType.CELL));
            string luid;
            Assert.True(((iPhoneBook)_device.CommunicationLibrary).AddPhoneBookItem(card, out luid));
        }

        void start()
        {
            start(block, device);
        }

        void start(cAddressBookUIBlock _block, cDevice _device)
        {
            _block.ApplicationDatabaseConnectionString = "Data Source=" + Path.Combine(dir, "CybeRa.sqlite") + ";Version=3;";
            _block.SetDevice(_device);
            _block.SetRequestedInterface(_device.CommunicationLibrary);
            _block.SetRequestedInterface(cBlocksDouble<iTextManager>.Make(c =>
                c.MethodName == "get_TextEngine" ? new LangSupport.TextEngine() : c.MethodName == "GetText" ? c.GetArg(0) : null));
            _block.SetRequestedInterface(cBlocksDouble<iLogInterface>.Make(c => null));
            _block.SetRequestedInterface(cBlocksDouble<iConfigurationAPP>.Make(c => c.MethodName == "GetParameter" ? nameOrder : null));
            _block.Start();
        }

        /// <summary>
        /// The menu item opens the address book in a tab of the shown window; it reads the online device and shows
        /// aRows contacts.
        /// </summary>
        GridView open(int _rows)
        {
            return open(block, _rows);
        }

        GridView open(cAddressBookUIBlock _block, int _rows)
        {
            XtraTabControl tabs = new XtraTabControl();
            tabs.Dock = DockStyle.Fill;
            window.Controls.Add(tabs);
            cMenuItem item = _block.MenuItemList[0];
            item.MenuItemClickHandler(item, new cMenuItemClickEventArgs(null, tabs, false, item));
            GridView view = (GridView)((GridControl)tabs.TabPages[0].Controls.Find("gridControl", true).Single()).MainView;
            cProgram.Pump(() => view.RowCount == _rows, "the contacts");
            Assert.Equal(_rows, view.RowCount);
            return view;
        }

        /// <summary>
        /// Answers the next modal dialog of type T with its OK button after aFill has filled it.
        /// </summary>
        void answer<T>(Action<T> _fill) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null || !form.Visible) return;
                timer.Dispose();
                dialogs.Add(form);
                _fill(form);
                form.AcceptButton.PerformClick();
            };
            timer.Start();
        }

        // Job 44/45: the first connection reads the device's whole phone book into the database, and the address
        // book lists it.
        [Fact]
        public void ReadFromDevice_TheDevicesContactsAreListed()
        {
            onDevice("Anna", "Novak", "+420111222");
            onDevice("Bob", "Smith", "+420333444");
            start();

            GridView view = open(2);
            string[] names = Enumerable.Range(0, 2).Select(r => (string)view.GetRowCellValue(r, "FULL_NAME")).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "Anna Novak", "Bob Smith" }, names);
            Assert.Equal("+420333444", view.GetRowCellValue(Array.IndexOf(names, "Bob Smith") == 0 ? 0 : 1, "MOBILE"));
        }

        // Job 46/49: a contact another block adds through iAddressBookInterface is completed in the contact form and
        // lands in the device and the database.
        [Fact]
        public void AddNewContact_IsWrittenIntoTheDevice()
        {
            start();
            answer<ContactForm>(f => f.LastNameEdit.Text = "Dvorak");

            Assert.True(((iAddressBookInterface)block).AddNewContact(new ContactStruct { FirstName = "Carl", PhoneMobile = "+420555666" }));

            cVCard card = phoneBook.GetWholePhoneBook(eFormatedNameOrder.FirstName_LastName).Cast<cVCard>().Single();
            Assert.Equal("Dvorak", card.LastName);
            Assert.Equal("+420555666", card.PhoneNumbers.Cast<cPhoneNumber>().Single(p => p.PhoneNumberType == ePhoneNumberType.CELL).PhoneNumber);
            ContactStruct stored;
            Assert.True(((iAddressBookInterface)block).GetContactForPhoneNum("+420555666", out stored));
            Assert.Equal("Carl", stored.FirstName);
        }

        // Job 47: the wizard's export writes the selected contacts as vCard files; importing a vCard file adds its
        // contact to the device.
        [Fact]
        public void VCard_ExportAndImport()
        {
            onDevice("Anna", "Novak", "+420111222");
            start();
            open(1);
            IFAddressBook form = (IFAddressBook)block.GetABForm();
            string folder = Path.Combine(dir, "export");
            Directory.CreateDirectory(folder);

            Assert.True(form.ExportPB2File(folder, FileFormat.vCard, form.GetSelectedContactList()));
            string exported = File.ReadAllText(Path.Combine(folder, "Anna Novak.vcf"));
            Assert.Contains("N:Novak;Anna;;;", exported);
            Assert.Contains("TEL;TYPE=CELL:+420111222", exported);

            string file = Path.Combine(dir, "carl.vcf");
            File.WriteAllText(file, "BEGIN:VCARD\nVERSION:3.0\nN:Dvorak;Carl;;;\nTEL;TYPE=HOME:+420777888\nEND:VCARD\n");
            form.ReadAddressBookFromFileInThread(new FAddressBook.sFileParams { FileFormat = FileFormat.vCard, FileName = file });
            cVCard carl = phoneBook.GetWholePhoneBook(eFormatedNameOrder.FirstName_LastName).Cast<cVCard>().Single(c => c.LastName == "Dvorak");
            Assert.Equal("+420777888", carl.PhoneNumbers.Cast<cPhoneNumber>().Single(p => p.PhoneNumberType == ePhoneNumberType.HOME).PhoneNumber);
        }

        // Job 48: the import wizard copies the contacts stored for another device into this device and its book.
        [Fact]
        public void ImportFromAnotherDevice_CopiesItsStoredContacts()
        {
            cDevice other = connect("BTP-06");
            onDevice(other, "Dana", "Kral", "+420888999");
            start(otherBlock, other);
            open(otherBlock, 1);
            onDevice("Anna", "Novak", "+420111222");
            start();
            GridView view = open(1);

            ((IFAddressBook)block.GetABForm()).ImportContacts(new sDevice(other.SerialNumber, other.Type, other.ShortDescription, other.LineState));

            Assert.Contains(phoneBook.GetWholePhoneBook(eFormatedNameOrder.FirstName_LastName).Cast<cVCard>(), c => c.LastName == "Kral");
            Assert.Equal(2, view.RowCount);
        }

        // Job 48: a backup holds the device's contacts as they are stored.
        [Fact]
        public void Backup_HoldsTheStoredContacts()
        {
            onDevice("Anna", "Novak", "+420111222");
            start();
            open(1);

            ((iAddressBookEngineInterface)block).BackupAddressBookData();

            using (System.Data.SQLite.SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(((iAddressBookEngineInterface)block).GetAddressBookDbConnection().ConnectionString))
            {
                connection.Open();
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand("SELECT FULL_NAME, MOBILE FROM AB_ContactsBackup WHERE DEVICE_ID = @id", connection);
                command.Parameters.AddWithValue("@id", device.SerialNumber);
                using (System.Data.SQLite.SQLiteDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Anna Novak", reader.GetString(0));
                    Assert.Equal("+420111222", reader.GetString(1));
                    Assert.False(reader.Read());
                }
            }
        }

        // Outlook's stand-in as the default mail client, with no contacts
        static SOLRITOR.AddressBooks.iPhoneBookInterface emptyOutlook()
        {
            Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Clients\Mail", "", "Microsoft Outlook");
            SOLRITOR.AddressBooks.iPhoneBookInterface outlook = new SOLRITOR.AddressBooks.MSOutlook.cRedemptionWrapper();
            outlook.Initialize();
            foreach (cVCard c in outlook.GetPhoneBook()) outlook.DeletePhoneBookItem(c.LUID);
            return outlook;
        }

        // 016's block started on the device with this address book, its settings kept in _settings
        cUIBlockDevice startSync(SOLRITOR.AddressBooks.iPhoneBookInterface _outlook, out Dictionary<string, object> _settings)
        {
            Dictionary<string, object> settings = _settings = new Dictionary<string, object> {
                { "EMAILCLIENTFOLDERID", _outlook.GetActiveFolderId() }, { "USEPERIODICALSYNC", false }, { "PERIODLENGTH", "300" },
                { "CONFLICTSYNCPRIORITY", "AskUser" }, { "CHANGESLIMITCOUNT", 5 }, { "FIRSTSYNC", true }, { "SELECTED_SKIN", "Blue" } };
            cUIBlockDevice sync = (cUIBlockDevice)Activator.CreateInstance(typeof(CybeRa.UIBlocks.AddressBookSync.FormSkin).Assembly.GetType("CybeRa.UIBlocks.AddressBookSync.cAddressBookSyncUIBlock"));
            sync.SetDevice(device);
            foreach (object i in new object[] { device.CommunicationLibrary, block, manager, cBlocksDouble<iLogInterface>.Make(c => null),
                cBlocksDouble<iTextManager>.Make(c => c.MethodName == "get_TextEngine" ? new LangSupport.TextEngine() : null),
                cBlocksDouble<iConfigurationAPP>.Make(c => {
                    string name = c.GetArg(c.ArgCount - (c.MethodName == "SetParameter" ? 2 : 1)) as string;
                    if (c.MethodName == "SetParameter") settings[name] = c.GetArg(c.ArgCount - 1);
                    return c.MethodName == "GetParameter" ? (name != null && settings.ContainsKey(name) ? settings[name] : nameOrder) : null; }) })
                sync.SetRequestedInterface(i);
            sync.Start();
            return sync;
        }

        // Job 52 (016): a two-way synchronisation with Outlook's stand-in; a contact changed on both sides is a conflict.
        [Fact]
        public void Synchronize_TwoWaysWithAConflict()
        {
            SOLRITOR.AddressBooks.iPhoneBookInterface outlook = emptyOutlook();
            cVCard bob = new cVCard { FirstName = "Bob", LastName = "Smith" };
            bob.PhoneNumbers.Add(new cPhoneNumber("+420333444", ePhoneNumberType.CELL));
            string luid;
            outlook.AddPhoneBookItem(bob, out luid);
            onDevice("Anna", "Novak", "+420111222");
            start();
            GridView view = open(1);
            Dictionary<string, object> settings;
            cUIBlockDevice sync = startSync(outlook, out settings);
            Func<string, cVCard> inOutlook = n => outlook.GetPhoneBook().Cast<cVCard>().SingleOrDefault(c => c.FirstName == n);
            Func<string, string> mobile = n => inOutlook(n).PhoneNumbers.Cast<cPhoneNumber>().Single(p => p.PhoneNumberType == ePhoneNumberType.CELL).PhoneNumber;

            synchronize(sync);
            Assert.False((bool)settings["FIRSTSYNC"]);
            Assert.Equal("+420111222", mobile("Anna"));
            Assert.Contains(phoneBook.GetWholePhoneBook(eFormatedNameOrder.FirstName_LastName).Cast<cVCard>(), c => c.LastName == "Smith");

            cProgram.Pump(() => view.RowCount == 2, "two contacts");
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(r => (string)view.GetRowCellValue(r, "FULL_NAME") == "Anna Novak");
            answer<ContactForm>(f => f.PMobileEdit.Text = "+420111000");
            ((DevExpress.XtraBars.Ribbon.RibbonControl)((Control)block.GetABForm()).Controls.Find("rbC_menu", true).Single()).Items["bt_Edit"].PerformClick();
            cVCard annaPC = inOutlook("Anna");
            annaPC.PhoneNumbers.Clear();
            annaPC.PhoneNumbers.Add(new cPhoneNumber("+420999999", ePhoneNumberType.CELL));
            outlook.ChangePhoneBookItem(annaPC);
            answer<CybeRa.UIBlocks.AddressBookSync.ConflictResolveForm>(f => answer<CybeRa.UIBlocks.AddressBookSync.ConflictDataForm>(d => { }));

            ((iAddressBookSyncFormInterface)sync).Synchronize((cCybeRaUserControl)block.GetABForm());
            cProgram.Pump(() => mobile("Anna") == "+420111000", "the synchronisation");
            Assert.Equal("+420111000", mobile("Anna"));
            Assert.Equal(3, dialogs.Count);
            sync.Stop();
        }

        // Job 52: with more changes than the limit, Synchronize in the confirmation list is refused while a conflict is
        // left (a message, the list stays open); Abort then leaves the PC address book as it was.
        [Fact]
        public void Synchronize_TheConfirmationListRefusesAConflictLeft()
        {
            SOLRITOR.AddressBooks.iPhoneBookInterface outlook = emptyOutlook();
            onDevice("Anna", "Novak", "+420111222");
            start();
            GridView view = open(1);
            Dictionary<string, object> settings;
            cUIBlockDevice sync = startSync(outlook, out settings);
            Func<cVCard> anna = () => outlook.GetPhoneBook().Cast<cVCard>().Single(c => c.FirstName == "Anna");
            synchronize(sync);

            view.FocusedRowHandle = 0;
            answer<ContactForm>(f => f.PMobileEdit.Text = "+420111000");
            ((DevExpress.XtraBars.Ribbon.RibbonControl)((Control)block.GetABForm()).Controls.Find("rbC_menu", true).Single()).Items["bt_Edit"].PerformClick();
            cVCard annaPC = anna();
            annaPC.PhoneNumbers.Clear();
            annaPC.PhoneNumbers.Add(new cPhoneNumber("+420999999", ePhoneNumberType.CELL));
            outlook.ChangePhoneBookItem(annaPC);
            settings["CHANGESLIMITCOUNT"] = 0;
            Func<string, Form> shown = n => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == n && f.Visible);
            Func<Form, string, Button> button = (f, n) => (Button)f.Controls.Find(n, true).Single();
            bool refused = false;
            System.Windows.Forms.Timer press = new System.Windows.Forms.Timer { Interval = 100 }, answerBox = new System.Windows.Forms.Timer { Interval = 100 };
            press.Tick += delegate
            {
                if (shown("SyncConfirmForm") == null) return;
                press.Dispose();
                dialogs.Add(shown("SyncConfirmForm"));
                answerBox.Start();
                button(shown("SyncConfirmForm"), "OkBut").PerformClick();
            };
            answerBox.Tick += delegate
            {
                Form box = shown("MessageBoxForm");
                if (box != null && !refused) { refused = true; box.Controls.OfType<Button>().Single().PerformClick(); }
                if (box != null || !refused) return;
                answerBox.Dispose();
                button(shown("SyncConfirmForm"), "CancelBut").PerformClick();
            };
            press.Start();
            ((iAddressBookSyncFormInterface)sync).Synchronize((cCybeRaUserControl)block.GetABForm());
            cProgram.Pump(() => refused && shown("SyncConfirmForm") == null, "the refused confirmation");
            Assert.Equal("+420999999", anna().PhoneNumbers.Cast<cPhoneNumber>().Single(p => p.PhoneNumberType == ePhoneNumberType.CELL).PhoneNumber);
            sync.Stop();
        }

        // the address book's synchronisation through 016, until its thread has left it (the book is then read again)
        void synchronize(cUIBlockDevice _sync)
        {
            bool synchronized = false;
            block.Synchronized += delegate { synchronized = true; };
            ((iAddressBookSyncFormInterface)_sync).Synchronize((cCybeRaUserControl)block.GetABForm());
            cProgram.Pump(() => synchronized, "the synchronisation");
            DateTime ended = DateTime.Now.AddSeconds(1);
            cProgram.Pump(() => DateTime.Now > ended, "the synchronisation's end");
        }

        // Job 52: a contact deleted in the address book is recorded as deleted, and the next synchronisation deletes
        // it from the PC address book; the contact left is not marked changed.
        [Fact]
        public void Synchronize_AContactDeletedInTheAddressBookIsDeletedFromThePC()
        {
            SOLRITOR.AddressBooks.iPhoneBookInterface outlook = emptyOutlook();
            onDevice("Anna", "Novak", "+420111222");
            onDevice("Bob", "Smith", "+420333444");
            start();
            GridView view = open(2);
            Dictionary<string, object> settings;
            cUIBlockDevice sync = startSync(outlook, out settings);
            Func<string, cVCard> inOutlook = n => outlook.GetPhoneBook().Cast<cVCard>().SingleOrDefault(c => c.FirstName == n);
            synchronize(sync);
            Assert.NotNull(inOutlook("Bob"));

            cProgram.Pump(() => view.RowCount == 2, "two contacts");
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(r => (string)view.GetRowCellValue(r, "FULL_NAME") == "Bob Smith");
            view.SelectRow(view.FocusedRowHandle);
            System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 100 };
            yes.Tick += delegate
            {
                Button button = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm")
                    .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Yes");
                if (button == null) return;
                yes.Dispose();
                button.PerformClick();
            };
            yes.Start();
            ((DevExpress.XtraBars.Ribbon.RibbonControl)((Control)block.GetABForm()).Controls.Find("rbC_menu", true).Single()).Items["bt_Delete"].PerformClick();
            cProgram.Pump(() => view.RowCount == 1, "one contact");
            using (System.Data.SQLite.SQLiteConnection db = new System.Data.SQLite.SQLiteConnection("Data Source=" + Path.Combine(dir, "CybeRa.sqlite")))
            {
                db.Open();
                Assert.Equal("Bob Smith", new System.Data.SQLite.SQLiteCommand("SELECT FULL_NAME FROM AB_DeletedList", db).ExecuteScalar());
                Assert.Equal("F", new System.Data.SQLite.SQLiteCommand("SELECT EDITED FROM AB_Contacts", db).ExecuteScalar());
            }

            ((iAddressBookSyncFormInterface)sync).Synchronize((cCybeRaUserControl)block.GetABForm());
            cProgram.Pump(() => inOutlook("Bob") == null, "Bob deleted from Outlook");
            Assert.Null(inOutlook("Bob"));
            Assert.NotNull(inOutlook("Anna"));
            sync.Stop();
        }

        // Job 50: a number is looked up in the stored book, whatever its spacing, in the configured name order (saved
        // by one of the order's enum names); an unknown number has no name.
        [Fact]
        public void NameLookup_FindsTheContactOfANumber()
        {
            onDevice("Anna", "Novak", "+420111222");
            nameOrder = eFormatedNameOrder.SurnameFirtname.ToString();
            start();
            open(1);

            Assert.Equal("Novak, Anna", ((iAddressBookInterface)block).GetFullNameForPhoneNum("+420 111 222"));
            Assert.Equal("", ((iAddressBookInterface)block).GetFullNameForPhoneNum("+420999000"));
        }

        // Job 50: the picker returns the chosen contact's number and name.
        [Fact]
        public void ChoicePhoneNum_ReturnsTheChosenContactsNumber()
        {
            onDevice("Anna", "Novak", "+420111222");
            start();
            open(1);
            answer<FReducAddressBook>(f => { });

            string number, name;
            Assert.True(((iAddressBookInterface)block).ChoicePhoneNumFromAddressBook(window, out number, out name));
            Assert.Equal("+420111222", number);
            Assert.Equal("Anna Novak", name);
        }
    }
}
