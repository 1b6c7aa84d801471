/*
 * Provides an address-book block that the host application plugs in. The host passes it interfaces
 * through SetRequestedInterface, and it exposes contact lookup, editing and synchronization calls
 * over a local database. Start chooses a single-book or multi-book engine depending on what the
 * phone-book interface supports, registers configuration parameters, loads device data into the
 * local database and listens for line-state changes. createUserControl then builds the matching
 * form, and ABEngine, ABForm and ExternalBlocks are the shared state that the other methods route
 * through. Call order matters: Start needs the interfaces already supplied, and the form and
 * engine calls need Start to have run.
 */
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.SIM;
using CybeRa.UIBlocks.TextManager;
using iPairedHandsfreeDevices = SOLRITOR.Communication.Interfaces.iPairedHandsfreeDevices;

namespace CybeRa.UIBlocks.AddressBook
{
    /// <summary>
    /// Block pro zobrazeni a editaci adresare
    /// </summary>
    public class cAddressBookUIBlock : cUIWindowDevice, iAddressBookInterface, iAddressBookEngineInterface,iAddressBookFormInterface,SubFormInterface
    {
        /// <summary>
        /// Group name under which Start registers all four configuration parameters;
        /// configurationParameterNotFound only supplies defaults for parameters in this group.
        /// </summary>
        protected internal const string CONST_ADDRESBOOK_GROUP_NAME = "ADDRESSBOOK";
        private const string CONST_ADDRESBOOK_PARAM_FULLNAMEORDER = "FULLNAMEORDER";

        /// <summary>
        /// Device-specific parameter; when it is missing, configurationParameterNotFound returns
        /// "1".
        /// </summary>
        protected internal const string CONST_ADDRESBOOKSYNC_PARAM_DATABASEID = "DATABASEID";
        /// <summary>
        /// When this parameter is missing, the fallback is the user's Personal special folder.
        /// </summary>
        protected internal const string CONST_ADDRESBOOKSYNC_PARAM_DEFAULTEIPATH = "DEFAULTEIPPATH";
        /// <summary>
        /// Registered per device like DATABASEID; it has no explicit default, so the not-found
        /// callback returns an empty string for it.
        /// </summary>
        protected internal const string CONST_ADDRESBOOK_VIEW_LAYOUT = "VIEWLAYOUT";
        // Objekty rozhrani
        private iApplicationFrameInterface appFrameInterface = null;
        /// <summary>
        /// Set only by SetRequestedInterface; Ready reports true once this is non-null, and Start
        /// reads MultiPhoneBookSupported from it to choose the engine type.
        /// </summary>
        private iPhoneBookAdvanced addressBook = null;
		private iPhoneBookChanged adddressBookChanged = null;
		/// <summary>
		/// Static, so every instance shares the last text manager supplied; TextEng dereferences it
		/// and fails until one has been set.
		/// </summary>
		protected internal static iTextManager textManager = null;
		private iDeviceManagerInterface deviceManager = null;
        /// <summary>
        /// Array returned by RequiredInterfaceNames; SetRequestedInterface matches the objects it
        /// receives by type tests, not by these strings.
        /// </summary>
        private readonly string [] REQUIRED_INTERFACE_NAMES = 
        { 
            "iPhoneBookAdvanced", 
            "iTextManager",
            "iDeviceManagerInterface",
            "iCallManager",
            "iSmsEditor",
            "iConfigurationAPP",
            "iLogInterface",
            "iSIMFormInterface",
            "iFDNFormInterface",
            "iAddressBookSyncFormInterface",
			"iPhoneBookChange",
            "iPairedHandsfreeDevices",
            "iCallChannelManagement",
            "iApplicationFrameInterface",

        
        };
        private iCallManager callManager = null;
        private iSmsEditor smsEditor = null;
        private iConfigurationAPP configManager = null;
        private iLogInterface loger = null;
        private iSIMFormInterface simForm;
        private iFDNFormInterface fdnForm;
        private iAddressBookSyncFormInterface absForm;
        private iPairedHandsfreeDevices pairedHFDevices;
        private iCallManagementMultiLine callManagementMultiline;

        // Objekt enginu adresare pro systemy Hilink
        private FAddressBook ABSForm = null;
        // Objekt enginu adresare pro systemy Multi Phone Book
        private FMultiAddressBook ABMForm = null;
        /// <summary>
        /// Points to whichever concrete form createUserControl built last; line-state handling,
        /// refreshes, GUI blocking and busy checks all go through this reference and skip their
        /// work while it is null.
        /// </summary>
        private IFAddressBook ABForm = null;

        private AddressBookEng ABSEngine;
        private MultipleAddressBookEng ABMEngine;
        /// <summary>
        /// Points to ABSEngine or ABMEngine depending on MultipleAddressBook; Start sets it, and
        /// nearly every interface method delegates to it without a null check.
        /// </summary>
        private IAddressBookEng ABEngine;

        // Hodnoty externich bloku
        private IFs ExternalBlocks;

        /// <summary>
        /// Decided once in Start; createUserControl and ChoicePhoneNumFromAddressBook use it to
        /// pick the matching form classes.
        /// </summary>
        private bool MultipleAddressBook = false;

        /// <summary>
        /// Stays null until an iTextManager arrives; Start dereferences it in multi-book mode.
        /// </summary>
        private cMenuItemList menuItemList = null;

        private dParameterChanged fullnameOrderConfigurationParameterChanged;
        private dParameterNotFound fullnameOrderConfigurationParameterNotFound;
        private dConvertParameter fullnameOrderConfigurationParameterConv;
        /// <summary>
        /// Created in the constructor and used by Stop for removal; removal matches the handler
        /// Start added because the two delegates share the same target and method.
        /// </summary>
        public dDeviceLineStateChanged deviceLineStateChanged;

        private System.Threading.ManualResetEvent manualResetEvent = new System.Threading.ManualResetEvent(true);
        #region Eventy

        /// <summary>
        /// Raised through ABForm_AddressBookChanged with plain EventArgs, so subscribers do not
        /// learn which operation changed the book.
        /// </summary>
        public event EventHandler AddressBookChanged;    
        /// <summary>
        /// Raised by SetSyncGUI(false) when the GUI is unblocked after synchronization.
        /// </summary>
        public event EventHandler Synchronized;
        /// <summary>
        /// Raised by SetSyncGUI(true) when the GUI is blocked for synchronization.
        /// </summary>
        public event EventHandler Synchronizing;
        #endregion


        #region konstruktor

        /// <summary>
        /// konstruktor
        /// </summary>
        public cAddressBookUIBlock()
            : base()
        {
            deviceLineStateChanged = new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);

            // The three configuration callbacks are created once here so that Start can pass the
            // same delegates to RegisterParameter.
            fullnameOrderConfigurationParameterChanged = new dParameterChanged(fullnameOrderParameterChanged);
            fullnameOrderConfigurationParameterNotFound = new dParameterNotFound(configurationParameterNotFound);
            fullnameOrderConfigurationParameterConv = new dConvertParameter(fullnameOrderParameterConv);
            MultipleAddressBook = false;
        }

        /// <summary>
        /// Handles device line-state changes. On ONLINE it copies the current interfaces into
        /// ExternalBlocks again, points the engine at the current address book, logger and device
        /// serial, then pushes everything to a live form and refreshes it. Every other state marks
        /// a live form offline. The ONLINE branch leaves _configManager at the value set in Start.
        /// </summary>
        private void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            switch (_e.Device.LineState)
            {
                case eLineState.ONLINE:
                    // po obnoveni spojeni a po zkontrolovani tabulek v DB nastav komponenty formulare
                    ExternalBlocks._addressBook = addressBook;
                    ExternalBlocks._addressBookChanged = adddressBookChanged;
                    ExternalBlocks._deviceManager = deviceManager;
                    ExternalBlocks._callManager = callManager;
                    ExternalBlocks._smsEditor = smsEditor;
                    ExternalBlocks._device = device;
                    ExternalBlocks._loger = loger;
                    ExternalBlocks._simForm = simForm;
                    ExternalBlocks._fdnForm = fdnForm;
                    ExternalBlocks._absForm = absForm;
                	ExternalBlocks._pairedHFDevices = pairedHFDevices;
                	ExternalBlocks._callManagementMultiline = callManagementMultiline;
                    // The engine has to be updated before the form refresh below, because the form
                    // reads through the same engine.
                    ABEngine.DevAddressBook = addressBook;
                    ABEngine.Loger = loger;
                    ABEngine.DeviceID = device.SerialNumber;
                    // The form may never have been created, or may have been closed by the user;
                    // in both cases only the engine is updated.
                    if (ABForm != null && !ABForm.GetIsDisposed())
                    {
                        ABForm.SetExternBlocks(ExternalBlocks);
                        loger.Write("Online start", eLogLevel.Full);
                        // The form is set online before RefreshData, so the refresh runs with the
                        // form in the online state.
                        ABForm.OnLineState = true;
                        loger.Write("Online konec", eLogLevel.Full);
                        ABForm.RefreshData();
                    }
                    break;
                // OFFLINE and any unlisted state are handled alike; the engine and ExternalBlocks
                // are left untouched.
                case eLineState.OFFLINE:
                default:
                    if (ABForm != null && !ABForm.GetIsDisposed())
                    {
						ABForm.OnLineState = false;
                    }
                    break;
            }
        }

        private void ABForm_BusyValueChanged(object sender, PropertyChangeEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Tables are checked before InitData because InitData loads device data into the local PC
        /// database. Start-and-stop timestamps are traced around the load.
        /// </summary>
        private void InitData()
        {
            //Check tabulek v PC DB
            ABEngine.CheckTable();
            System.Diagnostics.Trace.WriteLine("Tabulky zkontrolovany.");
            System.Diagnostics.Trace.WriteLine(string.Format("ABEngine.InitData start : {0}",System.DateTime.Now.ToLongTimeString()));
            // nacteni dat ze zarizeni do lokalni DB v PC
            ABEngine.InitData();
            System.Diagnostics.Trace.WriteLine(string.Format("ABEngine.InitData stop : {0}", System.DateTime.Now.ToLongTimeString()));
            System.Diagnostics.Trace.WriteLine("Konec InitData.");
        }

        #region zpracovani parametru

        /// <summary>
        /// zmena parametru fullnameOrder
        /// </summary>
        /// <param name="_groupId"></param>
        /// <param name="_paramId"></param>
        /// <param name="_value"></param>
        private void fullnameOrderParameterChanged(string _groupId, string _paramId, Object _value)
        {
            // Converts the new value to a name order and recomputes FULL_NAME for every contact
            // row from FIRST_NAME and LAST_NAME, so the change shows up without reloading from the
            // device.
            ABEngine.ConfigData.NameOrder = Support.GetNameOrderFromString(_value.ToString());
            // aktualizace DataSource a od toho prekresleni vsech formatu plnych jmen
            foreach (dsContacts.AB_ContactsRow item in ABEngine.dsMainAddressBook.AB_Contacts.Rows)
            {
                item.FULL_NAME = 
                    ContactData.ComposeFormatedName(
                        item.FIRST_NAME,item.LAST_NAME,ABEngine.ConfigData.NameOrder);
            }
            // aktualizace hlavniho grida
            if (ABSForm!= null)
            	ABSForm.UpdateDataGrid();
            if (ABMForm!= null)
            	ABMForm.UpdateDataGrid();
            // Open windows are matched by full type name; only ContactForm instances redraw their
            // full name, and every form's name is traced.
            foreach (Form openForm in Application.OpenForms)
            {
                var name = openForm.GetType().FullName;
                System.Diagnostics.Trace.WriteLine("Form :"+name);
                switch (name)
                {
                    case "CybeRa.UIBlocks.AddressBook.ContactForm":
						((ContactForm) openForm).RedrawFullName(ABEngine.ConfigData.NameOrder);
                        break;
                }
            }
        }


        /// <summary>
        /// Supplies defaults to the configuration manager when a stored value is missing. Known ids
        /// in the ADDRESSBOOK group get fixed defaults and any other id in the group gets
        /// string.Empty. For another group the result is a bare new Object. Example: group
        /// "ADDRESSBOOK" with id "FULLNAMEORDER" returns the text of
        /// eFormatedNameOrder.FirstNameLastName.
        /// </summary>
        private object configurationParameterNotFound(string _groupId, string _paramId)
        {
            Object value = new Object();

            if (_groupId == CONST_ADDRESBOOK_GROUP_NAME)
            {
                switch (_paramId)
                {
                    case CONST_ADDRESBOOK_PARAM_FULLNAMEORDER:
                        value = eFormatedNameOrder.FirstNameLastName.ToString();
                        break;
                    case CONST_ADDRESBOOKSYNC_PARAM_DATABASEID:
                        value = "1";
                        break;
                    case CONST_ADDRESBOOKSYNC_PARAM_DEFAULTEIPATH:
                        value = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        break;
                    default:
                        value = string.Empty;
                        break;
                }
            }
            return value;
        }

        private void fullnameOrderParameterConv(int _paramVersion, ref object _value)
        {
            throw new NotImplementedException("fullnameOrderConfigurationParameterConv");
        }

        #endregion

        #region standardni metody

        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }

        /// <summary>
        /// Metoda urcuje, zda aktualni prvek je pripraven k pouziti jinymi prvky.
        /// </summary>

        public override bool Ready
        {
            // Depends only on the phone-book interface; other required interfaces may still be
            // missing when this reports true.
            get { return (addressBook == null) ? false : true; }
        }

        /// <summary>
        /// Retezec identifikujici prvek
        /// </summary>
        public override string Name
        {
            get { return "Address Book"; }
        }

        /// <summary>
        /// Throws if read before an iTextManager has been supplied, because textManager is
        /// dereferenced directly.
        /// </summary>
        protected internal static LangSupport.TextEngine TextEng
        {
            get { return textManager.TextEngine; }
        }

        /// <summary>
        /// Funkce, ktera predava prvku pozadovany prvek. Tato funkce je volana interni
        /// aplikaci pro kazdy prvek tehdy, kdyz prvek potreboval jiny prvek a ten je tak mu
        /// predan. Je dusezitelne, aby prvek vzdy prvek kontroloval a pokud obdrzi prvek,
        /// ktery si nezadal tak bud nic nedelat, pripadne udelin navratovou hedonotu jako
        /// false. Jinak muze nastat naruseni chodu aplikace.
        /// </summary>
        /// <param name="_interface">Odkaz na pozadovany prvek</param>
        public override void SetRequestedInterface(object _interface)
        {
            // The type tests that follow are independent, so one object that implements several
            // interfaces fills several fields, and an object that matches none is ignored.
            if (_interface == null) { throw new ArgumentNullException(); }

			if (_interface is iApplicationFrameInterface)
			{
				appFrameInterface=(iApplicationFrameInterface)_interface;
			}

            if (_interface is iPhoneBookAdvanced) 
            {
                addressBook = (iPhoneBookAdvanced)_interface;
            }
			if (_interface is iPhoneBookChanged)
			{
				adddressBookChanged = (iPhoneBookChanged)_interface;
			}
			if (_interface is iTextManager)
			{
				textManager = (iTextManager)_interface;

                // A new list replaces the old one each time a text manager is supplied. Both items
                // open the block through showForm: one in the quick-launch menu and one in the
                // device main-form menu.
                menuItemList = new cMenuItemList();
                menuItemList.Add(new cMenuItem(textManager, eMenuType.QUICKLAUNCHMENU, eMenuItemPriority.Development,
                                Properties.Resources.ABLogo, "JT_AB0101",
                                new dMenuItemClick(showForm), this));

                menuItemList.Add(new cMenuItem(textManager, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.Development,
                                 Properties.Resources.ABLogo, "JT_AB0101",
                                 new dMenuItemClick(showForm), this));
			}
			if (_interface is iDeviceManagerInterface) { deviceManager = (iDeviceManagerInterface)_interface; }

            if (_interface is iCallManager) { callManager = (iCallManager)_interface; }
            if (_interface is iSmsEditor) { smsEditor = (iSmsEditor)_interface; }
            if (_interface is iConfigurationAPP) { configManager = (iConfigurationAPP)_interface; }
            if (_interface is iLogInterface) { loger = (iLogInterface)_interface; }
            if (_interface is iSIMFormInterface) { simForm = (iSIMFormInterface)_interface; }
            if (_interface is iFDNFormInterface) { fdnForm = (iFDNFormInterface)_interface; }
            if (_interface is iAddressBookSyncFormInterface) { absForm = (iAddressBookSyncFormInterface)_interface; }
            if (_interface is iPairedHandsfreeDevices) { pairedHFDevices = (iPairedHandsfreeDevices)_interface; }
            if (_interface is iCallManagementMultiLine) { callManagementMultiline = (iCallManagementMultiLine)_interface; }
        }
        #region start stop
        /// <summary>
        /// Must run after SetRequestedInterface has supplied the phone book, configuration manager
        /// and logger, and after the inherited device has been set, because each of these is
        /// dereferenced here. It wires ExternalBlocks, creates the engine, registers parameters,
        /// reads the name order, loads data and finally subscribes to line-state changes.
        /// </summary>
        public override void Start()
        {

            ExternalBlocks = new IFs();
            ExternalBlocks._addressBook = addressBook;
            ExternalBlocks._addressBookChanged = adddressBookChanged;
            ExternalBlocks._deviceManager = deviceManager;
            ExternalBlocks._callManager = callManager;
            ExternalBlocks._smsEditor = smsEditor;
            ExternalBlocks._device = device;
            ExternalBlocks._configManager = configManager;
            ExternalBlocks._loger = loger;
            ExternalBlocks._simForm = simForm;
            ExternalBlocks._fdnForm = fdnForm;
            ExternalBlocks._absForm = absForm;
            ExternalBlocks._pairedHFDevices = pairedHFDevices;
            ExternalBlocks._callManagementMultiline = callManagementMultiline;

            // The phone-book interface decides the mode: false gives the single-book engine, true
            // gives the multi-book engine plus an extra submenu entry.
            MultipleAddressBook = ExternalBlocks._addressBook.MultiPhoneBookSupported;

            //nastaveni adresare
            if (!MultipleAddressBook)
            {
                ABSEngine = new AddressBookEng(ExternalBlocks._addressBook, databaseConnectionString);
                ABEngine = ABSEngine;
            }
            else
            {
                ABMEngine = new MultipleAddressBookEng(ExternalBlocks._addressBook, databaseConnectionString);
                ABEngine = ABMEngine;

                // Requires menuItemList to exist, i.e. a text manager must have been supplied
                // before Start.
                if (menuItemList.Count > 0)
                {
                    foreach (cMenuItem item in menuItemList)
                    {
                        if (item.Type == eMenuType.MAINFORM_DEVICE)
                        {
                            item.Items.Add(new cMenuItem(textManager, eMenuType.SUBMENUITEM, eMenuItemPriority.Maintenance,
                                                Properties.Resources.ABLogo, "JT_AB0101",
                                                new dMenuItemClick(showForm), this));
                            // Stops after the first MAINFORM_DEVICE item, so only one submenu
                            // entry is added.
                            break;
                        }
                    }
                }
            }

			ABEngine.Loger = loger;
			ABEngine.DeviceID = ExternalBlocks._device.SerialNumber;
			// FULLNAMEORDER is registered globally, with the converter, change and not-found
			// callbacks. DATABASEID and VIEWLAYOUT are registered per device and DEFAULTEIPATH
			// globally. The last three are invisible and pass only the not-found callback.
			configManager.RegisterParameter(CONST_ADDRESBOOK_GROUP_NAME, "JT_AB0501", CONST_ADDRESBOOK_PARAM_FULLNAMEORDER, "JT_AB0502", 1, 1,
											eParameterType.String, new NameOrderEnum(), fullnameOrderConfigurationParameterConv, fullnameOrderConfigurationParameterChanged,fullnameOrderConfigurationParameterNotFound);

			configManager.RegisterParameter(device, CONST_ADDRESBOOK_GROUP_NAME, "JT_AB0501", CONST_ADDRESBOOKSYNC_PARAM_DATABASEID, "JT_ABS0502", 1, 2,
									eParameterType.String, eParameterViewType.Invisible, null, null, null, configurationParameterNotFound);

			configManager.RegisterParameter(CONST_ADDRESBOOK_GROUP_NAME, "JT_AB0501", CONST_ADDRESBOOKSYNC_PARAM_DEFAULTEIPATH, "JT_ABS0502", 1, 3,
									eParameterType.String, eParameterViewType.Invisible, null, null, null, configurationParameterNotFound);

			configManager.RegisterParameter(device, CONST_ADDRESBOOK_GROUP_NAME, "JT_AB0501", CONST_ADDRESBOOK_VIEW_LAYOUT, "JT_ABS0502", 1, 4,
								eParameterType.String, eParameterViewType.Invisible, null, null, null, configurationParameterNotFound);


			// nacteni hodnot parametru
            // povolene typy jmen: prijmeni  Jmeno, Jmeno Prijmeni


            string param = configManager.GetParameter(CONST_ADDRESBOOK_GROUP_NAME, CONST_ADDRESBOOK_PARAM_FULLNAMEORDER) as string;

            // Read after registration, so when nothing is stored the not-found callback supplies
            // the FirstNameLastName text.
            ABEngine.ConfigData.NameOrder = Support.GetNameOrderFromString(param);

            // Data is loaded before the line-state handler is attached, so that handler only runs
            // against an engine that has already been initialized.
            InitData();


            // kontrola status vazby s volaci jednotkou a adresar v jejim vnitrnim modelu
            device.DeviceLineStateChanged += new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);          
			Trace.WriteLine("Konec metody Start.");
        }

        #endregion

        /// <summary>
        /// Relays the form's change event to this block's subscribers, with this block as sender.
        /// AddNewContact also calls it directly.
        /// </summary>
        void ABForm_AddressBookChanged(object sender, AddressBookChangeEventArgs e)
        {
            if (AddressBookChanged != null)
                AddressBookChanged(this, new System.EventArgs());
        }
        /// <summary>
        /// Alternative start path: it always builds the single-book engine, sets a fixed device id
        /// and loads data. It skips the table check, configuration registration, logger and
        /// line-state subscription that Start performs.
        /// </summary>
        public  void Start_Test() 
        {
            ExternalBlocks = new IFs();
            ExternalBlocks._addressBook = addressBook;
            ExternalBlocks._deviceManager = deviceManager;
            ExternalBlocks._callManager = callManager;
            ExternalBlocks._smsEditor = smsEditor;
            ExternalBlocks._device = device;
            ExternalBlocks._configManager = configManager;
            ExternalBlocks._simForm = simForm;
            ExternalBlocks._fdnForm = fdnForm;
            ExternalBlocks._absForm = absForm;
            ExternalBlocks._pairedHFDevices = pairedHFDevices;
            ExternalBlocks._callManagementMultiline = callManagementMultiline;
			ABEngine = new AddressBookEng(ExternalBlocks._addressBook, databaseConnectionString);
            ABEngine.DeviceID = "35961100-220857-8";
            ABEngine.InitData();

        }
        /// <summary>
        /// pokus zastavit prvek
        /// </summary>
        /// <returns></returns>
        public override void Stop()
        {
            // The device may be null if Start never ran; in that case only the form close and
            // dataset commit are attempted.
            if (device != null)
            {
                device.DeviceLineStateChanged -= deviceLineStateChanged;
            }

			// Closing does not clear ABForm, so later calls still see the closed form; the
			// line-state handler guards with GetIsDisposed.
			if (ABForm != null)
			{
				ABForm.Close();
			}
			try
			{
				// Commits pending row states in the in-memory address-book data set. Any
				// exception, including one from ABEngine being null when Start never ran, is only
				// traced.
				ABEngine.dsMainAddressBook.AcceptChanges();
			}
			catch(Exception ex)
			{
				Trace.WriteLine(string.Format("Exception in Stop: {0}",ex.Message));
			}
        }
       

    /// <summary>
    /// getter na polozku menu
    /// </summary>
        public override cMenuItemList MenuItemList
        {
            // Null until an iTextManager has been supplied.
            get { return menuItemList; }
        }
        /// <summary>
        /// konstruktor block UI formulare
        /// </summary>
        /// <returns></returns>
        protected override  cCybeRaUserControl createUserControl()
        {
            // Requires Start to have run, because ExternalBlocks and the engine are passed in.
            // Each call creates a new form, replaces ABForm and subscribes this block to its
            // AddressBookChanged event.
            if (!MultipleAddressBook)
            {
                ABSForm = new FAddressBook(ExternalBlocks, databaseConnectionString, ref ABSEngine);
                ABForm = ABSForm;
            }
            else
            {
                ABMForm = new FMultiAddressBook(ExternalBlocks, databaseConnectionString, ref ABMEngine);
                ABForm = ABMForm;
            }
            ABForm.AddressBookChanged += new AddressBookChangedHandler(ABForm_AddressBookChanged);
            return (cCybeRaUserControl)ABForm;
        }

        #endregion

        #region iAddressBookEngine Metody

        #region iAddressBookInterface Metody

        public string GetFullNameForPhoneNum(string aPhoneNumber)
        {
             // Delegates directly to the engine, so it requires Start to have run.
             return ABEngine.GetFullNameForPhoneNum( aPhoneNumber);
        }
        /// <summary>
        /// Metoda pro zobrazeni formulare editace kontaktu. Zobrazeny form obsahuje vsechny polozky v podstave JTAddressBookItem
        /// mimo id a syncEngine.
        /// </summary>
        /// <param name="newContact">Ctrct muze obsahovat jen jmeno, nebo cisla. TUdy lze forwarnout dialogove okno ruznymi hodnotami pri narvhu.</param>
        /// <returns>True pro OK, false pro Cancel</returns>
        public bool AddNewContact(ContactStruct aContact)
        {

			// Stays false when the user cancels the dialog; otherwise it is the engine's add
			// result.
			bool result = false;
			ContactForm form = new ContactForm();
			// The dialog is pre-filled with the current name order, the device serial and the
			// caller's fields; any field may be empty.
			form.OrderName = ABEngine.ConfigData.NameOrder;
			form.DeviceEdit.Text = ABEngine.DeviceID;
			form.FirstNameEdit.Text = aContact.FirstName;
			form.LastNameEdit.Text = aContact.LastName;
			form.CompanyEdit.Text = aContact.Company;
			form.PHomeEdit.Text = aContact.PhoneHome;
			form.PBusinessEdit.Text = aContact.PhoneBusiness;
			form.PMobileEdit.Text = aContact.PhoneMobile;
            form.NoteEdit.Text = aContact.Note;
			if (form.ShowDialog() == DialogResult.OK)
			{
				ContactData contactData = new ContactData();

				contactData.FullName = form.FullNameEdit.Text;

				contactData.FirstName = form.FirstNameEdit.Text;

				contactData.LastName = form.LastNameEdit.Text;

				contactData.Company = form.CompanyEdit.Text;

				contactData.PhoneHome = form.PHomeEdit.Text;

				contactData.PhoneBusiness = form.PBusinessEdit.Text;

				contactData.PhoneMobile = form.PMobileEdit.Text;

                contactData.RingTone = (int)form.RingToneEdit.Value;

                contactData.Note = form.NoteEdit.Text;
				// Marked as edited so the engine treats the entry as a local change.
				contactData.Edited = true;

                result = ABEngine.AddContactWithUpdate(new JTAddressBookItem(contactData));

                // The open form is refreshed so the new contact appears without waiting for a
                // line-state change.
                if (ABForm!=null)
                    ABForm.RefreshData();

                // Raised whenever the dialog ends with OK, even when AddContactWithUpdate returns
                // false.
                ABForm_AddressBookChanged(this, new AddressBookChangeEventArgs(AddressBookOperation.NewContact));
 			}

			return result;
        }


        /// <summary>
        /// Metoda pro zobrazenim seznamu adresare a umozni vyber telefonniho cisla, nebo jmena. Zvyraznovani vysledku probiha sezeshora dolu. 
        /// </summary>
        /// <param name="phoneNumber">Vystupni telefonni cislo, v pripade, ze je fullName=String.Empty, ale v navratove hodnote je true, pak hledany text nebyl nalezen</param>
        /// <returns></returns>
        public bool ChoicePhoneNumFromAddressBook(out string phoneNumber)
        {
            // No owner window is passed, so the dialog gets no explicit owner.
            return ChoicePhoneNumFromAddressBook(null, out phoneNumber);
        }
        public bool ChoicePhoneNumFromAddressBook(IWin32Window owner, out string phoneNumber)
        {
            string OUTfullName = string.Empty;
            // The selected full name is discarded by this overload.
            return ChoicePhoneNumFromAddressBook(owner, out phoneNumber, out OUTfullName);
        }

        public bool GetContactForPhoneNum(string aPhoneNumber, out ContactStruct contact)
        {
             return ABEngine.GetContactStructForPhoneNum(aPhoneNumber, out contact);
        }

        public bool GetContactListForTextInFullName(string aText, out List<ContactStruct> aContacts)
        {
            // This overload passes -1L as the mask, where the other overload passes the caller's
            // PBMask; both search all text fields.
            return ABEngine.GetContactListForText(aText, out aContacts, AddressBookEng.SearchTextField.All, -1L);
        }

        public bool GetContactListForTextInFullName(string aText, out List<ContactStruct> aContacts, long PBMask)
        {
            return ABEngine.GetContactListForText(aText, out aContacts, AddressBookEng.SearchTextField.All, PBMask);
        }

        /// <summary>
        /// Metoda pro zobrazenim seznamu adresare a umozni vyber telefonniho cisla, nebo jmena. Zvyraznovani vysledku probiha sezeshora dolu. 
        /// </summary>
        /// <param name="phoneNumber">Vystupni telefonni cislo, v pripade, ze je fullName=String.Empty, ale v navratove hodnote je true, pak hledany text nebyl nalezen</param>
        /// <param name="fullName">Jmeno, nalezene v adresari</param>
        /// <returns></returns>
        public bool ChoicePhoneNumFromAddressBook(IWin32Window owner, out string phoneNumber, out string fullName)
        {
            // Opens the reduced selection dialog that matches the mode. It returns false, with
            // both outputs empty, when the engine for that mode was not created or the user
            // cancels; only OK fills the outputs and returns true.
            bool res = false;

            phoneNumber = string.Empty;
            fullName = string.Empty;

            if (!MultipleAddressBook)
            {
                if (ABSEngine != null)
                {
                    FReducAddressBook UForm = new FReducAddressBook(databaseConnectionString, ref ABSEngine);
                    if (UForm.ShowDialog(owner) == DialogResult.OK)
                    {
                        phoneNumber = UForm.SelectedPhoneNumber;
                        fullName = UForm.SelectedFullName;
                        res = true;
                    }
                }
            }
            else
            {
                if (ABMEngine != null)
                {
                    FReducMultiAddressBook UForm = new FReducMultiAddressBook(databaseConnectionString, ref ABMEngine);
                    if (UForm.ShowDialog(owner) == DialogResult.OK)
                    {
                        phoneNumber = UForm.SelectedPhoneNumber;
                        fullName = UForm.SelectedFullName;
                        res = true;
                    }
                }
            }
            return res;
        }
        
        
        #endregion

        #region iAdressBookEngineInterface Metody

        public SQLiteConnection GetAddressBookDbConnection()
        {
            // Hands out the engine's SQLite connection; the engine must exist, so Start must have
            // run.
            return ABEngine.GetDbConnection();
        }
        public string GetSerialNumber()
        {
            return ABEngine.DeviceID;
        }

        /// <summary>
        /// Reloads from the local database only while a form exists; otherwise only the trace is
        /// written.
        /// </summary>
        public void RefreshAddressBookData()
        {
            System.Diagnostics.Trace.WriteLine("RefreshAddressBookData call....");
            if (ABForm != null)
                ABForm.ReloadDataFromDB();
        }
        public void BackupAddressBookData()
        {
            // Backs up the data for the current device serial.
            ABEngine.BackupData(ABEngine.DeviceID);
        }

        /// <summary>
        /// iAddressBookFormInterface Metoda pro zablokovani (odblokovani) akci uzivatele.
        /// </summary>
        /// <param name="aBlockGUI"></param>
        public void SetGUI(bool aBlockGUI)
        {
            // Without a form the request is only traced; the thread-safe call lets callers block
            // or unblock the GUI from another thread.
            SetGUIEventArgs args = new SetGUIEventArgs();
            args.BlockGUI = aBlockGUI;
            System.Diagnostics.Trace.WriteLine("SetGUI for Synchro..." + aBlockGUI.ToString());
            if (ABForm != null)
            ABForm.SetGUIThreadSafe(args);
            
        }
        
        /// <summary>
        /// iAddressBookSyncFormInterface Metoda pro zablokovani (odblokovani) akci uzivatele.
        /// </summary>
        /// <param name="aBlockGUI"></param>
        public void SetSyncGUI(bool aBlockGUI)
        {
            // Like SetGUI, but it uses the form's synchronization-specific blocking and also
            // raises the synchronization events.
            SetGUIEventArgs args = new SetGUIEventArgs();
            args.BlockGUI = aBlockGUI;
            System.Diagnostics.Trace.WriteLine("SetGUI for Synchro..." + aBlockGUI.ToString());
            if (ABForm != null)
			{
				ABForm.GetInvokeRequired();
                ABForm.SetSyncGUIThreadSafe(args);
			}
			// true means synchronization is starting and raises Synchronizing; false raises
			// Synchronized. The events fire even when no form exists.
			if (aBlockGUI)
			{
				if(Synchronizing!=null)
				{
					Synchronizing(this, new EventArgs());
				}
			}
			else
			{
				if (Synchronized != null)
				{
					Synchronized(this, new EventArgs());
				}
			}
        }

        /// <summary>
        /// iAddressBookSyncFormInterface Metoda zjisteni stavu zaneprazdneni adresare.
        /// </summary>
        /// <returns></returns>
        public bool IsAddressBookBusy()
        {
            // With no form the book is reported as not busy.
            bool res = false;
            if (ABForm != null)
                res = ABForm.Busy;
            return res;
        }

		/// <summary>
		/// iAddressBookSyncFormInterface Metoda pro pridani noveho kontaktu se syncId.
		/// </summary>
		/// <param name="aContact">Struktura pro vstup ze sync enginu. Zde je i syncID.</param>
		/// <returns></returns>
		public bool AddNewContact(ContactStructEx aContact)
		{
			// Wraps the sync-engine contact, including its sync id, and adds it through the same
			// engine path as interactive additions, without a dialog or form refresh.
			JTAddressBookItem item = new JTAddressBookItem(aContact);
			return ABEngine.AddContactWithUpdate(item);
		}

		/// <summary>
		/// iAddressBookSyncFormInterface Metoda pro smazani kontaktu podle jeho jeho localId.
		/// </summary>
		/// <param name="aId"></param>
		/// <returns></returns>
		public bool DeleteContact(string aLUID)
        {
			// The contact is identified by its local id string.
			return  ABEngine.DeleteContact(aLUID);
        }

		public bool UpdateContact(ContactStructEx aContact)
		{
			JTAddressBookItem item = new JTAddressBookItem(aContact);
			// The update goes to the device through the engine.
			return ABEngine.UpdateContactInDevice(item);
		}

		/// <summary>
		/// metoda importu dat ze synceniginu
		/// </summary>
		/// <param name="aContacts"></param>
		/// <returns></returns>
		public bool ImportContactsList(List<ContactStructEx> aContacts)
		{
			// Imports the whole list in one engine call; the result is whatever the engine
			// returns.
			return ABEngine.ImportPBFromArray(aContacts);
		}

		/// <summary>
		/// Vyvolani aktualizace formulare
		/// </summary>
		public void RaiseAddressBookChanged()
		{
		    // Ignored when no form exists; otherwise the form raises its change event with the
		    // Default operation, which reaches this block through ABForm_AddressBookChanged.
		    if (ABForm != null)
				ABForm.RaiseAddressBookChanged(AddressBookOperation.Default);
		}

		/// <summary>
		/// Handle pro owner
		/// </summary>
		/// <returns></returns>
		public IWin32Window GetMainWindowHandle()
		{
			// Requires a form, because ABForm is dereferenced without a null check.
			return ABForm.GetWindowHandle();
		}
		/// <summary>
		/// iAddressBookSyncFormInterface Metoda zjisteni stavu AB jestli je mozne synchronizovat.
		/// </summary>
		/// <returns></returns>
		public bool IsSynchronizatonAcceptable()
		{
			// The decision rests entirely with the engine.
			return ABEngine.IsSynchronizationAllowed();
		}

		#endregion

		#endregion

        #region Metody SubFormInterface

		/// <summary>
		/// (SubFormInterface) Zobrazi form adresare v okne nebo tabcontrol parent-u.
		/// </summary>
		/// <returns></returns>
		public bool DisplayForm()
		{
			// The result is always true; the form is shown in the host frame's main tab control,
			// so appFrameInterface must have been supplied.
			bool result = true;

                showForm(appFrameInterface.MainTabControl);
            return result;
		}
		#endregion
        #region SIM a FDN Metody
        public object GetABForm()
        {
            // Returned as object, and null before createUserControl has run.
            return ABForm;
        }
        #endregion
    }

    
}
