/*
 * Synchronizes one device's contact database with the address book of the Windows default e-mail
 * client, and can also import that client's contacts one way into the database. Synchronize raises
 * Synchronizing, runs SynchronizeOutlookFull on the calling thread and then raises Synchronized.
 * SynchronizeOutlookFull picks a client wrapper through GetPBInterface from the registry's default
 * mail client, initializes it, checks the client's item count against device capacity and hands
 * both lists to SynchronizeEMailClientEx. There a SynchronizationEngineExt2SW compares database
 * contacts, client items and the deleted list, and the user may confirm changes or settle
 * conflicts in dialogs marshalled onto OwnerWindow's thread. The chosen actions are then written
 * to the client and to the database through the table adapters, steered by per-device
 * configuration parameters that are updated after a successful apply, while
 * MainSyncFrame.SilentMode suppresses most message boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;

using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

using Microsoft.Win32;

using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.AddressBooks;
using SOLRITOR.Communication.Interfaces;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.AddressBook;

using CybeRa.UIBlocks;
using dsDeletedListTableAdapters = CybeRa.UIBlocks.AddressBook.dsDeletedListTableAdapters;
using dsContactsTableAdapters = CybeRa.UIBlocks.AddressBook.dsContactsTableAdapters;



namespace CybeRa.UIBlocks.AddressBookSync
{
  /// <summary>
  /// Holds per-device state set once in the constructor: the device, its ID, the database engine,
  /// the configuration manager and two table adapters bound to the same connection string. The
  /// e-mail client interface in _PhoneBook_Outlook is created anew by GetPBInterface at the start
  /// of each run and is kept only for the duration of that run.
  /// </summary>
  public class SolritorAddressBookSyncEng : IAddressBookSyncEngine
  {
    // Kostanty pro ciselnik PARAMETERS
    private const string CONST_ADDRESBOOK_GROUP_NAME = "ADDRESSBOOK";
    /// <summary>
    /// Group and parameter names used to read the full-name order from configuration without a
    /// device key; both the export and the full sync fall back to LNFN when this lookup or its
    /// parsing throws.
    /// </summary>
    private const string CONST_ADDRESBOOK_PARAM_FULLNAMEORDER = "FULLNAMEORDER";

    /// <summary>
    /// Total passed as ProgressEventArgs.TotalValue. SynchronizeEMailClientEx starts its counter at
    /// 2 and pre-increments it, so it reports phases 3, 4 and 5, and phase 6 only when the changes
    /// are applied.
    /// </summary>
    public const int FazeTotal = 8;

    /// <summary>
    /// Client names compared against the registry's default mail client value in
    /// GetPBInterface(string); Outlook Express and Windows Mail are mapped to the same wrapper
    /// class, and any other name yields no interface.
    /// </summary>
    public const string EMAILCLIENT_MICROSOFT_OUTLOOK = "Microsoft Outlook";
    public const string EMAILCLIENT_OUTLOOK_EXPRESS = "Outlook Express";
    public const string EMAILCLIENT_WINDOWS_MAIL = "Windows Mail";
    public const string EMAILCLIENT_WINDOWS_LIVE_MAIL = "Windows Live Mail";

    /// <summary>
    /// Received by ref in the constructor, but the field keeps the reference value it had at that
    /// moment; reassigning the caller's variable later does not change the logger used here.
    /// </summary>
    private iLogInterface _loger;

    /// <summary>
    /// Device-side address book, used for GetPhoneBookInfo (device capacity), the delete log and
    /// ClearPhoneBookDeleteLog. When it is null the full sync logs that fact and takes 0 as the
    /// capacity.
    /// </summary>
    private iPhoneBookAdvanced _DevAddressBook;
    private iConfigurationAPP _configManager;
    /// <summary>
    /// E-mail client interface for the current run. SynchronizeOutlookFull uninitializes it and
    /// sets it back to null when done; the export path uninitializes it without clearing the field.
    /// </summary>
    private iPhoneBookInterface _PhoneBook_Outlook;
    /// <summary>
    /// Database-side contact engine used for ImportContactsList, AddNewContact, UpdateContact and
    /// DeleteContact; the table adapters write the hash and external LUID columns alongside these
    /// calls.
    /// </summary>
    private iAddressBookEngineInterface _DBAddressBook;
    /// <summary>
    /// Key for every per-device configuration parameter read and written here, and the device
    /// passed to device-related log entries.
    /// </summary>
    private iDevice _device;

    /// <summary>
    /// Applied to both table adapters in the constructor; it is not reapplied later, so changing
    /// this field afterwards has no effect on the adapters.
    /// </summary>
    private string _ConnectionString;
    /// <summary>
    /// Filters every table adapter query and update here (GetData, GetDataByDeviceID, ClearTable,
    /// UpdateByLUID and the others), so rows of other devices are left alone.
    /// </summary>
    private string _DeviceID;
    /// <summary>
    /// Configured e-mail client folder; an empty string makes both the export and the full sync use
    /// the client's active folder instead.
    /// </summary>
    private string _eMailClientFolderID;

    /// <summary>
    /// Set true in the constructor and overwritten by Synchronize with the configured FIRSTSYNC
    /// value, which is then logged.
    /// </summary>
    private bool firstSync;

    /// <summary>
    /// Default mail client name last read by the parameterless GetPBInterface overload.
    /// </summary>
    private string EMailClient;

    /// <summary>
    /// Supplies SilentMode and DisplayMessageBox; SynchronizeOutlookFull temporarily switches
    /// SilentMode off to show the capacity warning and then restores it.
    /// </summary>
    private MainSyncFrame _MainForm;
    /// <summary>
    /// Owner control for dialogs. When set, dialogs get it as parent and are called through its
    /// Invoke when InvokeRequired is true. The constructor sets it to null, so a caller has to
    /// assign it before syncing for the change confirmation form to open.
    /// </summary>
    private cCybeRaUserControl _ownerWindow;

    public cCybeRaUserControl OwnerWindow
    {
      get { return _ownerWindow; }
      set { _ownerWindow = value; }
    }

    /// <summary>
    /// Only stores dependencies and builds the two table adapters; no database or device work
    /// happens here. ClearBeforeFill makes each fill of a typed table replace its rows rather than
    /// append to them.
    /// </summary>
    public SolritorAddressBookSyncEng(iPhoneBookAdvanced addressBook,
                            iAddressBookEngineInterface dbAddressBook,
                            string aDBConnectionString,
                            string aDeviceID,
                            string anEMailFolderID,
                            iConfigurationAPP configManager,
                            iDevice device,
                            ref iLogInterface aLoger,
                            MainSyncFrame aMainSyncForm)
    {
      _loger = aLoger;
      DevAddressBook = addressBook;
      _DBAddressBook = dbAddressBook;
      _configManager = configManager;
      _device = device;
      _ConnectionString = aDBConnectionString;
      DeviceID = aDeviceID;
      _MainForm = aMainSyncForm;
      OwnerWindow = null;
      _eMailClientFolderID = anEMailFolderID;

      firstSync = true;

      // Both adapters get aDBConnectionString on their own Connection objects, so every query
      // below runs against the database the caller named.
      ab_DeletedListTableAdapter = new dsDeletedListTableAdapters.AB_DeletedListTableAdapter();
      ab_DeletedListTableAdapter.ClearBeforeFill = true;
      ab_DeletedListTableAdapter.Connection.ConnectionString = _ConnectionString;


      ab_ContactsTableAdapter = new dsContactsTableAdapters.AB_ContactsTableAdapter();
      ab_ContactsTableAdapter.ClearBeforeFill = true;
      ab_ContactsTableAdapter.Connection.ConnectionString = _ConnectionString;
    }


    protected enum SyncTargetDatabase
    {
      JSOnly = 0,
      EmailClient,
    }

    protected enum SyncType
    {
      Full = 0,
      Quick,
    };

    protected enum SyncWay
    {
      Synchronize = 0,
      ExportFromPC,
      ExportFromDevice,
    }

    /// <summary>
    /// A missing value makes GetValue return the fallback text "Default value", which matches none
    /// of the EMAILCLIENT_ constants, so GetPBInterface(string) then returns null and the sync
    /// stops without a message.
    /// </summary>
    public static string GetDefaultEMailClient()
    {
      // Reads the default value of HKLM\SOFTWARE\Clients\Mail, the registered default mail client
      // name.
      String key = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Clients\Mail", "", "Default value").ToString();
      return key;
    }




    // Helper funkce pro bezpecne zobrazovani oken z vlakna

    protected DialogResult DisplayMessageBox(string aText, string aTitle, MessageBoxButtons aButtons, MessageBoxIcon anIcon)
    {
      // Starting at OK differs from ShowMessageBox, which starts at None, so the two helpers
      // answer differently when SilentMode is on.
      DialogResult resMsg = DialogResult.OK;
      // In silent mode no box is shown and OK is returned.
      if (!this._MainForm.SilentMode)
      {
        resMsg = _MainForm.DisplayMessageBox(aText, aTitle, aButtons, anIcon);
      }
      return resMsg;
    }

    /// <summary>
    /// Used for results, warnings and confirmation prompts in the export and sync paths. With an
    /// owner window set, the owner's own ShowMessageBoxEx decides how and on which thread the box
    /// appears.
    /// </summary>
    protected DialogResult ShowMessageBox(string aText, string aTitle, MessageBoxButtons aButtons, MessageBoxIcon anIcon)
    {
      DialogResult resMsg = DialogResult.None;

      // In silent mode this returns DialogResult.None, which differs from Yes, so confirmations
      // decline.
      if (!this._MainForm.SilentMode)
      {
        if (OwnerWindow != null)
        {
          // Type.ToString gives the namespace-qualified name that the comparison expects; a class
          // derived from FMultiAddressBook has its own name and therefore takes the FAddressBook
          // branch.
          string aName = OwnerWindow.GetType().ToString();

          // FMultiAddressBook is checked by full type name; any other owner is cast to
          // FAddressBook.
          if (aName == "CybeRa.UIBlocks.AddressBook.FMultiAddressBook")
          {
            resMsg = ((CybeRa.UIBlocks.AddressBook.FMultiAddressBook)OwnerWindow).ShowMessageBoxEx(aText, aTitle, aButtons, anIcon);
          }
          else
          {
            resMsg = ((CybeRa.UIBlocks.AddressBook.FAddressBook)OwnerWindow).ShowMessageBoxEx(aText, aTitle, aButtons, anIcon);
          }
          
        } // End of if (OwnerWindow != null)
        else
        {
          // Without an owner the DevExpress box opens with no parent, and its result is returned
          // directly instead of through resMsg.
          return DevExpress.XtraEditors.XtraMessageBox.Show(aText, aTitle, aButtons, anIcon);
        }
      } // End of if (!this._MainForm.SilentMode)
      return resMsg;
    }



    /// <summary>
    /// Signature matching ShowMessageBox and DisplayMessageBox, suitable for passing either to
    /// Control.Invoke.
    /// </summary>
    protected delegate DialogResult dMessageBoxDelegate(string text, string caption, MessageBoxButtons button, MessageBoxIcon icon);


    public iPhoneBookAdvanced DevAddressBook
    {
      set { _DevAddressBook = value; }
      get { return _DevAddressBook; }
    }

    public string DeviceID
    {
      set { _DeviceID = value; }
      get { return _DeviceID; }
    }

    /// <summary>
    /// Setting this to an empty string makes the next export or sync use the client's active
    /// folder.
    /// </summary>
    public String EMailClientFolderID
    {
      set { _eMailClientFolderID = value; }
      get { return _eMailClientFolderID; }
    }


    public bool CheckEmailFolder(iDevice Device, string FolderID)
    {
      bool res = false;
      string folderName;
      // Returns the result of looking up the text for the device with an empty key; FolderID is
      // only logged.
      res = cAddressBookSyncUIBlock.getTextForValue(Device, string.Empty, out folderName);
      folderName = CybeRa.UIBlocks.AddressBook.Support.AssertNull(folderName);
      _loger.Write_DeviceRelated(string.Format("CheckEmailFolder : folderName = {0}; folderID = {1}; ret = {2}", folderName, FolderID, res), Device, eLogLevel.debug);

      return res;
    }





    /// <summary>
    /// Raised by Synchronize before any configuration is read; does nothing when no handler is
    /// attached.
    /// </summary>
    public void OnSynchronizing(object sender, EventArgs ea)
    {
      if (Synchronizing != null)
      {
        Synchronizing(sender, ea);
      }
    }

    /// <summary>
    /// Raised only after SynchronizeOutlookInThread returns; a ComLibraryException rethrown from
    /// the sync leaves Synchronize before this point, so handlers do not see Synchronized for that
    /// run.
    /// </summary>
    public void OnSynchronized(object sender, EventArgs ea)
    {
      if (Synchronized != null)
      {
        Synchronized(sender, ea);
      }
    }



    /// <summary>
    /// Runs the whole two-way sync on the calling thread between the two events. The cast of
    /// FIRSTSYNC to bool throws when the value is missing or not a bool, before any sync work is
    /// done and before Synchronized.
    /// </summary>
    public void Synchronize(SQLiteConnection aConnection)
    {
      OnSynchronizing(this, new EventArgs());

      // Reads FIRSTSYNC per device on each run; the sync itself reads it again.
      firstSync = (bool)_configManager.GetParameter(_device, "ADDRESSBOOKSYNC", "FIRSTSYNC");
      _loger.Write_DeviceRelated(string.Format("this.firstSync : {0}", this.firstSync), _device, eLogLevel.info);

      Trace.WriteLine("Spusteni SynchronizeOutlookInThread");
      // Runs synchronously on the caller's thread; the dialogs it opens reach the UI thread
      // through OwnerWindow.Invoke where needed.
      SynchronizeOutlookInThread();
      Trace.WriteLine("Ukonceno SynchronizeOutlookInThread");
      Trace.WriteLine("Konec synchronizeWithOutlookToolStripMenuItem_Click");
      OnSynchronized(this, new EventArgs());
    }


    public event EventHandler Synchronized;

    public event EventHandler Synchronizing;

    private void StartSynchronizeInThread()
    {
      SynchronizeOutlookInThread();
    }

    /// <summary>
    /// Raised by RaiseProgressEvent with CurrentValue out of FazeTotal during
    /// SynchronizeEMailClientEx.
    /// </summary>
    public event ProgressEventHandler ProgressEvent;

    /// <summary>
    /// Asks for confirmation before the one-way import. In silent mode ShowMessageBox returns None,
    /// which is not Yes, so the import does not run at all.
    /// </summary>
    private void ExportPbFromOutlookToDeviceInThread()
    {
      DialogResult res = ShowMessageBox(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9014"), cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
      if (res == DialogResult.Yes)
      {
        ExportPbFromOutlookToDeviceWithResult();
      }
      
    }

    /// <summary>
    /// Runs the export with aShowResult set to true; the flag is only reassigned inside the error
    /// handlers of the export.
    /// </summary>
    protected void ExportPbFromOutlookToDeviceWithResult()
    {
      ExportPbFromOutlookToDevice(true);
    }

    /// <summary>
    /// One-way import: reads every item in the chosen client folder, converts each vCard into a
    /// ContactStructEx carrying its hash and the client's LUID, and hands the whole list to the
    /// database engine. Unlike the full sync, it compares nothing with existing contacts and does
    /// not check device capacity.
    /// </summary>
    protected void ExportPbFromOutlookToDevice(bool aShowResult)
    {
      bool initSucc = true;

      string resultDescription = string.Empty;
      string resultMeaning = cAddressBookSyncUIBlock.TextEng.GetText("JS9083");
      string resultTitle = string.Empty;
      MessageBoxIcon resultIcon = MessageBoxIcon.Information;

      Trace.WriteLine("PhoneBook initialized.");
      
      // A null interface, meaning the default client matched no known name, makes the method
      // return with no message and no further work.
      _PhoneBook_Outlook = GetPBInterface();
      if (_PhoneBook_Outlook != null)
      {
        Trace.WriteLine("PhoneBook_Outlook.Initialize() start");
        eInitializeResult initRes = _PhoneBook_Outlook.Initialize();
        Trace.WriteLine("PhoneBook_Outlook.Initialize() resulted in " + initRes.ToString());
        // Each failure code appends its own text to resultDescription and marks the init as
        // failed; codes not listed also fail, but with an empty description. On failure the method
        // returns before the try/finally, so Uninitialize is not called there.
        switch (initRes)
        {
          case eInitializeResult.Success:
            initSucc = true;
            break;
          case eInitializeResult.CO_CREATEINSTANCE_ERROR:
            resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9007");
            initSucc = false;
            break;
          case eInitializeResult.GET_PROFILE_MANAGER_ERROR:
            resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9008");
            initSucc = false;
            break;
          case eInitializeResult.GET_PROFILES_ERROR:
            resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9009");
            initSucc = false;
            break;
          case eInitializeResult.GET_ADDRESS_BOOK_ERROR:
            resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9011");
            initSucc = false;
            break;
          case eInitializeResult.GET_DEFAULT_FOLDER_ERROR:
            resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9010");
            initSucc = false;
            break;
          default:
            initSucc = false;
            break;
        }
        Trace.WriteLine("PhoneBook_Outlook.Initialize() done");

        if (!initSucc)
        {
          resultTitle = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000");
          resultIcon = MessageBoxIcon.Exclamation;
          ShowMessageBox(resultDescription, resultTitle, MessageBoxButtons.OK, resultIcon);
          return;
        }

        try
        {
          eFormatedNameOrder aNameOrder;

          try
          {
            // The as cast yields null for a non-string value; how a null string is handled is left
            // to GetNameOrderFromString, and any exception from either step takes the LNFN
            // fallback below.
            string aOrderString = _configManager.GetParameter(CONST_ADDRESBOOK_GROUP_NAME, CONST_ADDRESBOOK_PARAM_FULLNAMEORDER) as string;
            aNameOrder = Support.GetNameOrderFromString(aOrderString);
          }
          catch (Exception ex)
          {
            Trace.WriteLine(string.Format("SynchronizeOutlookFull - NameOrder exception : {0}", ex.Message));
            // An unreadable name order falls back to last name then first name.
            aNameOrder = eFormatedNameOrder.LNFN;
          }

          string folderID = _eMailClientFolderID;
          // An empty configured folder ID falls back to the client's active folder.
          if (folderID == string.Empty)
          {
            folderID = _PhoneBook_Outlook.GetActiveFolderId();
          }
          _PhoneBook_Outlook.SetActiveFolder(folderID);

          int phoneBook_OutlookItemsCount;
          // The count is only traced here; this path checks nothing against the device's
          // MaximumRecords.
          phoneBook_OutlookItemsCount = _PhoneBook_Outlook.GetPhoneBookItemCount();
          Trace.WriteLine("PhoneBook_Outlook.GetPhoneBookItemCount = " + phoneBook_OutlookItemsCount.ToString());

          cVCardArray phoneBook_Outlook;
          phoneBook_Outlook = _PhoneBook_Outlook.GetPhoneBook();

          // Priority Computer is passed, but on this path the engine instance is used only for
          // GetHash.
          SynchronizationEngineExt2SW S = new SynchronizationEngineExt2SW(aNameOrder, SyncPriority.Computer);

          // Capacity is preset to the number of client items; contacts are added in the order the
          // client returned them.
          List<ContactStructEx> contactslist = new List<ContactStructEx>(phoneBook_Outlook.Count);
          foreach (cVCard phoneBookItem in phoneBook_Outlook)
          {
            JTAddressBookItem item = new JTAddressBookItem(phoneBookItem);
            ContactStructEx contact = item.GetAsContactStructEx();
            // The hash and the client LUID are the same pair that the full sync stores through
            // UpdateExtLUIDHash after adding an item to the client, tying each imported contact to
            // its client item.
            contact.Hash = S.GetHash(phoneBookItem);
            contact.ExtLUID = phoneBookItem.LUID;

            contactslist.Add(contact);
          };

          try
          {

            Trace.WriteLine("ImportPBFromOutlook");
            ExportPBFromOutlook2Device(ref contactslist);
            Trace.WriteLine("Konec ImportPBFromOutlook");
            resultTitle = cAddressBookSyncUIBlock.TextEng.GetText("JS9071");
            resultIcon = MessageBoxIcon.Information;
            // FIRSTSYNC is cleared only after the import finished without throwing.
            _configManager.SetParameter(_device, "ADDRESSBOOKSYNC", "FIRSTSYNC", false);
          }
          catch (ComLibraryException cle)
          {
            // A ComLibraryException is rethrown after the result fields are set, so no message is
            // shown here and the caller receives the exception; the finally block still
            // uninitializes the client.
            resultDescription = cle.Message;
            resultTitle = cAddressBookSyncUIBlock.TextEng.GetText("JS9000");
            resultIcon = MessageBoxIcon.Exclamation;
            string debugData = cle.StackTrace;
            aShowResult = true;
            throw cle;
          }
          catch (Exception e)
          {
            // Any other exception is shown to the user and swallowed. FIRSTSYNC is left unchanged
            // because the SetParameter call above was skipped.
            resultDescription = e.Message;
            resultTitle = cAddressBookSyncUIBlock.TextEng.GetText("JS9000");
            resultIcon = MessageBoxIcon.Exclamation;
            string debugData = e.StackTrace;
            aShowResult = true;
            ShowMessageBox(resultDescription, resultTitle, MessageBoxButtons.OK, resultIcon);
          }
        } //try{}
        finally
        {
          // The e-mail client interface is released on every path after a successful Initialize.
          _PhoneBook_Outlook.Uninitialize();
        }
      }

      
    }

    /// <summary> Import PB from Outlook. Only Add, without conflicts.
    /// </summary>
    public void ExportPBFromOutlook2Device(ref List<ContactStructEx> anExternData)
    {
      // Passes the list straight to the database engine's ImportContactsList; this method itself
      // adds no conflict checks.
      _DBAddressBook.ImportContactsList(anExternData);
      
    }

    /// <summary> Spusti plnou synchronizaci s e-mailovym klientem.
    /// </summary>
    private void SynchronizeOutlookInThread()
    {
      bool synchronizeFullSync = true;
      bool showFullyStartInfo = false;

      if (synchronizeFullSync)
      {
        SynchronizeOutlookFull(true);
      }
    }

    /// <summary> Synchronize 4 2 ways!
    /// </summary>
    protected void SynchronizeOutlookFull(object FullSync)
    {
      // res first means the client initialized successfully; after the sync call it is reset, so
      // in the final handler it means an exception is still waiting to be reported.
      bool res = true;
      Trace.WriteLine("SynchronizeOutlookFull");
      _loger.Write_DeviceRelated("SynchronizeOutlookFull", _device, eLogLevel.debug);
      bool initSucc = true;

      string resultDescription = "";
      string resultTitle = "";
      string debugData = string.Empty;
      MessageBoxIcon resultIcon = MessageBoxIcon.Information;

      // Phone is only the starting value; it is replaced by the configured CONFLICTSYNCPRIORITY,
      // or by AskUser when reading that parameter fails.
      SyncPriority syncPriority = SyncPriority.Phone;

      eFormatedNameOrder aNameOrder;

      try
      {
        string aOrderString = _configManager.GetParameter(CONST_ADDRESBOOK_GROUP_NAME, CONST_ADDRESBOOK_PARAM_FULLNAMEORDER) as string;
        aNameOrder = Support.GetNameOrderFromString(aOrderString);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(string.Format("SynchronizeOutlookFull - NameOrder exception : {0}", ex.Message));
        _loger.Write_DeviceRelated(string.Format("SynchronizeOutlookFull - NameOrder exception : {0}", ex.Message), _device, eLogLevel.debug);
        aNameOrder = eFormatedNameOrder.LNFN;
      }

      try
      {
        // Conflict priority is read per device, while the name order above is read without a
        // device key.
        string aPString = _configManager.GetParameter(_device, "ADDRESSBOOKSYNC", "CONFLICTSYNCPRIORITY") as string;
        syncPriority = SupportSyncEx.GetSyncPriorityFromString(aPString);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(string.Format("SynchronizeOutlookFull - CONFLICTSYNCPRIORITY exception : {0}", ex.Message));
        _loger.Write_DeviceRelated(string.Format("SynchronizeOutlookFull - CONFLICTSYNCPRIORITY exception : {0}", ex.Message), _device, eLogLevel.debug);
        // An unreadable conflict priority falls back to asking the user.
        syncPriority = SyncPriority.AskUser;
      }

      if (res)
      {
        bool AlreadyCompleted = false;
        {
          AlreadyCompleted = true;
          if (AlreadyCompleted)
          {
            try
            {
              int phoneBook_OutlookItemsCount;

              bool initialized = true;

              Trace.WriteLine("PhoneBook initializing.");
              _loger.Write_DeviceRelated("PhoneBook initializing.", _device, eLogLevel.debug);
              // A null interface here skips all later work silently: no message is shown and there
              // is nothing to uninitialize.
              _PhoneBook_Outlook = GetPBInterface();
              if (_PhoneBook_Outlook == null)
              {
                initialized = false;
              }

              if (initialized)
              {
                Trace.WriteLine("PhoneBook initializing...");
                _loger.Write_DeviceRelated("PhoneBook initialized.", _device, eLogLevel.debug);
                eInitializeResult initRes = eInitializeResult.GET_DEFAULT_FOLDER_ERROR;
                Trace.WriteLine("PhoneBook_Outlook.Initialize() start");
                _loger.Write_DeviceRelated("PhoneBook_Outlook.Initialize() start", _device, eLogLevel.debug);
                initRes = _PhoneBook_Outlook.Initialize();
                Trace.WriteLine("PhoneBook_Outlook.Initialize() resulted in " + initRes.ToString());
                _loger.Write_DeviceRelated("PhoneBook_Outlook.Initialize() resulted in " + initRes.ToString(), _device, eLogLevel.debug);
                switch (initRes)
                {
                  case eInitializeResult.Success:
                    res = true;
                    break;
                  case eInitializeResult.CO_CREATEINSTANCE_ERROR:
                    resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9007");
                    res = false;
                    break;
                  case eInitializeResult.GET_PROFILE_MANAGER_ERROR:
                    resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9008");
                    res = false;
                    break;
                  case eInitializeResult.GET_PROFILES_ERROR:
                    resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9009");
                    res = false;
                    break;
                  case eInitializeResult.GET_ADDRESS_BOOK_ERROR:
                    resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9011");
                    res = false;
                    break;
                  case eInitializeResult.GET_DEFAULT_FOLDER_ERROR:
                    resultDescription += cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9010");
                    res = false;
                    break;
                  default:
                    res = false;
                    break;
                }
                Trace.WriteLine("PhoneBook_Outlook.Initialize() done");
                _loger.Write_DeviceRelated("PhoneBook_Outlook.Initialize() done", _device, eLogLevel.debug);

                // The folder ID is resolved only after a successful Initialize; on failure it
                // stays empty and the method returns before using it.
                string folderID = string.Empty;
                if (res)
                {
                  folderID = _eMailClientFolderID;
                  if (folderID == string.Empty)
                  {
                    folderID = _PhoneBook_Outlook.GetActiveFolderId();
                  }
                }
  
                if (!res)
                {
                  resultTitle = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000");
                  resultIcon = MessageBoxIcon.Exclamation;
                  ShowMessageBox(resultDescription, resultTitle, MessageBoxButtons.OK, resultIcon);
                  // Initialize failed, so the interface is released and cleared before returning.
                  _PhoneBook_Outlook.Uninitialize();
                  _PhoneBook_Outlook = null;
                  return;
                }

                try
                {
                  // The folder is selected before the item count and GetPhoneBook are read, so
                  // both of those are taken from the folder chosen above.
                  _PhoneBook_Outlook.SetActiveFolder(folderID);

                  phoneBook_OutlookItemsCount = _PhoneBook_Outlook.GetPhoneBookItemCount();
                  Trace.WriteLine("PhoneBook_Outlook.GetPhoneBookItemCount = " + phoneBook_OutlookItemsCount.ToString());
                  _loger.Write_DeviceRelated("PhoneBook_Outlook.GetPhoneBookItemCount = " + phoneBook_OutlookItemsCount.ToString(), _device, eLogLevel.debug);

                  cVCardArray phoneBook_Outlook;
                  phoneBook_Outlook = _PhoneBook_Outlook.GetPhoneBook();

                  // Example: with 120 client items of which 5 have all phone fields void, the
                  // count becomes 115. That passes the check below against a device with
                  // MaximumRecords 115 and fails against one with 114.
                  int phoneBook_OutlookItemsCountValid = 0;
                  // Items whose phone fields are all void are left out of the count checked
                  // against device capacity.
                  foreach (cVCard phoneOLBookItem in phoneBook_Outlook)
                  {
                    if ( !SynchronizationEngineExt2SW.IsPhonesVoid(phoneOLBookItem))
                    {
                      phoneBook_OutlookItemsCountValid++;
                    }
                  }
                  phoneBook_OutlookItemsCount = phoneBook_OutlookItemsCountValid;

                  Trace.WriteLine("PhoneBook_Outlook.GetPhoneBookItemCount = " + phoneBook_OutlookItemsCount.ToString());
                  _loger.Write_DeviceRelated("PhoneBook_Outlook rwal PhoneBookItemCount = " + phoneBook_OutlookItemsCount.ToString(), _device, eLogLevel.debug);
                  int maxRecords = 0;
                  try
                  {
                    maxRecords = 0;
                    _loger.Write_DeviceRelated("Nacteni PhoneBookInfo.", _device, eLogLevel.debug);

                    if (this._DevAddressBook != null)
                    {
                      cPhoneBookInfo pInfo = this._DevAddressBook.GetPhoneBookInfo();
                      maxRecords = pInfo.MaximumRecords;
                      _loger.Write_DeviceRelated("maxRecords = " + maxRecords.ToString(), _device, eLogLevel.debug);
                    }
                    else
                    {
                      _loger.Write_DeviceRelated("this._DevAddressBook je null.", _device, eLogLevel.debug);
                    }
                  }
                  catch (ComLibraryException ex)
                  {
                    // A ComLibraryException from the device releases the client interface before
                    // it is rethrown, so the finally block below finds the field null and does not
                    // uninitialize it a second time.
                    _loger.Write_DeviceRelated("Vyjimka ComLibraryException v this._DevAddressBook.GetPhoneBookInfo() : " + ex.Message, _device, eLogLevel.error);
                    _PhoneBook_Outlook.Uninitialize();
                    _PhoneBook_Outlook = null;
                    throw ex;
                  }
                  catch (Exception ex)
                  {
                    // Any other device error is only logged; maxRecords stays 0 and the capacity
                    // check below decides what happens next.
                    _loger.Write_DeviceRelated("Vyjimka v this._DevAddressBook.GetPhoneBookInfo() : " + ex.Message, _device, eLogLevel.error);
                  }

                  // Sync runs only if the e-mail client's count of items with at least one phone
                  // fits the device capacity. If GetPhoneBookInfo failed or the device address
                  // book is null, maxRecords stays 0 and only an empty client list passes.
                  if (phoneBook_OutlookItemsCount <= maxRecords)
                  {
                    // Synchronize to Device + synchronize to PC
                    _loger.Write_DeviceRelated("Read DB Start:", _device, eLogLevel.debug);

                    try
                    {
                      Trace.WriteLine("Read DB Start:" + System.DateTime.Now.ToLongTimeString());
                      // Read and passed as aPhoneData; SynchronizeEMailClientEx builds its own
                      // device list with GetAllContacts for the comparison.
                      cVCardArray existingContacts = this.GetAllContacts(aNameOrder);
                      Trace.WriteLine("Read DB Stop:" + System.DateTime.Now.ToLongTimeString());

                      Trace.WriteLine("*** Vypis seznamu v Outlooku");
                      _loger.Write_DeviceRelated("*** Vypis seznamu v Outlooku", _device, eLogLevel.debug);
                      // Debug listing of each client item's LUID, formatted name and note; no data
                      // is changed here.
                      foreach (cVCard pOut in phoneBook_Outlook)
                      {
                        Trace.WriteLine(pOut.LUID.ToString() + " " + pOut.FormattedName + " " + pOut.Note);
                        _loger.Write_DeviceRelated(pOut.LUID.ToString() + " " + pOut.FormattedName + " " + pOut.Note, _device, eLogLevel.debug);
                      }
                      Trace.WriteLine(DateTime.Now.ToLongTimeString() + "*** Konec vypisu seznamu");

                      Trace.WriteLine("Start SynchronizeEMailClientEx");
                      _loger.Write_DeviceRelated("Start SynchronizeEMailClientEx", _device, eLogLevel.debug);
                      // _PhoneBook_Outlook is passed by ref, so it is the same field that the
                      // finally block below uninitializes once this call returns or throws.
                      this.SynchronizeEMailClientEx(ref existingContacts, ref phoneBook_Outlook, ref _PhoneBook_Outlook, aNameOrder, syncPriority);
                      Trace.WriteLine("Konec SynchronizeEMailClientEx");
                      _loger.Write_DeviceRelated("Konec SynchronizeEMailClientEx", _device, eLogLevel.debug);

                      // Cleared after a normal run so the finally block shows a message only when
                      // an exception left res true.
                      res = false;
                    }
                    catch (ComLibraryException cle)
                    {
                      // The client is released and the exception rethrown with res still true, so
                      // the finally block below logs and shows the message (when not silent)
                      // before the exception leaves this method.
                      resultDescription = string.Format("{0}: {1}", cle.Source, cle.Message);
                      resultTitle = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000");
                      resultIcon = MessageBoxIcon.Exclamation;
                      debugData = cle.StackTrace;

                      _PhoneBook_Outlook.Uninitialize();
                      _PhoneBook_Outlook = null;

                      throw cle;
                    }
                    catch (System.OperationCanceledException oce)
                    {
                      // Cancellation, monitor errors and other exceptions are only recorded in the
                      // result fields and reported by the finally block below; they are not
                      // rethrown.
                      resultDescription = oce.Message;
                      resultTitle = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000");
                      resultIcon = MessageBoxIcon.Exclamation;
                      debugData = oce.StackTrace;
                    }
                    catch (cSyviRexMonitorException jsmError)
                    {
                      resultDescription = string.Format("{0}: {1}", jsmError.Source, jsmError.Message);
                      resultTitle = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000");
                      resultIcon = MessageBoxIcon.Exclamation;
                      debugData = jsmError.StackTrace;
                    }
                    catch (Exception e)
                    {
                      resultDescription = e.Message;
                      resultTitle = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000");
                      resultIcon = MessageBoxIcon.Exclamation;
                      debugData = e.StackTrace;
                    }
                    finally
                    {
                      // In silent mode a pending error is neither logged nor shown on this path.
                      if (res && !_MainForm.SilentMode)
                      {
                        _loger.Write(resultDescription, eLogLevel.error);
                        ShowMessageBox(resultDescription, resultTitle, MessageBoxButtons.OK, resultIcon);
                      }
                    }
                  }
                  else
                  {
                    _loger.Write("pbSize <= maxRecords - neplati.", eLogLevel.error);
                    bool tSilentMode = _MainForm.SilentMode;
                    // The capacity warning is shown even in silent mode; the previous mode is
                    // restored afterwards.
                    _MainForm.SilentMode = false;
                    string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9006"), maxRecords.ToString());
                    // JT_ABS9006 is used as a format text that receives the device maximum as its
                    // first argument.
                    ShowMessageBox(string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9006"), maxRecords.ToString()),
                                   cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    _MainForm.SilentMode = tSilentMode;
                    _loger.Write("pbSize <= maxRecords - neplati Msg.", eLogLevel.error);
                  }
                }
                finally
                {
                  // Runs after both the sync and the capacity warning, so the client is released
                  // whether or not any data was exchanged; the null check skips paths that already
                  // released it.
                  if (_PhoneBook_Outlook != null)
                  {
                    _PhoneBook_Outlook.Uninitialize();
                    _PhoneBook_Outlook = null;
                  }
                }
              }
            }
            catch (ComLibraryException cle)
            {
              // Covers a ComLibraryException raised before the inner finally takes over, for
              // example from Initialize or GetActiveFolderId, where the interface is still set.
              if (_PhoneBook_Outlook != null)
              {
                _PhoneBook_Outlook.Uninitialize();
                _PhoneBook_Outlook = null;
              }
              throw cle;
            }
            catch (Exception e)
            {
              // Other exceptions end the sync with one message built from two texts plus the
              // exception text; the check skips the message when no text engine is available.
              if (cAddressBookSyncUIBlock.TextEng != null)
              {
                ShowMessageBox(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9012") + cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9005") + e.Message, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
            }
          }
          else
          {
            Trace.WriteLine("SynchronizeFull - Exit with false");
          }
        }
      }
    }

    protected bool IsDeleteLogFull()
    {
      bool ret;

      ret = false;
      // The delete log is fetched from the device on every call; nothing is cached here.
      ArrayList deleteLog = _DevAddressBook.GetPhoneBookDeleteLog();
      if (deleteLog != null)
      {
        // Example: a log of "3","0" ends in "0" and is not full; a log of "0","2" ends in "2" and
        // counts as full.
        int ind = deleteLog.Count - 1;
        // The log counts as full only when its last entry is not "0"; a null or empty log is not
        // full.
        if ((ind > -1) && (deleteLog[ind].ToString() != "0"))
        {
          ret = true;
        }
      }
      return ret;
    }

    /// <summary>
    /// The default client is read again on every call, so a change of the default client between
    /// runs selects a different wrapper.
    /// </summary>
    private iPhoneBookInterface GetPBInterface()
    {
      EMailClient = AddressBookSyncEng.GetDefaultEMailClient();
      return GetPBInterface(EMailClient);
    }

    /// <summary>
    /// Builds a new wrapper instance on each call; callers in this class Initialize it before use
    /// and Uninitialize it when done.
    /// </summary>
    public iPhoneBookInterface GetPBInterface(string anEMailClient)
    {
      iPhoneBookInterface PhoneBook = null;

      Trace.WriteLine("anEMailClient is " + anEMailClient);
      // Unknown client names return null, which callers treat as unable to initialize.
      switch (anEMailClient)
      {
        case EMAILCLIENT_MICROSOFT_OUTLOOK:
          PhoneBook = new SOLRITOR.AddressBooks.MSOutlook.cRedemptionWrapper();
          break;
        case EMAILCLIENT_OUTLOOK_EXPRESS:
        // Outlook Express and Windows Mail share cNKTWABWrapper.
        case EMAILCLIENT_WINDOWS_MAIL:
          PhoneBook = new SOLRITOR.AddressBooks.OutlookExpress.cNKTWABWrapper();
          break;
        case EMAILCLIENT_WINDOWS_LIVE_MAIL:
          PhoneBook = new SOLRITOR.AddressBooks.VistaContacts.cVistaContactsWrapper();
          break;
      }

      return PhoneBook;
    }

    /// <summary> Vypis seznamu v obou podkladech a porovnani.
    /// </summary>
    /// <param name="aPhoneData">Data v telefonu</param>
    /// <param name="ExternData">Data ve formatu DataInterface</param>
    /// <param name="ExternalPhoneBook">Interface externiho podkladu</param>
    public void SynchronizeEMailClientEx(ref cVCardArray aPhoneData, // Podklady v telefonu
                                       ref cVCardArray ExternData,   // Podklady v eMailovem kleintovi
                                       ref iPhoneBookInterface ExternalPhoneBook, // Interface na eMail klienta
                                       eFormatedNameOrder aNameOrder, // Zpusob sestaveni jmena polozky
                                       SyncPriority aPriority) // priorita
    {
      // Progress starts at phase 3 of FazeTotal and steps by one per stage.
      int progrVal = 2;
      // One ProgressEventArgs instance is reused for the first three reports; a new one is created
      // only before the apply phase.
      ProgressEventArgs progrEvent = new ProgressEventArgs();
      progrEvent.CurrentValue = ++progrVal;
      progrEvent.TotalValue = FazeTotal;
      RaiseProgressEvent(progrEvent);

      // AutoFlush flushes each Trace write immediately; the Trace.Close at the end of this method
      // closes the shared Trace listeners for all code using Trace.
      Trace.AutoFlush = true;
      Trace.Write("Start");
      Trace.WriteLine(DateTime.Now.ToLongTimeString() + "***Vstup do funkce");

      eFormatedNameOrder nOrder = aNameOrder;
      SyncPriority sPriority = aPriority;

      
      
      string origSyncMailClient = string.Empty;
      // Taken from the live interface that SynchronizeOutlookFull pointed at the chosen folder;
      // this is the value saved as EMAILCLIENTLASTFOLDERID after a successful apply.
      string eMailClientFolderID = ExternalPhoneBook.GetActiveFolderId();

      try
      {
        // If the parameter cannot be read, origSyncMailClient stays empty; it then differs from
        // any non-empty folder ID, so the external data is wiped below.
        origSyncMailClient = _configManager.GetParameter(_device, "ADDRESSBOOKSYNC", "EMAILCLIENTLASTFOLDERID") as string;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(string.Format("SynchronizeOutlookFull - OrigSyncMailClient exception : {0}", ex.Message));
        _loger.Write_DeviceRelated(string.Format("SynchronizeOutlookFull - OrigSyncMailClient exception : {0}", ex.Message), _device, eLogLevel.debug);
      }

      _loger.Write_DeviceRelated(string.Format("Synchronizovane slozky:  OrigSyncMailClient={0}, SyncMailClient={1}, DeviceID={2}",
        Support.AssertNull(origSyncMailClient),
        Support.AssertNull(eMailClientFolderID),
        Support.AssertNull(DeviceID)),
        _device, eLogLevel.debug);
      // When the last synced e-mail folder differs from the active one, the external LUID/hash
      // part of every stored contact and this device's deleted list are wiped, so the next
      // comparison treats all e-mail client items as new to this device.
      if (origSyncMailClient != eMailClientFolderID)
      {
        _loger.Write_DeviceRelated("Pred tim bylo synchronizovano s jinym klientem -slozkou. Mazani externi casti kontaktu.", _device, eLogLevel.debug);
        this.ab_ContactsTableAdapter.ClearEXTPart(this.DeviceID);
        this.ab_DeletedListTableAdapter.ClearTable(this.DeviceID);
      }

      // Device contacts are read again here after the possible wipe above; this list, not
      // aPhoneData, is what the engine compares.
      cVCardArray pbookPC = GetAllContacts(nOrder);

      Trace.WriteLine("Vypisy telefonnich seznamu");
      _loger.Write_DeviceRelated("Vypisy telefonnich seznamu", _device, eLogLevel.debug);

      Trace.WriteLine("*** Seznam v PC");
      _loger.Write_DeviceRelated("*** Seznam v PC", _device, eLogLevel.debug);
      foreach (cVCard pPC in pbookPC)
      {
        Trace.WriteLine(pPC.LUID.ToString() + " " + pPC.FormattedName + " " + pPC.FirstName + " " + pPC.LastName);
        _loger.Write_DeviceRelated(pPC.LUID.ToString() + " " + pPC.FormattedName + " " + pPC.FirstName + " " + pPC.LastName, _device, eLogLevel.debug);
      }
      #region Vypis
      Trace.WriteLine("*** Vypis seznamu v Outlooku");
      _loger.Write_DeviceRelated("*** Vypis seznamu v Outlooku", _device, eLogLevel.debug);
      foreach (cVCard pOut in ExternData)
      {
        Trace.WriteLine(pOut.LUID.ToString() + " " + pOut.FormattedName + " " + pOut.FirstName + " " + pOut.LastName + " " + pOut.Note);
        _loger.Write_DeviceRelated(pOut.LUID.ToString() + " " + pOut.FormattedName + " " + pOut.FirstName + " " + pOut.LastName + " " + pOut.Note, _device, eLogLevel.debug);
      }
      Trace.WriteLine(DateTime.Now.ToLongTimeString() + "*** Konec vypisu seznamu");
      _loger.Write_DeviceRelated("*** Konec vypisu seznamu", _device, eLogLevel.debug);
      #endregion

      SyncAction sAction;
        // LUIDs from this device's deleted list as stored before the engine runs; the engine
        // receives them as PhoneDelPB.
        List<string> PhoneDelPB = new List<string>();
        dsDeletedList.AB_DeletedListDataTable existingDeleteList = new dsDeletedList.AB_DeletedListDataTable();
        existingDeleteList = ab_DeletedListTableAdapter.GetDataByDeviceID(this._DeviceID);
        _loger.Write_DeviceRelated("Vypis PhoneDelPB", _device, eLogLevel.debug);
        foreach (dsDeletedList.AB_DeletedListRow r in existingDeleteList)
        {
          string lui = r["LUID"].ToString();
          PhoneDelPB.Add(lui);
          Trace.WriteLine(string.Format("PhoneDelPB.Add {0}", lui));
          _loger.Write_DeviceRelated(string.Format("{0}", lui), _device, eLogLevel.debug);
        }
        _loger.Write_DeviceRelated("Konec vypis PhoneDelPB", _device, eLogLevel.debug);
        // The engine gets the device contacts as vCards, the client items, the same contacts as
        // JTAddressBookItem objects, the contacts table adapter and the deleted LUIDs, all
        // assigned before the passes below.
        SynchronizationEngineExt2SW S = new SynchronizationEngineExt2SW(nOrder,
                                                                        sPriority
                                                                        );
        S.Loger = _loger;
        S.PBookPC = pbookPC;
        S.PBookExtern = ExternData;
        S.PCPBList = GetAllContactsAsJSList();
        S.PhoneBookTableAdapter = ab_ContactsTableAdapter;
        S.PhoneDelPB = PhoneDelPB;

        progrEvent.CurrentValue = ++progrVal;
        progrEvent.TotalValue = FazeTotal;
        RaiseProgressEvent(progrEvent);

        Trace.WriteLine("Prochazeni seznamu v EMailovem klientu");
        _loger.Write_DeviceRelated("Prochazeni seznamu v EMailovem klientu", _device, eLogLevel.debug);
        // The passes run in this order: client items, client deletions, device items; device
        // deletions follow once the deleted list has been reread.
        S.LoopOverExtPhoneBook();
        S.LoopOverDelExtPhoneBook();
        S.LoopOverJSPhoneBook();

        List<string> EmailClientDellPB = new List<string>();
        // The deleted list is reread after the first three passes, so LoopOverDelJSPhoneBook
        // receives the table as it stands after them rather than the earlier PhoneDelPB copy.
        dsDeletedList.AB_DeletedListDataTable edl = ab_DeletedListTableAdapter.GetDataByDeviceID(this._DeviceID);
        foreach (dsDeletedList.AB_DeletedListRow edlr in edl)
        {
          var aPBitemLUID = edlr.LUID;
          EmailClientDellPB.Add(aPBitemLUID);
        }
        S.LoopOverDelJSPhoneBook(ref EmailClientDellPB);

        progrEvent.CurrentValue = ++progrVal;
        progrEvent.TotalValue = FazeTotal;
        RaiseProgressEvent(progrEvent);

      decimal changesLimit;
      try
      {
        // The value is unboxed as int and widened to decimal; a missing or non-int value lands in
        // the catch and sets the limit to 0.
        changesLimit = (int)this._configManager.GetParameter(_device, "ADDRESSBOOKSYNC", "CHANGESLIMITCOUNT");
      }
      catch (Exception ex)
      {
        Trace.WriteLine(string.Format("SynchronizeOutlookFull - LimitChanges exception : {0}", ex.Message));
        _loger.Write_DeviceRelated(string.Format("SynchronizeOutlookFull - LimitChanges exception : {0}", ex.Message), _device, eLogLevel.debug);
        changesLimit = 0;
      }

      // cc counts items whose engine action is anything but NoChange.
      int cc = 0;
      // syncOK starts true and is set false only when the user declines the confirmation form.
      bool syncOK = true;

      // The engine's per-item action list; the code below pairs it by index with GPBList and then
      // applies it.
      List<JTAddressBookItem> jsTable = S.GetJSTable();
      // Example: 10 items of which 3 are NoChange give cc 7; with CHANGESLIMITCOUNT 5 the
      // confirmation branch runs, and with 7 or more it does not.
      foreach (JTAddressBookItem i in jsTable )
      {
        if (i.Action != SyncAction.NoChange)
        {
          cc++;
        }
      }

      // FIRSTSYNC is read again here, independent of the value Synchronize read earlier.
      bool FirstSync;
      try
      {
        object aOrderObj = this._configManager.GetParameter(this._device, "ADDRESSBOOKSYNC", "FIRSTSYNC");
        FirstSync = (bool)aOrderObj;
      }
      catch (Exception ex)
      {
        Trace.WriteLine(string.Format("SynchronizeOutlookFull - FirstSync exception : {0}", ex.Message));
        _loger.Write_DeviceRelated(string.Format("SynchronizeOutlookFull - FirstSync exception : {0}", ex.Message), _device, eLogLevel.debug);
        // An unreadable FIRSTSYNC value is treated as not the first sync, which turns on conflict
        // handling.
        FirstSync = false;
      }

      {
        // More changed items than the configured limit needs confirmation; the limit defaults to 0
        // when unreadable, so then any single change asks.
        if (cc > changesLimit)
        {
          // Fills the list shown in the confirmation form; each row carries the proposed action
          // and the EXT, JS and PH name fields logged below.
          BindingList<GeneralPhoneBookItem> GPBList = new BindingList<GeneralPhoneBookItem>();
          S.GetGeneralPBList(ref GPBList);
          if (cc > changesLimit)
          {
            _loger.Write_DeviceRelated("GPBList start", _device, eLogLevel.debug);
            foreach (GeneralPhoneBookItem pos in GPBList)
            {
              _loger.Write_DeviceRelated(string.Format("{0} - [{1}] [{2}] [{3}]", 
                pos.Action.ToString(), 
                pos.EXTFullName, 
                pos.JSFullName, 
                pos.PHFullName), 
                _device, 
                eLogLevel.debug);
            }
            _loger.Write_DeviceRelated("GPBList end", _device, eLogLevel.debug);
            _loger.Write_DeviceRelated("ShowSyncConfirm", _device, eLogLevel.debug);
            DialogResult res = DialogResult.OK;
            // Without an owner window the confirmation is skipped and treated as OK.
            if (this.OwnerWindow != null)
            {
              res = ShowSyncConfirm(nOrder, S, GPBList);
            }
            _loger.Write_DeviceRelated(string.Format("ShowSyncConfirm results in : {0}", res.ToString()), _device, eLogLevel.debug);
            // Actions are read back from GPBList after the dialog, so any change the form made to
            // its rows is what gets applied.
            if (res == DialogResult.OK)
            {
              syncOK = true;
              try
              {
                int cnt = GPBList.Count;
                for (int i = 0; i < cnt; i++)
                {
                  sAction = GPBList[i].Action;
                  switch (sAction)
                  {
                    // Insert2Phone and UpdateFromOutlook copy the EXT values into the jsTable row;
                    // every other action copies the action alone.
                    case SyncAction.Insert2Phone:
                    case SyncAction.UpdateFromOutlook:
                      // jsTable and GPBList are matched by index only: row i of GPBList is assumed
                      // to describe row i of jsTable. An index past the end of jsTable throws and
                      // lands in the catch below.
                      jsTable[i].Action = GPBList[i].Action;
                      jsTable[i].Company = Support.AssertNull(GPBList[i].EXTCompany);
                      jsTable[i].FirstName = Support.AssertNull(GPBList[i].EXTFirstName);
                      jsTable[i].LastName = Support.AssertNull(GPBList[i].EXTLastName);
                      jsTable[i].Note = Support.AssertNull(GPBList[i].EXTNote);
                      jsTable[i].PhoneBusiness = Support.AssertNull(GPBList[i].EXTPhoneBusiness);
                      jsTable[i].PhoneHome = Support.AssertNull(GPBList[i].EXTPhoneHome);
                      jsTable[i].PhoneMobile = Support.AssertNull(GPBList[i].EXTPhoneMobile);
                      jsTable[i].RingTone = GPBList[i].EXTRingTone;
                      break;
                    default:
                      jsTable[i].Action = GPBList[i].Action;
                      break;
                  }
                }
              }
              catch (Exception)
              {
                // JT_ABS9013 is formatted with this fixed code. Rows copied before the failure
                // keep their new values and syncOK stays true, so the apply still runs.
                int wNum = 2502;
                ShowMessageBox(string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9013"), wNum.ToString()),
                               cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9001"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
            }
            else
            {
              // Declining skips the whole apply block: nothing is written to either side, and the
              // deleted list and delete log are kept.
              syncOK = false;
            }
          }
          else
          {
            syncOK = true;
          }
        }
        else
        {
          // Within the limit, conflicts are resolved only after the first sync; on the first sync
          // the actions from the engine are applied unchanged.
          if (!FirstSync)
          {
            BindingList<GeneralPhoneBookItem> GPBList = new BindingList<GeneralPhoneBookItem>();
            S.GetGeneralPBList(ref GPBList);

            // Counts rows in UpdateConflict or CommonConflict; the count decides whether priority
            // or dialogs are consulted and is shown in the resolver form.
            int conflicCount = 0;
            foreach (GeneralPhoneBookItem p in GPBList)
            {
              if ((p.Action == SyncAction.UpdateConflict) || (p.Action == SyncAction.CommonConflict))
              {
                conflicCount = conflicCount + 1;
              }
            }

            if (conflicCount > 0)
            {
              // Any other priority, AskUser included, opens the resolver dialog instead.
              if ((sPriority == SyncPriority.Phone)
                || (sPriority == SyncPriority.Computer))
              {
                foreach (GeneralPhoneBookItem p in GPBList)
                {
                  if ((p.Action == SyncAction.UpdateConflict) || (p.Action == SyncAction.CommonConflict))
                  {
                    // Phone priority keeps the device data and writes it to the e-mail client;
                    // Computer priority writes the e-mail client data back into the device
                    // database.
                    p.Action = (sPriority == SyncPriority.Phone) ? SyncAction.UpdateFromPhone : SyncAction.UpdateFromOutlook;
                  }
                }
              }
              else
              {
                DialogResult res = ShowConflictResolver(conflicCount);
                // If the user cancels the resolver, conflicts keep their UpdateConflict/CommonConflict
                // action and are only flagged as edited during the apply pass.
                if (res == DialogResult.OK)
                {
                  for (int i = 0; i < GPBList.Count; i++)
                  {
                    if ((GPBList[i].Action == SyncAction.UpdateConflict) || (GPBList[i].Action == SyncAction.CommonConflict))
                    {
                      // One dialog opens per conflicting row, in list order.
                      DialogResult resNPresent = ShowConflictData(GPBList[i]);
                      // Yes in the conflict dialog keeps the device version; any other answer,
                      // including Cancel, takes the e-mail client version.
                      if (resNPresent == DialogResult.Yes)
                      {
                        GPBList[i].Action = SyncAction.UpdateFromPhone;
                      }
                      else
                      {
                        GPBList[i].Action = SyncAction.UpdateFromOutlook;
                      }
                    }
                  }
                }
              }
            }

            try
            {
              for (int i = 0; i < GPBList.Count; i++)
              {
                sAction = GPBList[i].Action;
                switch (sAction)
                {
                  case SyncAction.Insert2Phone:
                  case SyncAction.UpdateFromOutlook:
                    // Same index pairing as in the confirmed path; Insert2Phone and UpdateFromOutlook
                    // take the e-mail client's values, UpdateFromPhone takes the stored device
                    // values.
                    jsTable[i].Action = GPBList[i].Action;
                    jsTable[i].Company = Support.AssertNull(GPBList[i].EXTCompany);
                    jsTable[i].FirstName = Support.AssertNull(GPBList[i].EXTFirstName);
                    jsTable[i].LastName = Support.AssertNull(GPBList[i].EXTLastName);
                    jsTable[i].Note = Support.AssertNull(GPBList[i].EXTNote);
                    jsTable[i].PhoneBusiness = Support.AssertNull(GPBList[i].EXTPhoneBusiness);
                    jsTable[i].PhoneHome = Support.AssertNull(GPBList[i].EXTPhoneHome);
                    jsTable[i].PhoneMobile = Support.AssertNull(GPBList[i].EXTPhoneMobile);
                    jsTable[i].RingTone = GPBList[i].EXTRingTone;
                    break;
                  case SyncAction.UpdateFromPhone:
                    jsTable[i].Action = GPBList[i].Action;
                    jsTable[i].Company = Support.AssertNull(GPBList[i].JSCompany);
                    jsTable[i].FirstName = Support.AssertNull(GPBList[i].JSFirstName);
                    jsTable[i].LastName = Support.AssertNull(GPBList[i].JSLastName);
                    jsTable[i].Note = Support.AssertNull(GPBList[i].JSNote);
                    jsTable[i].PhoneBusiness = Support.AssertNull(GPBList[i].JSPhoneBusiness);
                    jsTable[i].PhoneHome = Support.AssertNull(GPBList[i].JSPhoneHome);
                    jsTable[i].PhoneMobile = Support.AssertNull(GPBList[i].JSPhoneMobile);
                    jsTable[i].RingTone = GPBList[i].JSRingTone;
                    break;
                  default:
                    jsTable[i].Action = GPBList[i].Action;
                    break;
                }
              }
            }
            catch (Exception)
            {
              int wNum = 2502;
              ShowMessageBox(string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9013"), wNum.ToString()),
                             cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9001"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

          } //if (!FirstSync) 
        }
      }


      if (syncOK)
      {
        // The deleted list is cleared before the changes are applied, so a failure during apply
        // loses the recorded deletions for this device.
        ab_DeletedListTableAdapter.ClearTable(this.DeviceID);
        // Fourth and last progress report of this method; it is reached only when the changes are
        // applied.
        progrEvent = new ProgressEventArgs();
        progrEvent.CurrentValue = ++progrVal;
        progrEvent.TotalValue = FazeTotal;
        RaiseProgressEvent(progrEvent);

        int addCount = 0;

        // Sorts by descending SyncAction value, so items are applied grouped by action in reverse
        // enum order; the compare subtracts the two enum values cast to int.
        jsTable.Sort(delegate(JTAddressBookItem item1, JTAddressBookItem item2) { return ((int)item2.Action - (int)item1.Action); });
        // This pass only traces each item and adjusts addCount; no data changes until the next
        // loop.
        foreach (JTAddressBookItem item in jsTable)
        {
          string action = item.Action.ToString();
          string FirstName = item.FirstName;
          string LastName = item.LastName;
          string PhoneLUID = item.Phone_LUID;
          Trace.WriteLine(PhoneLUID + " " + action.ToString() + " " + FirstName + " " + LastName);

          switch (item.Action)
          {
            case SyncAction.Insert2Phone:
              addCount++;
              break;
            case SyncAction.DeleteFromPhone:
              addCount--;
              break;
            case SyncAction.NoChange:
              break;
            case SyncAction.UpdateConflict:
              break;
            case SyncAction.Insert2Outlook:
              break;
            case SyncAction.UpdateFromOutlook:
              break;
            case SyncAction.UpdateFromPhone:
              break;
            case SyncAction.CommonConflict:
              break;
          }

        } // foreach(JTAddressbookItem item in jsTable)


        string errMessage = string.Empty;
        _loger.Write_DeviceRelated("Provedeni zmeny v datech", _device, eLogLevel.debug);

        // Collects device LUIDs of unresolved items so they can be flagged after the loop.
        StringCollection NotePBIDs = new StringCollection();
        foreach (JTAddressBookItem item in jsTable)
        {
          switch (item.Action)
          {
            case SyncAction.Insert2Outlook:
              // Add to PhoneBook
              cVCard nPBItem = item.GetvCard(nOrder);
              string LUID = string.Empty;
              // The e-mail client fills LUID on success; it is stored with the item's hash so the
              // next sync can spot later changes.
              if (ExternalPhoneBook.AddPhoneBookItem(nPBItem, out LUID))
              {
                string hash = S.GetHash(nPBItem);
                ab_ContactsTableAdapter.UpdateExtLUIDHash(LUID, hash, this.DeviceID, item.Phone_LUID);
              }
              else
              {
                // A failed add is listed by name in the collected error text, and no external LUID
                // or hash is stored for the item.
                errMessage = errMessage + string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9004"), nPBItem.FirstName, nPBItem.LastName);
              }

              break;
            case SyncAction.Insert2Phone:
              // Add New PB Item
              item.ComposeFullName(nOrder);
              cVCard jsnPBItem = item.GetvCard(nOrder);
              string HASH = S.GetHash(jsnPBItem);
              item.HASH = HASH;
              if (!this._DBAddressBook.AddNewContact(item.GetAsContactStructEx()))
              {
                errMessage = errMessage + string.Format(string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9004"), item.FirstName, item.LastName));
                _loger.Write_DeviceRelated(string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9004"), item.FirstName, item.LastName), _device, eLogLevel.error);
              }
              else
              {
                _loger.Write_DeviceRelated(string.Format("Polozka {0} {1} vlozena do telefonu.", item.FirstName, item.LastName), _device, eLogLevel.debug);
              }
              break;
            case SyncAction.DeleteFromOutlook:
              // Delete PB Item
              ExternalPhoneBook.DeletePhoneBookItem(item.EXT_LUID);
              break;
            case SyncAction.DeleteFromPhone:
              string dPBItemLUID = item.Phone_LUID;
              // The database row is removed only when the contact delete succeeded.
              if (this._DBAddressBook.DeleteContact(dPBItemLUID))
              {
                ab_ContactsTableAdapter.DeleteByLUID(dPBItemLUID, this._DeviceID);
              }
              break;
            case SyncAction.UpdateFromOutlook:
              // Both the database engine and the contacts row are updated; the row is found by
              // device ID and Phone_LUID and keeps the current EXT_LUID alongside the new hash.
              item.ComposeFullName(nOrder);
              cVCard podkladPC = item.GetvCard(nOrder);
              string HASH1 = S.GetHash(podkladPC);
              item.HASH = HASH1;
              _DBAddressBook.UpdateContact(item.GetAsContactStructEx());
              ab_ContactsTableAdapter.UpdateByLUID(item.FirstName, item.LastName, item.Company,
                                                                         item.PhoneHome, item.PhoneBusiness, item.PhoneMobile,
                                                                         item.Note,
                                                                         item.RingTone, "T",
                                                                         item.EXT_LUID,
                                                                         HASH1,
                                                                         item.FullName,
                                                                         (int)item.PhoneHomeLine, (int)item.PhoneMobileLine, (int)item.PhoneBusinessLine,
                                                                         this._DeviceID,
                                                                         item.Phone_LUID);
              break;
            case SyncAction.UpdateFromPhone:
              // The vCard gets the client's LUID so that ChangePhoneBookItem targets the existing
              // client item.
              cVCard podklad = item.GetvCard(nOrder);
              podklad.LUID = item.EXT_LUID;

              #region Obejiti chyby s LUID v kontaktech
              // The type-name check picks the Vista contacts wrapper, whose item LUID can change
              // on update, so the new LUID is read back and stored instead of EXT_LUID.
              if (ExternalPhoneBook.GetType().ToString() == "SOLRITOR.AddressBooks.VistaContacts.cVistaContactsWrapper")
              {
                SOLRITOR.AddressBooks.VistaContacts.cVistaContactsWrapper rv = ((SOLRITOR.AddressBooks.VistaContacts.cVistaContactsWrapper)ExternalPhoneBook);
                if (rv.ChangePhoneBookItem(podklad))
                {
                  podklad.LUID = rv.LastChangedLUID;
                  string Hash2 = S.GetHash(podklad);
                  ab_ContactsTableAdapter.UpdateExtLUIDHash(podklad.LUID, Hash2, this.DeviceID, item.Phone_LUID);
                }
              }
              else
              {
                // For other wrappers EXT_LUID stays valid, so it is stored again together with the
                // new hash.
                if (ExternalPhoneBook.ChangePhoneBookItem(podklad))
                {
                  string Hash2 = S.GetHash(podklad);
                  ab_ContactsTableAdapter.UpdateExtLUIDHash(item.EXT_LUID, Hash2, this.DeviceID, item.Phone_LUID);
                }
              }
              #endregion
              break;      
            case SyncAction.UpdateConflict:
            case SyncAction.CommonConflict:
            case SyncAction.UpdateFromOutlookImpossible:
              NotePBIDs.Add(item.Phone_LUID);
              break;
            case SyncAction.NoChange:
              break;
          }
        }
        // First clears the edited flag on every contact of the device, then sets it again only on
        // the unresolved items collected above; the order matters.
        ab_ContactsTableAdapter.SetEditedFlagOn("F", this._DeviceID);

        foreach (string s in NotePBIDs)
        {
          ab_ContactsTableAdapter.SetEditedItemFlagOn("T", s, this._DeviceID);
        }

        // All add failures are shown together in one box after the loop, with an Information icon.
        if (errMessage != string.Empty)
        {
          ShowMessageBox(errMessage, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Reached only when changes were applied; a refused confirmation leaves FIRSTSYNC and the
        // last folder ID untouched.
        FirstSync = false;
        _configManager.SetParameter(_device, "ADDRESSBOOKSYNC", "FIRSTSYNC", FirstSync);

        // Stanovime si lastfolderID
        this._configManager.SetParameter(_device, "ADDRESSBOOKSYNC", "EMAILCLIENTLASTFOLDERID", eMailClientFolderID);

        //Smazani log souboru
        _DevAddressBook.ClearPhoneBookDeleteLog();
      } //if (syncOK) 

      Trace.WriteLine(System.DateTime.Now.ToLongTimeString() + "*** Konec Synchronizace");
      // Closes the Trace listeners; later Trace output depends on how the listeners handle being
      // closed.
      Trace.Close();
    }

    private DialogResult ShowSyncConfirm(eFormatedNameOrder NameOrder, SynchronizationEngineExt2SW se, BindingList<GeneralPhoneBookItem> GPBList)
    {
      // Here res means a thread switch is needed; with no owner it stays false and the form opens
      // on the current thread without a parent.
      bool res = false;
      _loger.Write_DeviceRelated("ShowSyncConfirm start.", _device, eLogLevel.debug);
      if (this.OwnerWindow == null) 
      {
        _loger.Write_DeviceRelated("OwnerWindow je null.", _device, eLogLevel.debug);
      }
      else
      {
        res = this.OwnerWindow.InvokeRequired;
      }
      _loger.Write_DeviceRelated(string.Format("Invk = {0}", res.ToString()), _device, eLogLevel.debug);
          if (res)
          {
            _loger.Write_DeviceRelated("ShowSyncConfirm Invoke", _device, eLogLevel.debug);
            // Re-enters this method on the owner window's UI thread and returns the dialog result
            // from there.
            return (DialogResult)(OwnerWindow.Invoke(new dShowSyncConfirm(this.ShowSyncConfirm), new object[] { NameOrder, se, GPBList }));
          }
          else
          {
            _loger.Write_DeviceRelated("ShowSyncConfirm Show", _device, eLogLevel.debug);
            // A new form and skin are built on each call from the configuration manager, along
            // with the chosen name order.
            SyncConfirmForm scf = new SyncConfirmForm(NameOrder, this._configManager);
            FormSkin fs = new FormSkin(this._configManager);
            scf.Skin = fs;

            scf.DeviceName = _device.LongDescription;
            scf.OriginalSourceData = GPBList;
            // OrigDataList is the engine's PCPBList, assigned from GetAllContactsAsJSList before
            // the passes ran.
            scf.OrigDataList = se.PCPBList;

            // Rows get matching InternID values by position only when both lists are the same
            // length; otherwise the user is told the two counts.
            if (scf.OriginalSourceData.Count == scf.OrigDataList.Count)
            {
              for (int i = 0; i < GPBList.Count; i++)
              {
                // Example: with 3 rows in each list, row 0 of both gets InternID 0 and row 2 gets
                // 2; the chained assignment sets both lists in one statement.
                scf.OriginalSourceData[i].InternID = scf.OrigDataList[i].InternID = i;
              }
            }
            else
            {
              // The form is still shown after this message, without InternID values assigned here.
              ShowMessageBox(string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9003"),
                scf.OriginalSourceData.Count, scf.OrigDataList.Count), cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            try
            {
              // ToString on a null owner throws, which the catch turns into the null log entry.
              _loger.Write_DeviceRelated(string.Format("ShowSyncConfirm ShowDialog - Owner je {0}",this.OwnerWindow.ToString()), _device, eLogLevel.debug);
            }
            catch (Exception)
            {
              _loger.Write_DeviceRelated("ShowSyncConfirm ShowDialog - Owner je null", _device, eLogLevel.debug);
            }

            // ShowDialog blocks until the form closes; the caller treats only OK as consent.
            DialogResult dialogResult = scf.ShowDialog(this.OwnerWindow);
            return dialogResult;
          }
    }


    /// <summary>
    /// Delegate types matching the dialog methods, so Control.Invoke can call them with their
    /// arguments packed in an object array.
    /// </summary>
    protected internal delegate DialogResult dShowSyncConfirm(eFormatedNameOrder NameOrder, SynchronizationEngineExt2SW se, BindingList<GeneralPhoneBookItem> GPBList);
    protected internal delegate DialogResult dShowSyncConfirmation(SyncConfirmForm scf);

    private DialogResult ShowConflictResolver(int conflictCount)
    {
          // Without an owner window the dialog is shown on the calling thread with no owner.
          if (OwnerWindow != null && OwnerWindow.InvokeRequired)
          {
            return (DialogResult)(OwnerWindow.Invoke(new dShowConflictResolver(this.ShowConflictResolver), new object[] { conflictCount }));
          }
          else
          {
            ConflictResolveForm crf = new ConflictResolveForm(this._configManager);
            FormSkin fs = new FormSkin(this._configManager);
            crf.Skin = fs;

            // The form shows the number of conflicts; OK from it makes the caller open
            // ShowConflictData for each conflicting row.
            crf.ConflictCount = conflictCount;
            DialogResult dialogResult = crf.ShowDialog(this.OwnerWindow);
            return dialogResult;
          }
    }

    protected internal delegate DialogResult dShowConflictResolver(int conflictCount);

    private DialogResult ShowConflictData(GeneralPhoneBookItem GPBData)
    {
          if (OwnerWindow != null && OwnerWindow.InvokeRequired)
          {
            return (DialogResult)(OwnerWindow.Invoke(new dShowConflictData(this.ShowConflictData), new object[] { GPBData }));
          }
          else
          {
            ConflictDataForm cdf = new ConflictDataForm();
            // The label shows the registry's default client name, which may differ from the
            // wrapper in use if the default changed during the run.
            cdf.OutlookLbl.Text = GetDefaultEMailClient();
            try
            {
              // A failure reading the device label shows a plain WinForms box, even in silent
              // mode, and the dialog still opens.
              cdf.DeviceLbl.Text = _device.GetDeviceLabelShort();
            }
            catch (Exception)
            {
              System.Windows.Forms.MessageBox.Show("Chyba v _device.GetDeviceLabelShort");
            }

            // The A fields show the JS values and the B fields the EXT values; the caller treats
            // Yes as keeping the device version.
            cdf.FirstNameAEdit.Text = GPBData.JSFirstName;
            cdf.LastNameAEdit.Text = GPBData.JSLastName;
            cdf.FullNameAEdit.Text = GPBData.JSFullName;
            cdf.CompanyAEdit.Text = GPBData.JSCompany;
            cdf.PHomeAEdit.Text = GPBData.JSPhoneHome;
            cdf.PMobileAEdit.Text = GPBData.JSPhoneMobile;
            cdf.PBusinessAEdit.Text = GPBData.JSPhoneBusiness;
            cdf.NoteAEdit.Text = GPBData.JSNote;

            cdf.FirstNameBEdit.Text = GPBData.EXTFirstName;
            cdf.LastNameBEdit.Text = GPBData.EXTLastName;
            cdf.FullNameBEdit.Text = GPBData.EXTFullName;
            cdf.CompanyBEdit.Text = GPBData.EXTCompany;
            cdf.PHomeBEdit.Text = GPBData.EXTPhoneHome;
            cdf.PMobileBEdit.Text = GPBData.EXTPhoneMobile;
            cdf.PBusinessBEdit.Text = GPBData.EXTPhoneBusiness;
            cdf.NoteBEdit.Text = GPBData.EXTNote;
            DialogResult dialogResult = cdf.ShowDialog(this.OwnerWindow);
            return dialogResult;
          }
    }

    protected internal delegate DialogResult dShowConflictData(GeneralPhoneBookItem GPBData);

    /// <summary> Cte editovatelne kontakty zarizeni z databaze.
    /// </summary>
    /// <param name="NameOrder">Zpusob sestaveni jmena polozky</param>
    /// <returns>Vrací kolekci kontaktu v šabloně vCard.</returns>
    private cVCardArray GetAllContacts(eFormatedNameOrder NameOrder)
    {
      // Returns only rows whose PBEditable is true. On any database error a message is shown and
      // the vCards gathered so far are returned, which may be none.
      cVCardArray returnData = new cVCardArray();
      try
      {
        dsContacts.AB_ContactsDataTable existingContactsTable = new dsContacts.AB_ContactsDataTable();
        existingContactsTable = ab_ContactsTableAdapter.GetData(this._DeviceID);
        foreach (dsContacts.AB_ContactsRow rowPB in existingContactsTable)
        {
          JTAddressBookItem item = new JTAddressBookItem(rowPB);

          if (item.PBEditable)
          {
            returnData.Add(item.GetvCard(NameOrder));
          }
        }
      }
      catch (System.Data.OleDb.OleDbException e)
      {
        ShowMessageBox(e.Message, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      catch (Exception e)
      {
        ShowMessageBox(e.Message, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }

      return returnData;
    }

    /// <summary> Cte editovatelne kontakty zarizeni z databaze.
    /// </summary>
    /// <returns>Vrací seznam polozek adresare.</returns>
    private List<JTAddressBookItem> GetAllContactsAsJSList()
    {
      // Same read and filter as GetAllContacts but keeps the JTAddressBookItem objects;
      // ShowSyncConfirm pairs this list by position with the confirmation rows.
      List<JTAddressBookItem> returnData = new List<JTAddressBookItem>();
      try
      {
        dsContacts.AB_ContactsDataTable existingContactsTable = new dsContacts.AB_ContactsDataTable();
        existingContactsTable = ab_ContactsTableAdapter.GetData(this._DeviceID);
        foreach (dsContacts.AB_ContactsRow rowPB in existingContactsTable)
        {
          JTAddressBookItem item = new JTAddressBookItem(rowPB);
          // Neplati na ekvivalentni nahrady jako Web
          if (item.PBEditable)
          {
            returnData.Add(item);
          }
        }
      }
      catch (System.Data.OleDb.OleDbException e)
      {
        ShowMessageBox(e.Message, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      catch (Exception e)
      {
        ShowMessageBox(e.Message, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }

      return returnData;
    }



    /// <summary>
    /// Sender is this engine; nothing happens when no handler is attached.
    /// </summary>
    protected void RaiseProgressEvent(ProgressEventArgs ea)
    {
      if (ProgressEvent != null)
      {
        ProgressEvent((object)this, ea);
      }
    }


    #region TADAPTERVARIABLE
    // Definovani promennych pro TADAPTERU
    protected SQLiteConnection con;
    /// <summary>
    /// Both adapters are created in the constructor and shared by every method here, so they carry
    /// the connection string set there.
    /// </summary>
    protected dsDeletedListTableAdapters.AB_DeletedListTableAdapter ab_DeletedListTableAdapter;
    protected dsContactsTableAdapters.AB_ContactsTableAdapter ab_ContactsTableAdapter;
    #endregion
  }
}
