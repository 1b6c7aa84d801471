using System;
using System.Collections.Generic;
using System.Diagnostics;

using dbg = System.Diagnostics.Trace;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication.Interfaces;

using DevExpress.XtraEditors;
using System.Windows.Forms;
using SOLRITOR.AddressBooks;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace CybeRa.UIBlocks.AddressBookSync
{
  class cAddressBookSyncUIBlock : cUIWindowDevice, iAddressBookSyncFormInterface, Interfaces.SIM.SubFormInterface
  {
    #region implicitni parametry
    public MainSyncFrame mainSyncForm
    {
      get { return SyncForm; }
      set { SyncForm = value; }
    }
    private iPhoneBookAdvanced addressBook = null;
    private iAddressBookInterface dbAddressBook = null;
    protected internal static iTextManager textManager;
    private iDeviceManagerInterface deviceManager = null;
    private iAddressBookEngineInterface addressBookEngine = null;

    private CybeRa.UIBlocks.iSIMFormInterface simForm = null;
    private CybeRa.UIBlocks.iFDNFormInterface fdnForm = null;
    private CybeRa.UIBlocks.iAddressBookFormInterface abForm = null;

    private cMenuItemList menuItemList = null;
    protected internal static iConfigurationAPP configManager = null;
    private CybeRa.UIBlocks.Interfaces.Log.iLogInterface loger = null;
    private iApplicationFrameInterface appFramework = null;
    protected MainSyncFrame SyncForm = null;

    private IFs ExternalBlocks;
    private cLabelPlusButtonDesc labelButtonDesc;

    // indikuje zda-li je v procesu syngronizace
    protected internal bool synchronizationInProgress = false;
    #endregion

    #region delegaty
    dParameterChanged periodLengthConfigurationParameterChanged;
    dParameterNotFound configurationParameterNotFound;
    dConvertParameter periodLengthConfigurationParameterConv;
    dParameterChanged useAutoSyncLengthConfigurationParameterChanged;
    dParameterChanged targetSyncFolderConfigurationParameterChanged;
    public dDeviceLineStateChanged deviceLineStateChanged;
    #endregion

    #region Parameters and Events
    protected internal const string CONST_ADDRESBOOKSYNC_GROUP_NAME = "ADDRESSBOOKSYNC"; //povine zadavat ve Velkych pismenech

    protected internal const string CONST_ADDRESBOOKSYNC_PARAM_PERIODLENGTH = "PERIODLENGTH";
    protected internal const string CONST_ADDRESBOOKSYNC_PARAM_USEAUTOSYNC = "USEPERIODICALSYNC";
    /// <summary>
    /// DEFAULT="AskUSer" - jaka je priorita pri reseni konfliktu 
    /// </summary>
    protected internal const string CONST_ADDRESBOOKSYNC_PARAM_CONFLICTSYNCPRIORITY = "CONFLICTSYNCPRIORITY";
    protected internal const string CONST_ADDRESBOOKSYNC_PARAM_EMAILCLIENTFOLDERID = "EMAILCLIENTFOLDERID";
    protected internal const string CONST_ADDRESBOOKSYNC_PARAM_EMAILCLIENTFOLDERNAME = "EMAILCLIENTFOLDERNAME";
    protected internal const string CONST_ADDRESBOOKSYNC_PARAM_EMAILCLIENTLASTFOLDERID = "EMAILCLIENTLASTFOLDERID";
    /// <summary>
    /// DEFAULT="5" - omezeni aby se nesynchronizovala zasloudit velca kolekce s absolutne prazdnou cilovou kolekci (napr. doslo ke 100 zmenam). Pokud by k tomu doslo za chodu programu uzivatel je vyzadan k volbe ktera se provede. Kdyz je program spousten pri ramp up time (iinicializace) 
    /// </summary>
    protected internal const string CONST_ADDRESBOOKSYNC_PARAM_CHANGESLIMITCOUNT = "CHANGESLIMITCOUNT";
    protected internal const string CONST_ADDRESBOOKSYNC_PARAM_ISFIRSTSYNC = "FIRSTSYNC";
    protected internal const string CONST_ADDRESBOOKSYNC_PARAM_CHANGEMASK = "CHANGEMASK";
    #endregion

    private readonly string[] REQUIRED_INTERFACE_NAMES =
            new string[] {
							"iTextManager",
							"iDeviceManagerInterface",
              "iPhoneBookAdvanced",
              "iAddressBookInterface",
              "iAddressBookEngineInterface",
              "iConfigurationAPP",
              "iLogInterface",
              "iSIMFormInterface",
              "iFDNFormInterface",
              "iAddressBookFormInterface",
              "iApplicationFrameInterface"
						 };

    public cAddressBookSyncUIBlock()
    {
      //inicializace delegatu
      deviceLineStateChanged = new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
      periodLengthConfigurationParameterChanged = new dParameterChanged(periodLengthParameterChanged);
      configurationParameterNotFound = new dParameterNotFound(configParameterNotFound);
      periodLengthConfigurationParameterConv = new dConvertParameter(periodLengthParameterConv);
      useAutoSyncLengthConfigurationParameterChanged = new dParameterChanged(useAutoSyncParameterChanged);
      targetSyncFolderConfigurationParameterChanged = new dParameterChanged(targetSyncFolderParameterChanged);
    }

    public delegate void UseAutoSyncChangedEventHandler(object sender, UseAutoSyncChangedEventArgs ev);
    public class UseAutoSyncChangedEventArgs : EventArgs
    {
      IFs _blocks;
      public IFs Blocks
      {
        get { return _blocks; }
        set { _blocks = value; }
      }
      SQLiteConnection _connection;
      public SQLiteConnection Connection
      {
        get { return _connection; }
        set { _connection = value; }
      }
      bool _value;
      public bool Value
      {
        get { return _value; }
        set { _value = value; }
      }
    }

    UseAutoSyncChangedEventHandler d = null;

    /// <summary>
    /// The add and remove accessors are marked Synchronized, so they lock on this instance. That
    /// lets subscribers change the private delegate d from different threads without losing
    /// updates.
    /// </summary>
    public event UseAutoSyncChangedEventHandler UseAutoSyncChangedEH
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        d += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        d -= value;
      }
    }

    public bool GetSynchronizationInProgress()
    {
      return synchronizationInProgress;
    }

    public void SetSynchronizationInProgress(bool aValue)
    {
      synchronizationInProgress = aValue;
    }
    #region Eventove funkce

    /// <summary>
    /// Kdyz se pripoji/odpoji zarizeni udalost se informuje na tuto metodu
    /// </summary>
    /// <param name="_sender"></param>
    /// <param name="_e"></param>
    private void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
    {
      // Every state other than UP, including any intermediate one, is treated as offline.
      switch (_e.Device.LineState)
      {
        case eLineState.ONLINE:
          if (SyncForm != null)
          {            
            // The references are copied again each time the line comes up, so interfaces set after
            // Start are passed on. Configuration, log and device entries are set only in Start and
            // are not refreshed here.
            ExternalBlocks._addressBook = addressBook;
            ExternalBlocks._deviceManager = deviceManager;
            ExternalBlocks._abEngine = addressBookEngine;
            ExternalBlocks._dbAddressBook = dbAddressBook;
            ExternalBlocks._simForm = simForm;
            ExternalBlocks._fdnForm = fdnForm;
            ExternalBlocks._abForm = abForm;

            SyncForm.SetExternalBlocks(ExternalBlocks);

            // The device field comes from the base class, not from _e.Device. This assumes the
            // event is raised for the same device this block was started with, which holds for the
            // subscription made at the end of Start.
            SyncForm.DeviceID = device.SerialNumber;
            SyncForm.OnLineState = true;
          }
          break;
        default:
          if (SyncForm != null)
          {
            SyncForm.OnLineState = false;
          }
          break;
      }
    }

    /// <summary>
    /// Funkce volana kdyz je parametr periodycke synchronizace zmenen
    /// </summary>
    /// <param name="_groupId">Skupina v ramci ktere se to melo udat</param>
    /// <param name="_paramId">Identifikator parametru</param>
    /// <param name="_value">hodnota parametru</param>
    private void periodLengthParameterChanged(string _groupId, string _paramId, object _value)
    {
      // A new period takes effect only through a stop and restart of the timer, and only while
      // auto-sync is on. When auto-sync is off, the new value is picked up the next time the timer
      // is started.
      if (SyncForm != null && SyncForm.UseAutoSync)
      {
        SyncForm.StopAutoSynchro();
        SyncForm.StartAutoSynchro();
      }
    }

    /// <summary>
    /// volana pri odkazu na neexistujici parametr
    /// </summary>
    /// <param name="_groupId">Skupina  v ramci ktere se to melo udat</param>
    /// <param name="_paramId">Identifikator parametru</param>
    /// <returns></returns>
    private object configParameterNotFound(string _groupId, string _paramId)
    {
      object result = new object();

      // For any other group this returns a plain new object(), not a typed default.
      if (_groupId == CONST_ADDRESBOOKSYNC_GROUP_NAME)
      {
        switch (_paramId)
        {
          case CONST_ADDRESBOOKSYNC_PARAM_PERIODLENGTH: // kazdych 5 minut
            TimeSpan timeSpan = new TimeSpan(0, 5, 0);
            long milisecLen = 0;
            // Five minutes is 3,000,000,000 ticks, and 3,000,000,000 / 10,000,000 ticks per
            // second gives 300, so the default is the string "300" (seconds, as MainSyncFrame reads it).
            milisecLen = timeSpan.Ticks / System.TimeSpan.TicksPerSecond;
            result = milisecLen.ToString();
            break;

          case CONST_ADDRESBOOKSYNC_PARAM_USEAUTOSYNC:
            result = false;
            break;

          case CONST_ADDRESBOOKSYNC_PARAM_CHANGESLIMITCOUNT:
            // This is the default limit of 5 changes that the constant's description refers to.
            result = 5;
            break;

          case CONST_ADDRESBOOKSYNC_PARAM_CONFLICTSYNCPRIORITY:
            result = SyncPriority.AskUser.ToString();
            break;

          case CONST_ADDRESBOOKSYNC_PARAM_ISFIRSTSYNC:
            result = true;
            break;
          case CONST_ADDRESBOOKSYNC_PARAM_CHANGEMASK:
            // This is the default for CHANGEMASK, stored as an int.
            result = 30;
            break;
          default:
            // Other parameters in this group, such as the folder ids, default to an empty string.
            result = string.Empty;
            break;
        }
      }
      return result;
    }

    /// <summary>
    /// provadi kompatibilitni konverzy parametru v ramci knfiguracniho systemu
    /// </summary>
    /// <param name="_paramVersion">Aktualni verze uzvatelevo</param>
    /// <param name="_value">konvertovani hodnota</param>
    private void periodLengthParameterConv(int _paramVersion, ref object _value)
    {
      throw new NotImplementedException("fullnameOrderConfigurationParameterConv");
    }

    /// <summary>
    /// Funkce volana kdyz je parametr automaticke synchronizace zmenen
    /// </summary>
    /// <param name="_groupId">Skupina v ramci ktere se to melo udat</param>
    /// <param name="_paramId">Identifikator parametru</param>
    /// <param name="_value">hodnota parametru</param>
    private void useAutoSyncParameterChanged(string _groupId, string _paramId, object _value)
    {
      if (SyncForm == null)
      {
        // The form can be created here as well as in Start, so a parameter change that arrives
        // first still has a form to update. ExternalBlocks must already be filled in, which means
        // Start must have run, or the dereference throws.
        SyncForm = new MainSyncFrame (ExternalBlocks, ExternalBlocks._abEngine.GetAddressBookDbConnection(), GetSynchronizationInProgress, SetSynchronizationInProgress);
      }
      // The value goes through ToString and bool.Parse, so both a boxed bool and the strings
      // "True" or "False" are accepted. Null or any other text throws.
      SyncForm.UseAutoSync = bool.Parse(_value.ToString());
    }
    private void useAutoSyncParameterChangedEx(string _groupId, string _paramId, bool _value)
    {
      Trace.WriteLine(string.Format("Parametr {1} ve skupine {0} byl zmenen na {2}", _groupId, _paramId, _value.ToString()));
      
      // Unlike useAutoSyncParameterChanged, this always builds a new MainSyncFrame and replaces
      // the current SyncForm reference. The old instance is left with whatever auto-sync state it
      // had.
      SyncForm = new MainSyncFrame (ExternalBlocks, ExternalBlocks._abEngine.GetAddressBookDbConnection(), GetSynchronizationInProgress, SetSynchronizationInProgress);
      SyncForm.UseAutoSync = _value;
    }

    /// <summary>
    /// Funkce volana kdyz je parametr automaticke synchronizace zmenen
    /// </summary>
    /// <param name="_groupId">Skupina v ramci ktere se to melo udat</param>
    /// <param name="_paramId">Identifikator parametru</param>
    /// <param name="_value">hodnota parametru</param>
    private void targetSyncFolderParameterChanged(string _groupId, string _paramId, object _value)
    {
      // A folder change is applied the same way as a period change: by restarting auto-sync when
      // it is on.
      if (SyncForm != null && SyncForm.UseAutoSync)
      {
        SyncForm.StopAutoSynchro();
        SyncForm.StartAutoSynchro();
      }
    }

    #endregion

    #region labelPlusButton - funcnkionalita tlacitka v konfiguracnim systemu

    /// <summary>
    /// Poslouzi ke zmene e-mail adresare kterou se yynchronizuje
    /// </summary>
    /// <param name="_value"></param>
    /// <param name="_text"></param>
    /// <param name="parentForm"></param>
    private void buttonPressed(out object _value, out string _text, Form parentForm)
    {
      _text = string.Empty;
      _value = string.Empty;

      string emailClient = AddressBookSyncEng.GetDefaultEMailClient();
      iPhoneBookInterface pbInterface = JTPhoneBookSyncProvider.JTPhoneBookOutlookDataStore.GetPBInterface(emailClient);

      if (pbInterface != null)
      {
        //jednotlive ovladani se poustte z totoziho pool threadu vice je zbytecne -  jakakoliv akce nad pripojenym adresarem by dela dalsi jeden handle do databaze  - to je moc pro adresar telefonu
        FolderForm folderEditor = new FolderForm(pbInterface);
        // The currently configured folder id is preselected in the editor and also kept as the
        // result. If the dialog is cancelled, this id is returned unchanged.
        _value = folderEditor.SelectFolderID = configManager.GetParameter(base.device, CONST_ADDRESBOOKSYNC_GROUP_NAME, CONST_ADDRESBOOKSYNC_PARAM_EMAILCLIENTFOLDERID) as string;

        if (folderEditor.ShowDialog() == DialogResult.OK)
        {
          _value = folderEditor.SelectedFolder.ID;
          _text = folderEditor.SelectedFolder.Name;
        }
        else
        {
          // On cancel, the display text is looked up again from the stored folder id through the
          // device-specific overload, not from the returned value.
          getTextForValue(base.device, _value, out _text);
        }
      }
    }

    /// <summary>
    /// nadpisava public staticou metodu v ramci parnesni reflexe to v rpipade nenalezeni metody nepada
    /// </summary>
    /// <param name="_value"></param>
    /// <param name="_text"></param>
    /// <returns></returns>
    public static bool getTextForValue(object _value, out string _text)
    {
      // When the value is not a string, the text is null, yet the method still returns true.
      _text = _value as string;
      return true;
    }

    /// <summary>
    /// treba najit v slovniku a nejak najit /vytvorit vyh2odny text k hodnote
    /// </summary>
    /// <param name="_device"></param>
    /// <param name="_value"></param>
    /// <param name="_text"></param>
    /// <returns></returns>
    public static bool getTextForValue(iDevice _device, object _value, out string _text)
    {
      _text = string.Empty;
      bool result = false;

      string emailClient = AddressBookSyncEng.GetDefaultEMailClient();
      iPhoneBookInterface pbInterface = JTPhoneBookSyncProvider.JTPhoneBookOutlookDataStore.GetPBInterface(emailClient);

      if (pbInterface != null)
      {
        // The phone book interface is initialized just for this lookup and uninitialized right
        // after. It returns false with empty text if the e-mail client has no interface or
        // initialization fails.
        if (pbInterface.Initialize() == eInitializeResult.Success)
        {
          // The result reflects only whether the stored folder could be made active. The folder
          // name is read even when that step fails.
          result = pbInterface.SetActiveFolder(configManager.GetParameter(_device, CONST_ADDRESBOOKSYNC_GROUP_NAME, CONST_ADDRESBOOKSYNC_PARAM_EMAILCLIENTFOLDERID)as string);
          _text = pbInterface.GetActiveFolderName();
          pbInterface.Uninitialize();
        }
      }

      return result;
    }

    private object parameterNotFound(string _groupId, string _paramId)
    {
      return "DEFAULT VALUE";
    }

    #endregion

    #region iUIBlock

    /// <summary>
    /// Nazvy pozadovanych interfaces, ktere jsou zaslany, pokud pozadovane interface je k dispozici
    /// </summary>
    public override String[] RequiredInterfaceNames
    {
      get { return REQUIRED_INTERFACE_NAMES; }
    }

    /// <summary>
    /// Hovori, zda-li blok neni v kolizi s pozadovanou funkcionalitu
    /// Urcuje se ve smyslu ze pokud to nejaka kolize je v ramci turoiau tak nemohou stejne funkce coexistovat
    /// </summary>
    public override bool Ready
    {
      get
      {
        // The sync needs only these five interfaces. The forms, log, configuration and frame
        // interfaces are not part of readiness, even though Start and Synchronize use the
        // configuration and the log.
        return addressBook != null && dbAddressBook != null && textManager != null && deviceManager != null && addressBookEngine != null;
      }
    }

    /// <summary>
    /// Jmeno bloku - budou se borit o zakladku
    /// </summary>
    public override string Name
    {
      get { return "Address Book Synchronization"; }
    }

    /// <summary>
    /// Provadi se zde internalizace textu unikatnich pro tento blok
    /// </summary>
    protected internal static LangSupport.TextEngine TextEng
    {
      get { return textManager.TextEngine; }
    }

    /// <summary>
    /// Nastavuje zadane interface
    /// </summary>
    /// <param name="_interface">Reference na interface, ktery zavisli blok pozaduje</param>
    public override void SetRequestedInterface(Object _interface)
    {
      // A null interface is rejected rather than ignored, so the host must pass only resolved
      // interfaces.
      if (_interface == null)
      {
        throw new ArgumentNullException();
      }

      // The checks are separate ifs, not else-ifs, so one object that implements several
      // interfaces is stored in every matching field.
      if (_interface is iPhoneBookAdvanced)
      {
        addressBook = (iPhoneBookAdvanced)_interface;
      }
      if (_interface is iAddressBookInterface)
      {
        dbAddressBook = (iAddressBookInterface)_interface;
      }
      if (_interface is iTextManager)
      {
        textManager = (iTextManager)_interface;
        // The menu list is created only when the text manager arrives, so MenuItemList stays null
        // until then.
        menuItemList = new cMenuItemList();
      }
      if (_interface is iDeviceManagerInterface)
      {
        deviceManager = (iDeviceManagerInterface)_interface;
      }
      if (_interface is iAddressBookEngineInterface)
      {
        addressBookEngine = (iAddressBookEngineInterface)_interface;
      }
      if (_interface is iConfigurationAPP)
      {
        configManager = (iConfigurationAPP)_interface;
      }
      if (_interface is CybeRa.UIBlocks.Interfaces.Log.iLogInterface)
      {
        loger = (CybeRa.UIBlocks.Interfaces.Log.iLogInterface)_interface;
      }

      if (_interface is CybeRa.UIBlocks.iSIMFormInterface)
      {
        simForm = (CybeRa.UIBlocks.iSIMFormInterface)_interface;
      }
      if (_interface is CybeRa.UIBlocks.iFDNFormInterface)
      {
        fdnForm = (CybeRa.UIBlocks.iFDNFormInterface)_interface;
      }
      if (_interface is CybeRa.UIBlocks.iAddressBookFormInterface)
      {
        abForm = (CybeRa.UIBlocks.iAddressBookFormInterface)_interface;
      }      
      if (_interface is iApplicationFrameInterface)
      {
        appFramework = (iApplicationFrameInterface)_interface;
      }
    }

    /// <summary>
    /// Metoda se vola, kdyz se spousti blok
    /// </summary>
    public override void Start()
    {
      // ExternalBlocks is built here, so the configuration and log interfaces must have been set
      // before Start. The line-state handler and useAutoSyncParameterChanged rely on this object
      // existing.
      ExternalBlocks = new IFs();
      ExternalBlocks._addressBook = addressBook;
      ExternalBlocks._deviceManager = deviceManager;
      ExternalBlocks._dbAddressBook = dbAddressBook;
      ExternalBlocks._abEngine = addressBookEngine;
      ExternalBlocks._configManager = configManager;
      ExternalBlocks._loger = loger;
      ExternalBlocks._device = device;
      ExternalBlocks._simForm = simForm;
      ExternalBlocks._fdnForm = fdnForm;
      ExternalBlocks._abForm = abForm;

      // The handler updates the caption of labelButtonDesc, which is created later in this method.
      // Until then the null check skips the update.
      textManager.OnChanged += new EventHandler(textManager_OnChanged);

      d += new UseAutoSyncChangedEventHandler(cAddressBookSyncUIBlock_UseAutoSyncChangedEH);

      if (SyncForm == null)
      {
        System.Diagnostics.Trace.WriteLine("cAddressBookSyncUIBlock::Start");
        SyncForm = new MainSyncFrame(ExternalBlocks, ExternalBlocks._abEngine.GetAddressBookDbConnection(), GetSynchronizationInProgress, SetSynchronizationInProgress);

        // Auto-sync is started only when the form is first created here. A form that already
        // exists is not restarted.
        if (SyncForm.UseAutoSync)
        {
          mainSyncForm.StartAutoSynchro();
        }
      }

      #region Registrace parametru v ramci konfiguracniho systemu (sloz)
      // The last argument is passed as the default value for USEAUTOSYNC, so an auto-sync setting
      // that has never been stored reads back as false.
      configManager.RegisterParameter(device, //zarizeni ke kteremu se tyka tohle nastaveni
        CONST_ADDRESBOOKSYNC_GROUP_NAME,
        "JT_ABS0101",
        CONST_ADDRESBOOKSYNC_PARAM_USEAUTOSYNC,
        "JT_ABS0301",
        1,      //version
        1,      //ordinal, 
        eParameterType.Bool,
        null,
        null,
        false);

      configManager.RegisterParameter(device, //zarizeni ke kteremu se tyka tohle nastaveni
        CONST_ADDRESBOOKSYNC_GROUP_NAME,
        "JT_ABS0101",
        CONST_ADDRESBOOKSYNC_PARAM_PERIODLENGTH,
        "JT_ABS0302",
        1,      //version
        2,      //ordinal
        eParameterType.String,
        new SyncPeriodEnum(),
        null,
        null,
        configParameterNotFound);

      // tlacitko labbel
      labelButtonDesc = new cLabelPlusButtonDesc(
        new cLabelPlusButtonDesc.dButtonPressed(buttonPressed),
        new cLabelPlusButtonDesc.dGetTextForValue(getTextForValue));

      configManager.RegisterParameter(device, //zarizeni ke kteremu se tyka tohle nastaveni
        CONST_ADDRESBOOKSYNC_GROUP_NAME,
        "JT_ABS0101",
        CONST_ADDRESBOOKSYNC_PARAM_EMAILCLIENTFOLDERID,
        "JT_ABS0312",
        1,      //version
        3,      //ordinal
        eParameterType.String,
        eParameterViewType.Label_plus_Button,
        labelButtonDesc,
        null,
        null,
        parameterNotFound);

      // The last-folder parameter shares its text key, ordinal 3 and button descriptor with the
      // folder id parameter, but it takes its defaults from configParameterNotFound.
      configManager.RegisterParameter(device, //zarizeni, ke kteremu se tyka tohle nastaveni
        CONST_ADDRESBOOKSYNC_GROUP_NAME,
        "JT_ABS0101",
        CONST_ADDRESBOOKSYNC_PARAM_EMAILCLIENTLASTFOLDERID,
        "JT_ABS0312",
        1,      //version
        3,      //ordinal
        eParameterType.String,
        eParameterViewType.Label_plus_Button,
        labelButtonDesc,
        null,
        null,
        configParameterNotFound);

      configManager.RegisterParameter(device, //zarizeni ke kteremu se tyka tohle nastaveni
        CONST_ADDRESBOOKSYNC_GROUP_NAME,
        "JT_ABS0101",
        CONST_ADDRESBOOKSYNC_PARAM_CONFLICTSYNCPRIORITY,
        "JT_ABS0302",
        1,      //version
        4,      //ordinal
        eParameterType.String,
        new ResolveSyncConflictEnum(),
        null,
        null,
        configParameterNotFound);

      // The spin edit limits the change count to the range 0 to 1000 with a step of 50.
      configManager.RegisterParameter(device, //zarizeni ke kteremu se tyka tohle nastaveni
        CONST_ADDRESBOOKSYNC_GROUP_NAME,
        "JT_ABS0101",
        CONST_ADDRESBOOKSYNC_PARAM_CHANGESLIMITCOUNT,
        "JT_ABS0302",
        1,      //version
        5,      //ordinal
        eParameterType.Int,
        eParameterViewType.SpinEdit,
        new cSpinEditDesc(0, 1000, 50, "Text"),
        null,
        null,
        configParameterNotFound);

      configManager.RegisterParameter(device, //zarizeni ke kteremu se tyka tohle nastaveni
        CONST_ADDRESBOOKSYNC_GROUP_NAME,
        "JT_ABS0101",
        CONST_ADDRESBOOKSYNC_PARAM_ISFIRSTSYNC,
        "JT_ABS0301",
        1,      //version
        6,      //ordinal
        eParameterType.Bool,
        null,
        null,
        true);

      configManager.RegisterParameter(device, //zarizeni ke kteremu se tyka tohle nastaveni
        CONST_ADDRESBOOKSYNC_GROUP_NAME,
        "JT_ABS0101",
        CONST_ADDRESBOOKSYNC_PARAM_EMAILCLIENTFOLDERID,
        "JT_ABS0312",
        1,      //version
        3,      //ordinal
        eParameterType.String,
        eParameterViewType.Label_plus_Button,
        labelButtonDesc,
        null,
        null,
        parameterNotFound);

      #endregion

      // na zaklade nastaveni se zapne nebo vypne periodicka synchronizace
      // nastaveni synchronizacniho parametru se bere z konfiguracniho systemu
      object value = configManager.GetParameter(device, CONST_ADDRESBOOKSYNC_GROUP_NAME, CONST_ADDRESBOOKSYNC_PARAM_USEAUTOSYNC);//casova priorita
      // This is an unboxing cast, so the stored or default value must be a boxed bool. A string
      // such as "true" would throw InvalidCastException here. The default comes from the last
      // argument of the USEAUTOSYNC registration above.
      bool useAutoSync = (bool)value;
      // This call runs only after the parameter has been registered, so the value read above
      // already has its default. It either reuses the SyncForm created earlier in Start or creates
      // one.
      useAutoSyncParameterChanged(CONST_ADDRESBOOKSYNC_GROUP_NAME, CONST_ADDRESBOOKSYNC_PARAM_USEAUTOSYNC, useAutoSync);

      // This overload takes no device, unlike the registrations above. The view type None keeps
      // the mask out of the settings view.
      configManager.RegisterParameter(CONST_ADDRESBOOKSYNC_GROUP_NAME,
        "JT_ABS0101",
        CONST_ADDRESBOOKSYNC_PARAM_CHANGEMASK,
        "JT_ABS0302",
        1,      //version
        7,      //ordinal
        eParameterType.Int,
        eParameterViewType.Invisible,
        null,
        null,
        null,
        configParameterNotFound);

      //nastaveni id zarizeni z vnejsirho prostoru
      switch (device.LineState)
      {
        case eLineState.ONLINE:
          SyncForm.OnLineState = true;
          break;
        default:
          SyncForm.OnLineState = false;
          break;
      }

      // event handlery - instance pro trida jsou registrovany jine nezli na uiframu kde se to jinak blix at task manager
      device.DeviceLineStateChanged += new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
    }

    void cAddressBookSyncUIBlock_UseAutoSyncChangedEH(object sender, UseAutoSyncChangedEventArgs ev)
    {
      // ev.Blocks and ev.Connection are dereferenced for the trace, so whoever raises the event
      // must set both or a NullReferenceException is thrown.
      Trace.WriteLine(string.Format("Zachycena udalost cAddressBookSyncUIBlock_UseAutoSyncChangedEH {0}, {1}, {2}",
        ev.Blocks.ToString(), ev.Connection.ToString(), ev.Value.ToString()));

      // The group and parameter ids passed here only reach the trace text. They are not
      // configuration names.
      useAutoSyncParameterChangedEx("XX", "XT", ev.Value);
    }

    /// <summary>
    /// A raise helper for UseAutoSyncChangedEH. It reads d once for the null check and again for
    /// the call, so a handler removed in between can still make it run against null.
    /// </summary>
    void OnUseAutoSyncChangedEH(object sender, UseAutoSyncChangedEventArgs ev)
    {
      if (d != null)
      {
        d(sender, ev);
      }
    }

    private void textManager_OnChanged(object sender, EventArgs e)
    {
      if (labelButtonDesc != null)
      {
        labelButtonDesc.ButtonCaptionShortCut = TextEng.GetText( "JT_ABS0311" );
      }
    }

    public void Start_Test()
    {
    }

    /// <summary>
    /// metoda se vola kdyz se ukonci blok
    /// </summary>
    public override void Stop()
    {
      // Only the auto-sync timer is stopped. The line-state and text-manager subscriptions made in
      // Start stay in place.
      if (SyncForm != null)
      {
        mainSyncForm.StopAutoSynchro();
      }
    }

    /// <summary>
    /// Vraci polozky menu dostupne pro bloky
    /// </summary>
    public override cMenuItemList MenuItemList
    {
      get { return menuItemList; }
    }

    /// <summary>
    /// The block's view: synchronise now, or its settings.
    /// </summary>
    protected override cCybeRaUserControl createUserControl()
    {
      return new UC_AddressBookSync(mainSyncForm);
    }
    #endregion //iUIBlock

    #region implementace iAddressBookSyncFormInterface.


    public bool DisplayForm()
    {
      bool result = true;

      // These methods always return true. Failures show up only as exceptions.
      showForm(appFramework.MainTabControl);
      return result;
    }

    public bool DisplaySettingsForm(cCybeRaUserControl aParentForm)
    {
      bool result = true;
      // The owner window must be set before Setting or SynchronizeEx runs, so their dialogs attach
      // to the caller's control.
      mainSyncForm.OwnerWindow = aParentForm;
      mainSyncForm.Setting();

      return result;
    }

    public bool Synchronize(cCybeRaUserControl aParentForm)
    {
      bool result = true;
      mainSyncForm.OwnerWindow = aParentForm;
      // SynchronizeEx is logged before and after so its duration shows in the device log. If it
      // throws, the end entry is not written.
      loger.Write_DeviceRelated("SynchronizeEx start.", device, CybeRa.UIBlocks.Interfaces.Log.eLogLevel.DEBUG);
      mainSyncForm.SynchronizeEx();
      loger.Write_DeviceRelated("SynchronizeEx end.", device, CybeRa.UIBlocks.Interfaces.Log.eLogLevel.DEBUG);

      return result;
    }


    #endregion //iAddressBookSyncFormInterface
  }

  #region pocitadlo elementu ke konfiguraci
  class SyncPeriodEnum : cEnum
  {
    private List<cEnumItem> _Items;
    protected bool loadItems()
    {
      bool result = true;

      _Items = new List<cEnumItem>();

      cEnumItem eItem = new cEnumItem();
      eItem.ShortCut = "JT_ABS0303";
      eItem.UseTextManager = true;
      TimeSpan timeSpan = new TimeSpan(0, 5, 0);
      long milisecLen = 0;
      // The value is stored as a count of seconds in text form. Five minutes gives "300", the
      // same string that configParameterNotFound returns as the default period.
      milisecLen = timeSpan.Ticks / System.TimeSpan.TicksPerSecond;
      eItem.Value = milisecLen.ToString();
      eItem.Text = "JT_ABS0303";
      _Items.Add(eItem);

      eItem = new cEnumItem();
      eItem.ShortCut = "JT_ABS0304";
      eItem.UseTextManager = true;
      eItem.Text = "JT_ABS0304";
      timeSpan = new TimeSpan(0, 10, 0);
      milisecLen = timeSpan.Ticks / System.TimeSpan.TicksPerSecond;
      eItem.Value = milisecLen.ToString();
      _Items.Add(eItem);

      eItem = new cEnumItem();
      eItem.ShortCut = "JT_ABS0305";
      eItem.UseTextManager = true;
      eItem.Text = "JT_ABS0305";
      timeSpan = new TimeSpan(0, 15, 0);
      milisecLen = timeSpan.Ticks / System.TimeSpan.TicksPerSecond;
      eItem.Value = milisecLen.ToString();
      _Items.Add(eItem);

      eItem = new cEnumItem();
      eItem.ShortCut = "JT_ABS0306";
      eItem.UseTextManager = true;
      eItem.Text = "JT_ABS0306";
      timeSpan = new TimeSpan(0, 30, 0);
      milisecLen = timeSpan.Ticks / System.TimeSpan.TicksPerSecond;
      eItem.Value = milisecLen.ToString();
      _Items.Add(eItem);

      eItem = new cEnumItem();
      eItem.ShortCut = "JT_ABS0307";
      eItem.UseTextManager = true;
      eItem.Text = "JT_ABS0307";
      // The TimeSpan(hours, minutes, seconds) constructor is used, so this item is one hour
      // (3600 s) and the next is two hours (7200 s). The four items above are 5, 10, 15
      // and 30 minutes.
      timeSpan = new TimeSpan(1, 0, 0);
      milisecLen = timeSpan.Ticks / System.TimeSpan.TicksPerSecond;
      eItem.Value = milisecLen.ToString();
      _Items.Add(eItem);

      eItem = new cEnumItem();
      eItem.ShortCut = "JT_ABS0308";
      eItem.UseTextManager = true;
      eItem.Text = "JT_ABS0308";
      timeSpan = new TimeSpan(2, 0, 0);
      milisecLen = timeSpan.Ticks / System.TimeSpan.TicksPerSecond;
      eItem.Value = milisecLen.ToString();
      _Items.Add(eItem);

      return result;
    }

    public override List<cEnumItem> Items
    {
      get
      {
        // The items are built on first access and cached afterwards.
        if (_Items == null)
        {
          loadItems();
        }
        return _Items;
      }
    }
  }
  #endregion pocitadlo
}
