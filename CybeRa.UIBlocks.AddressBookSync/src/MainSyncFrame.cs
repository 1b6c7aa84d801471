/*
 * Runs address book synchronization for one device, started on demand or by a periodic timer, and
 * passes the sync engine's progress and completion back to the address book engine. The
 * constructor builds the sync engine and wires its events; the timer's Elapsed handler only checks
 * the line state. SynchronizeEx starts an STA worker thread, the worker (SynchronizeInThread)
 * claims a shared in-progress flag, and Synchronize then checks the mail folder and runs the
 * engine. The flag lives behind caller-supplied delegates that are called under syncLock. Settings
 * are read and written through the configuration manager in the "ADDRESSBOOKSYNC" group for the
 * device. Message boxes and folder selection go through events whose default handlers switch to
 * OwnerWindow's thread when needed.
 */
using System;
using System.Text;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.Log;
using LangSupport;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Data.SQLite;
using DevExpress.XtraBars;
using DevExpress.Utils;
using System.Runtime.CompilerServices;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.AddressBook;
using System.Timers;
using CybeRa.UIBlocks;
using SOLRITOR.AddressBooks;
using JTPhoneBookSyncProvider;


namespace CybeRa.UIBlocks.AddressBookSync
{
  public class MainSyncFrame
  {
    #region ====[ synchronize interface ]======================================

    #region SyncData
    /// <summary>
    /// Raised by the OnLineState setter each time it is set to true; when it is null the setter
    /// only writes a trace line.
    /// </summary>
    private AddressBook.SyncDataHandler SyncData;
    #endregion

    #region ShowMessageBox
    private ShowMessageBoxEventHandler _showMessageBox;

    /// <summary>
    /// The Synchronized accessors lock the instance, so handlers can be added and removed from
    /// different threads without losing one another.
    /// </summary>
    public event ShowMessageBoxEventHandler OnShowMessageBox
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _showMessageBox += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _showMessageBox -= value; }
    }
    #endregion

    /// <summary>
    /// The constructor adds MainSyncForm_OnShowFolderConfiguration straight to this field. When
    /// several handlers are attached, RaiseSelectFolderConfigurationBox receives the out value of
    /// the last handler invoked.
    /// </summary>
    private ShowFolderConfigurationEventHandler _showFolderConfiguration;
    public event ShowFolderConfigurationEventHandler OnShowFolderConfigurationBox
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add { _showFolderConfiguration += value; }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove { _showFolderConfiguration -= value; }
    }


    /// <summary>
    /// Event progresu synchronizace
    /// </summary>
    private ProgressEventHandler _progress;
    /// <summary>
    /// The constructor subscribes MainSyncForm_ProgressEvent, so progress raised by Synchronize
    /// reaches SetProgressBarValue the same way as the engine's own progress.
    /// </summary>
    public event ProgressEventHandler ProgressEvent
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _progress += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove { _progress -= value; }
    }
    #endregion

    #region deklarace promennych
    /// <summary>
    /// Close sets this to true and this class never clears it; from then on SynchronizeEx starts no
    /// more worker threads.
    /// </summary>
    private bool NoSyncThread = false;
    public delegate void SyncDelegate();
    /// <summary>
    /// The constructor binds this to SynchronizeEx.
    /// </summary>
    public SyncDelegate syncDel = null;
    protected SolritorAddressBookSyncEng SyncEngine;
    private IFs ExternBlocks;
    public delegate void SetGUICallback(SetGUIEventArgs e);
    public delegate void dSetProgressBarValue(ProgressEventArgs e);
    /// <summary>
    /// Configuration group and key for the skin name, read before every message box and folder
    /// dialog.
    /// </summary>
    private string CONST_SKINS_GROUP_NAME = "SKINS";
    private string CONST_SKINS_PARAM_SELECTED_SKIN = "SELECTED_SKIN";
    private string _ConnectionString = null;
    private string _DeviceID = null;
    private System.Data.SQLite.SQLiteConnection dbConnection;
    /// <summary>
    /// Number of steps reported in progress events: Synchronize reports step 1 before the engine
    /// runs and FazeTotal of FazeTotal after it finishes.
    /// </summary>
    protected int FazeTotal = 8;
    /// <summary>
    /// Read and written only inside lock(syncLock). The flag itself belongs to whoever supplied
    /// these delegates.
    /// </summary>
    protected dBoolVoidParam GetSynchronizationInProgress;
    protected dOneBoolParam SetSynchronizationInProgress;
    protected dFormVoidParam GetAppFrameworkForm;
    private bool _OnLineState = false;
    /// <summary>
    /// The setter stores the value and unblocks the GUI. Each time it is set to true, it also
    /// raises SyncData, including when it was already true.
    /// </summary>
    public bool OnLineState
    {
      get { return _OnLineState; }
      set
      {
        _OnLineState = value;
        SetGUIEventArgs e = new SetGUIEventArgs();
        e.BlockGUI = false;
        SetGUIThreadSafe(e);
        if (value == true)
        {
          SyncDataEventArgs eo = new SyncDataEventArgs();
          if (SyncData != null)
          {
            SyncData(this, eo);
          }
          else
          {
            Trace.WriteLine("SyncData == null");
          }
        }
      }
    }
    private bool _useAutoSync = false;
    /// <summary>
    /// Every set calls StartAutoSynchro or StopAutoSynchro. Starting again while the timer is
    /// already enabled does nothing, so the interval is not reread.
    /// </summary>
    public bool UseAutoSync
    {
      get
      {
        return _useAutoSync;
      }

      set
      {
        _useAutoSync = value;
        if (_useAutoSync)
        {
          Trace.WriteLine("UseAutoSync - Start");
          StartAutoSynchro();
        }
        else
        {
          Trace.WriteLine("UseAutoSync - Stop");
          StopAutoSynchro();
        }
      }
    }

    /// <summary>
    /// Starts true, so WriteLog emits nothing until MainSyncForm_Load switches it off.
    /// </summary>
    private bool _silentMode = true;
    public bool SilentMode
    {
      get
      {
        return _silentMode;
      }

      set
      {
        _silentMode = value;
      }
    }

    public string DeviceID
    {
      get { return _DeviceID; }
      set { _DeviceID = value; }

    }
    /// <summary>
    /// Guards the in-progress delegates and the IsAddressBookBusy check, so reading and claiming
    /// the flag happen as one step.
    /// </summary>
    private object syncLock = new object();
    /// <summary>
    /// System.Timers.Timer raises Elapsed on a thread-pool thread and repeats by default. The 3000
    /// ms set in the constructor is replaced by PERIODLENGTH in StartAutoSynchro.
    /// </summary>
    private System.Timers.Timer STimer = new System.Timers.Timer();

    /// <summary>
    /// Used as the owner of dialogs and as the target for Invoke. When it is null, dialogs are
    /// shown on the calling thread and the engine gets the address book form as its owner instead.
    /// </summary>
    private cCybeRaUserControl _ownerWindow = null;
    public cCybeRaUserControl OwnerWindow
    {
        get { return _ownerWindow; }
        set { _ownerWindow = value; }
    }
    #endregion


    #region ====[ konstruktory ]===============================================

    /// <summary>
    /// DeviceID is read from the engine's serial number before the sync engine is built, because
    /// the engine receives it. The engine gets an empty password. The timer is wired here but not
    /// enabled. Subscribing to the static textManager.OnChanged event keeps this instance reachable
    /// for as long as that event holds the handler.
    /// </summary>
    public MainSyncFrame(IFs _Blocks, SQLiteConnection aDBConnection, dBoolVoidParam aGetSyncInProgress, dOneBoolParam aSetSyncInProgress)
    {
        _silentMode = true;
      syncDel = new SyncDelegate(SynchronizeEx);
      ExternBlocks = _Blocks;
      dbConnection = aDBConnection;
      DeviceID = ExternBlocks._abEngine.GetSerialNumber();

      string PassWord = string.Empty;

      GetSynchronizationInProgress = aGetSyncInProgress;
      SetSynchronizationInProgress = aSetSyncInProgress;

      SyncEngine = new SolritorAddressBookSyncEng(ExternBlocks._addressBook,
          ExternBlocks._abEngine, 
          dbConnection.ConnectionString, DeviceID, PassWord, ExternBlocks._configManager, ExternBlocks._device, ref ExternBlocks._loger, this);

      STimer.Elapsed += new ElapsedEventHandler(STimer_Elapsed);
      STimer.Interval = 3000;
      SyncEngine.Synchronized += new EventHandler(this.OnSyncEngine_Synchronized);
      SyncEngine.Synchronizing += new EventHandler(this.OnSyncEngine_Synchronizing);
      SyncEngine.ProgressEvent += new ProgressEventHandler(SyncEngine_ProgressEvent);
      ProgressEvent += new ProgressEventHandler(MainSyncForm_ProgressEvent);
      cAddressBookSyncUIBlock.textManager.OnChanged += this.OnLanguageChanged;
      OnShowMessageBox += MainSyncForm_OnShowMessageBox;
      _showFolderConfiguration += MainSyncForm_OnShowFolderConfiguration;


      InitFormTexts();
    }

    /// <summary>
    /// Forwards to ShowMessageBox; the DialogResult is discarded because event handlers return
    /// nothing.
    /// </summary>
    private void MainSyncForm_OnShowMessageBox(object sender, MessageBoxEventArgs e)
    {
        ShowMessageBox(e.MessageText, e.Caption, e.Button, e.Icon);
    }

    /// <summary>
    /// Works only when the default e-mail client is supported; otherwise it returns an empty string
    /// and leaves the configuration untouched. The stored folder id is read first: a lookup that
    /// throws becomes an empty string, and a non-string value becomes null through "as". The id
    /// returned from the folder picker is saved back, so a later Synchronize finds it.
    /// </summary>
    private string folderConfiguration()
    {

        string result = string.Empty;
        string defaultEMail = string.Empty;

        defaultEMail = AddressBookSyncEng.GetDefaultEMailClient();
        if (JTPhoneBookOutlookDataStore.IsEMailClientSupported(defaultEMail))
        {
            // Get Folder ID
            string cfgFolderId = string.Empty;
            try
            {
                cfgFolderId = ExternBlocks._configManager.GetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "EMAILCLIENTFOLDERID") as string;
            }
            catch (Exception)
            {
                cfgFolderId = string.Empty;
            }
            string tmpFolderId = JTPhoneBookOutlookDataStore.SelectFolder(cfgFolderId);
            ExternBlocks._configManager.SetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "EMAILCLIENTFOLDERID", tmpFolderId);
            result = tmpFolderId;
        }

        return result;
    }


    /// <summary>
    /// Expects the skin parameter to exist, since ToString is called on it. A call from a non-UI
    /// thread, such as the sync worker, is marshalled to OwnerWindow's thread with Invoke, which
    /// blocks until the dialog is closed and returns its id.
    /// </summary>
    private void MainSyncForm_OnShowFolderConfiguration(object sender, out string _folderId)
    {
        _folderId = "";
        string JT_Skin = ExternBlocks._configManager.GetParameter(CONST_SKINS_GROUP_NAME,CONST_SKINS_PARAM_SELECTED_SKIN).ToString();
        UserLookAndFeel.Default.SkinName = JT_Skin;
        if (OwnerWindow != null)
        {
            if (OwnerWindow.InvokeRequired)
            {
                _folderId = (string)OwnerWindow.Invoke(new dFolderConfiguration(folderConfiguration), new object[] { });
            }
            else
            {
                _folderId = folderConfiguration();
            }
        }
        else
        {
            _folderId = folderConfiguration();
        }
    }

    /// <summary>
    /// Runs on a thread-pool thread at every timer tick. A sync is requested only while the device
    /// line state is ONLINE; any other state is logged and the next tick tries again. SynchronizeEx
    /// returns as soon as the worker thread is started.
    /// </summary>
    void STimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
      Trace.WriteLine("***** ODPALENI SYNCHRONIZACE ***** " + DateTime.Now.ToString());
      Trace.WriteLine(string.Format("Device {1} Connected state = {0}", ExternBlocks._device.LineState.ToString(), ExternBlocks._device.LongDescription.ToString()));

      ExternBlocks._loger.Write_DeviceRelated("***** ODPALENI SYNCHRONIZACE ***** ", ExternBlocks._device, eLogLevel.info);
      ExternBlocks._loger.Write_DeviceRelated(string.Format("Device {1} Connected state = {0}", ExternBlocks._device.LineState.ToString(), ExternBlocks._device.LongDescription.ToString()), ExternBlocks._device, eLogLevel.info);

      if (ExternBlocks._device.LineState == eLineState.ONLINE)
      {
          SynchronizeEx();
      }

      else
      {
        Trace.WriteLine("***** Ignorovano zarizeni je offline ***** ");
        ExternBlocks._loger.Write_DeviceRelated("***** Ignorovano zarizeni je offline ***** ", ExternBlocks._device, eLogLevel.info);
      }
    }

    #endregion

    #region ====[ inicializace textu ve formulari ]============================

    private void InitFormTexts()
    {
    }
    #endregion

    #region ====[ handlery udalosti ]==========================================
    private void OnLanguageChanged(object sender, EventArgs e)
    {
      InitFormTexts();
    }

    private void OkBut_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Calls Synchronize directly on the calling thread, without the worker thread or the
    /// in-progress flag used by SynchronizeEx.
    /// </summary>
    private void SyncBut_Click(object sender, EventArgs e)
    {
      Synchronize();
    }

    /// <summary>
    /// The flag is only read here, not claimed. Two calls close together can therefore both start a
    /// thread; SynchronizeInThread then makes them take turns. Exceptions raised while starting the
    /// thread are logged and not rethrown.
    /// </summary>
    public void SynchronizeEx()
    {
        string bd_type = ExternBlocks._abEngine.GetType().Name;
      bool IsSynchronization = ExternBlocks._abEngine.IsSynchronizatonAcceptable();
      if (IsSynchronization && !NoSyncThread)
      {
        bool SynchronizationInProgress = false;
        try
        {
          lock (syncLock)
          {
            SynchronizationInProgress = GetSynchronizationInProgress();
          }
          ExternBlocks._loger.Write_DeviceRelated("SynchronizeEx ready!", ExternBlocks._device, eLogLevel.info);
          if (!SynchronizationInProgress)
          {
            Thread t = new Thread(new ThreadStart(SynchronizeInThread));
            t.Name = "AddressBookSyncThread";
            // STA apartment so that Windows Forms dialogs, such as the folder picker reached from
            // Synchronize, can be shown from this thread.
            t.SetApartmentState(ApartmentState.STA);
            ApartmentState a = t.GetApartmentState();
            ExternBlocks._loger.Write_DeviceRelated("SynchronizeEx go!", ExternBlocks._device, eLogLevel.info);
            t.Start();
          }
        }
        catch (Exception ex)
        {
          ExternBlocks._loger.Write_DeviceRelated(string.Format("SynchronizeEx exception : {0}", ex.Message), ExternBlocks._device, eLogLevel.error);
        }
      }
    }

    /// <summary>
    /// Polls every 100 ms until this thread has claimed the flag and the address book is not busy.
    /// Example: on the first pass the flag is free, so it is claimed, but the address book is busy.
    /// On later passes the flag reads as taken (by this thread), yet canInvokeSync stays true, so
    /// the loop ends on the first pass where IsAddressBookBusy returns false.
    /// </summary>
    private void SynchronizeInThread()
    {
      bool canInvokeSync = false;
      bool isAddressBookBusy = false;
      do
      {
        lock (syncLock)
        {
          if (!GetSynchronizationInProgress())
          {
            canInvokeSync = true;
            SetSynchronizationInProgress(true);
          }
          isAddressBookBusy = ExternBlocks._abEngine.IsAddressBookBusy();
        }
        Thread.Sleep(100);
      } while (!canInvokeSync || isAddressBookBusy);
      // This is always true here, since the loop above cannot exit otherwise. The release below
      // runs after Synchronize returns or throws; an exception is logged and does not end the
      // process.
      if (canInvokeSync)
      {
        Trace.WriteLine("Synchronizuji....");
        SetGUIEventArgs e = new SetGUIEventArgs();
        e.BlockGUI = true;
        e.OnLineDevice = ExternBlocks._device.LineState == eLineState.ONLINE ? true : false;
        // Blocks the GUI for the duration of the run; the matching unblock comes only after the
        // flag is released below.
        SetGUIThreadSafe(e);
        try
        {
          Synchronize();
        }
        catch (Exception ex)
        {
          ExternBlocks._loger.Write_DeviceRelated(string.Format("SynchronizeInThread exception : {0}", ex.Message), ExternBlocks._device, eLogLevel.error);
        }
      }
      Trace.WriteLine("Nesynchronizuji uz jsem toho nechal....");
      // Released whatever Synchronize did, so other waiting workers and later SynchronizeEx calls
      // can proceed.
      lock (syncLock)
      {
        SetSynchronizationInProgress(false);
      }
      SetGUIEventArgs eSge = new SetGUIEventArgs();
      eSge.BlockGUI = false;
      eSge.OnLineDevice = ExternBlocks._device.LineState == eLineState.ONLINE ? true : false;
      SetGUIThreadSafe(eSge);
    }

    /// <summary>
    /// Does nothing when SyncEngine is null. A missing mail folder leads to one of two paths. With
    /// an unsupported client, a message is shown and the run is skipped. With a supported client,
    /// the user picks a folder and the check is repeated. The engine runs only when a folder is
    /// confirmed.
    /// </summary>
    public void Synchronize()
    {
        DateTime dtStart = DateTime.Now;
        if (SyncEngine != null)
        {
            //Progress events
            int fazeActual = 0;
            //flag k synchronizaci
            bool folderExists = false;

            DateTime dtStop = DateTime.Now;
            WriteLog(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0109"));

            // Through "as", a stored value that is not a string reaches CheckEmailFolder as null.
            string folderId = ExternBlocks._configManager.GetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "EMAILCLIENTFOLDERID") as string;

            folderExists = SyncEngine.CheckEmailFolder(ExternBlocks._device, folderId);


            ExternBlocks._loger.Write_DeviceRelated(string.Format("folderExists = {0}", folderExists.ToString()), ExternBlocks._device, eLogLevel.debug);
            if (!folderExists)
            {
                MessageBoxEventArgs messageBox;
                string defaultEMail = string.Empty;

                defaultEMail = AddressBookSyncEng.GetDefaultEMailClient();


                if (!JTPhoneBookOutlookDataStore.IsEMailClientSupported(defaultEMail))
                {
                    // A client reported as "Undefined" gets text JT_ABS9021 instead of JT_ABS9016.
                    // Both are formatted with the client name and the JT_ABS9018 text.
                    if (defaultEMail == "Undefined")
                    {

                        messageBox = new MessageBoxEventArgs(string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9021"), defaultEMail, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9018")), cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {

                        messageBox = new MessageBoxEventArgs(string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9016"), defaultEMail, cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9018")), cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    }
                    RaiseShowMessageBox(messageBox);
                }
                else
                {
                    // The default folder-configuration handler saves the chosen id. The second
                    // check decides whether this run goes on.
                    folderId = RaiseSelectFolderConfigurationBox();
                    folderExists = SyncEngine.CheckEmailFolder(ExternBlocks._device, folderId);


                }

            }

            if (folderExists)
            {
                ProgressEventArgs eProgress = new ProgressEventArgs();
                // fazeActual goes from 0 to 1, so with FazeTotal 8 listeners see 1/8.
                eProgress.CurrentValue = fazeActual = fazeActual + 1;
                eProgress.TotalValue = FazeTotal;
                RaiseProgressEvent(eProgress);
                SyncEngine.EMailClientFolderID = folderId;

                WriteLog("Sync Core start.");
                ExternBlocks._loger.Write_DeviceRelated("Sync Core start.", ExternBlocks._device, eLogLevel.info);
                // If OwnerWindow is null, the address book form is matched by its full type name.
                // Any other type leaves SyncEngine.OwnerWindow unchanged. If GetABForm returns
                // something that is not an IFAddressBook, "as" gives null, GetType throws, and the
                // run ends in SynchronizeInThread's catch.
                if (OwnerWindow != null)
                {
                    SyncEngine.OwnerWindow = OwnerWindow;
                }
                else
                {
                    var ifAddressBook = ExternBlocks._abForm.GetABForm() as CybeRa.UIBlocks.AddressBook.IFAddressBook;
                    var abtype = ifAddressBook.GetType().FullName;

                    switch (abtype)
                    {
                        case "CybeRa.UIBlocks.AddressBook.FAddressBook":
                            SyncEngine.OwnerWindow = ifAddressBook as CybeRa.UIBlocks.AddressBook.FAddressBook;
                            break;
                        case "CybeRa.UIBlocks.AddressBook.FMultiAddressBook":
                            SyncEngine.OwnerWindow = ifAddressBook as CybeRa.UIBlocks.AddressBook.FMultiAddressBook;
                            break;
                    }
                }

                SyncEngine.Synchronize(dbConnection);


                eProgress = new ProgressEventArgs();
                // Reports completion as FazeTotal/FazeTotal (8/8), whatever step count the engine
                // itself reported.
                eProgress.CurrentValue = eProgress.TotalValue = FazeTotal;
                RaiseProgressEvent(eProgress);

                System.Threading.Thread.Sleep(100);
                WriteLog("Sync Core stop.");
            }
            if (cAddressBookSyncUIBlock.TextEng != null)
            {
                WriteLog(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0110"));
            }
        }
    }
    #endregion 

    /// <summary>
    /// Returns an empty string without showing a dialog when no phone-book interface exists for the
    /// default client. The Initialize result is only traced; every switch branch does nothing. The
    /// dialog opens with OrigID preselected. OK returns the chosen folder's ID, and any other
    /// result returns OrigID unchanged.
    /// </summary>
    public string SelectFolder(string OrigID)
    {
        string resultString = string.Empty;
        bool success = true;
        // vytvorit pb a inizializovat ho
        string defaultEMail = AddressBookSyncEng.GetDefaultEMailClient();
        iPhoneBookInterface phoneBook = JTPhoneBookOutlookDataStore.GetPBInterface(defaultEMail);
        if (phoneBook == null)
            success = false;

        if (success)
        {
            Trace.WriteLine("PhoneBook initialized.");
            Trace.WriteLine("PhoneBook_Outlook.Initialize() start");
            eInitializeResult res = phoneBook.Initialize();
            Trace.WriteLine("PhoneBook_Outlook.Initialize() resulted in " + res.ToString());
            switch (res)
            {
                case eInitializeResult.začalaNovárelace:
                    break;
                case eInitializeResult.zmizelaRelace:
                    break;
                case eInitializeResult.beznáRelace:
                    break;
                case eInitializeResult.použitáRelace:
                    break;
                case eInitializeResult.chybaInicializacepráceSotlookem:
                    break;
                case eInitializeResult.nedostatecnaVerzeMAPI:
                    break;
                default:
                    break;
            }
            FormSkin fs = new FormSkin(ExternBlocks._configManager);
            FolderForm folderForm = new FolderForm(phoneBook);

            folderForm.Skin = fs;
            folderForm.SelectFolderID = OrigID;
            if (folderForm.ShowDialog() == DialogResult.OK)
            {
                resultString = folderForm.SelectedFolder.ID;
            }
            else
            {
                resultString = OrigID;
            }
        }

        return resultString;
    }

    private cCybeRaUserControl GetOwnerForm()
    {
        return _ownerWindow;
    }

    /// <summary>
    /// Only when SilentMode is off. The text is built as a newline, the long time, " : " and the
    /// message, for example "\n14:03:22 : Sync Core start.", with the time formatted by the current
    /// culture.
    /// </summary>
    public void WriteLog(string aText)
    {
      if (_silentMode == false)
      {
        DateTime Now = DateTime.Now;
        StringBuilder SB = new StringBuilder("\n");
        SB.AppendFormat("{0} : ", Now.ToLongTimeString());
        SB.Append(aText);
        WriteOutput(SB.ToString());
      }
    }

    private void WriteOutput(string aText)
    {
    }

    private void RunBut_Click(object sender, EventArgs e)
    {
      StartAutoSynchro();
    }

    private void StopBut_Click(object sender, EventArgs e)
    {
      StopAutoSynchro();
    }



    /// <summary>
    /// No-op while the timer runs. PERIODLENGTH is stored as seconds in a string: "600" gives
    /// 600000 ms. A null or non-numeric value makes int.Parse throw to the caller. Above 2147483
    /// seconds the int product wraps negative, and the Interval setter rejects it.
    /// </summary>
    public void StartAutoSynchro()
    {
      if (!STimer.Enabled)
      {
        ExternBlocks._loger.Write_DeviceRelated("StartAutoSynchro", ExternBlocks._device, eLogLevel.info);
        string fromconf = ExternBlocks._configManager.GetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "PERIODLENGTH") as string;

        STimer.Interval = int.Parse(fromconf) * 1000;
        Trace.WriteLine("AutoSync spusten!");
        STimer.Enabled = true;
        ExternBlocks._loger.Write_DeviceRelated("StartAutoSynchro - started", ExternBlocks._device, eLogLevel.info);
        SetGUI();
      }
    }

    /// <summary>
    /// Only stops future ticks; a worker thread that is already running finishes its run.
    /// </summary>
    public void StopAutoSynchro()
    {
      if (STimer.Enabled)
      {
        Trace.WriteLine("AutoSync zastaven!");
        STimer.Enabled = false;
      }
      SetGUI();
    }

    /// <summary>
    /// Turning SilentMode off here is what lets WriteLog produce output from now on.
    /// </summary>
    private void MainSyncForm_Load(object sender, EventArgs e)
    {
      Trace.WriteLine("MainSyncForm_Load");
      SetGUI();
      InitFormTexts();
      SilentMode = false;
    }

    #region ====[ GUI, tlacitka, menu ]========================================
    #region ====[ SetGUIThreadSafe ]===========================================
    public void SetGUIThreadSafe(SetGUIEventArgs e)
    {
        SetGUI(e);
    }
    #endregion

    #region ====[ SetGUI ]=====================================================
    /// <summary>
    /// The progress control runs only when blocking is requested and OnLineState is true. The
    /// OnLineDevice value in the arguments is not consulted here.
    /// </summary>
    private void SetGUI(SetGUIEventArgs e)
    {
      Trace.WriteLine(string.Format("SetGUI1 : BlockGUI={0} OnLineStatus={1}", e.BlockGUI.ToString(), OnLineState.ToString()));

      bool value = e.BlockGUI && OnLineState;

      RunProgressBarCtrl(value);
    }

    /// <summary>
    /// USEPERIODICALSYNC must be stored as a boxed bool: unboxing null or another type throws.
    /// Setting stores it in that form. StartAutoSynchro and StopAutoSynchro both end here.
    /// </summary>
    private void SetGUI()
    {
      object ans = ExternBlocks._configManager.GetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "USEPERIODICALSYNC");
      bool autoSync = (bool)ans;
      Trace.WriteLine(string.Format("SetGUI : AutoSync={0} OnLineStatus={1}", autoSync.ToString(), OnLineState.ToString()));
    }
    #endregion

    private void PeriodRunBut_CheckedChanged(object sender, EventArgs e)
    {
      SetGUI();
    }
    #endregion

    #region ====[ handlery udalosti ]==========================================
    /// <summary>
    /// Clears the sync state of the address book GUI, reloads its data, and then raises the changed
    /// event so listeners see the synchronized contents.
    /// </summary>
    public void OnSyncEngine_Synchronized(object sender, EventArgs ea)
    {
      ExternBlocks._abEngine.SetSyncGUI(false);
      ExternBlocks._abEngine.RefreshAddressBookData();
      ExternBlocks._abEngine.SetSyncGUI(false);
      ExternBlocks._abEngine.RaiseAddressBookChanged();
    }

    public void OnSyncEngine_Synchronizing(object sender, EventArgs ea)
    {
      ExternBlocks._abEngine.SetSyncGUI(true);
    }

    /// <summary>
    /// Progress from the engine and progress raised by Synchronize both end in SetProgressBarValue,
    /// so both sources are shown the same way.
    /// </summary>
    public void SyncEngine_ProgressEvent(object sender, ProgressEventArgs e)
    {
      Trace.WriteLine(string.Format("Progress {0}/{1}", e.CurrentValue, e.TotalValue));
      SetProgressBarValue(e);
    }

    private void MainSyncForm_ProgressEvent(object sender, ProgressEventArgs e)
    {
      Trace.WriteLine(string.Format("Progress {0}/{1}", e.CurrentValue, e.TotalValue));
      SetProgressBarValue(e);
    }

    #endregion

    #region ====[ GUI lista ]==================================================
    private void SetProgressBarValue(ProgressEventArgs e)
    {
        string infotext = string.Format(cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS9019"), e.CurrentValue.ToString(), e.TotalValue.ToString());
    }

    private void RunProgressBarCtrl(bool aValue)
    {
    }
    #endregion

    #region ====[ tlacitka ]===================================================
    private void ClearListBut_Click(object sender, EventArgs e)
    {
    }

    #region ====[ Sync ]=======================================================
    private void synchronizeButItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      SynchronizeEx();
    }
    #endregion

    #region ====[ Clean ]======================================================
    private void cleanButItem_ItemClick(object sender, ItemClickEventArgs e)
    {
    }
    #endregion

    #region ====[ Setting ]====================================================
    private void settingButItem_ItemClick(object sender, ItemClickEventArgs e)
    {
      Setting();
    }

    /// <summary>
    /// Each parameter is loaded in its own try block, so one bad value resets only that field. The
    /// fallbacks are an empty FolderID, AutoSync false, PeriodLength 600, AskUser priority and
    /// ChangesLimit 0. A null FolderID makes ToString throw inside the try, which is how it falls
    /// back to empty.
    /// </summary>
    public void Setting()
    {
      DevSyncParameters devSyncParams;

      devSyncParams = new DevSyncParameters();
      try
      {
        devSyncParams.FolderID = ExternBlocks._configManager.GetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "EMAILCLIENTFOLDERID") as string;
        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.FolderID = {0}", devSyncParams.FolderID.ToString()), ExternBlocks._device, eLogLevel.debug);
      }
      catch (Exception ex)
      {
        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.FolderID exception : {0}", ex.Message), ExternBlocks._device, eLogLevel.error);
        devSyncParams.FolderID = string.Empty;
      }
      try
      {
        devSyncParams.AutoSync = (bool)ExternBlocks._configManager.GetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "USEPERIODICALSYNC");
        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.AutoSync = {0}", devSyncParams.AutoSync.ToString()), ExternBlocks._device, eLogLevel.debug);
      }
      catch (Exception ex)
      {
        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.AutoSync exception : {0}", ex.Message), ExternBlocks._device, eLogLevel.error);
        devSyncParams.AutoSync = false;
      }
      string req;
      try
      {
        req = ExternBlocks._configManager.GetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "PERIODLENGTH") as string;
        devSyncParams.PeriodLength = int.Parse(req);

        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.PeriodLength = {0}", devSyncParams.PeriodLength.ToString()), ExternBlocks._device, eLogLevel.debug);
      }
      catch (Exception ex)
      {
        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.PeriodLength exception : {0}", ex.Message), ExternBlocks._device, eLogLevel.error);
        devSyncParams.PeriodLength = 600;
      }
      try
      {
        string priorString = ExternBlocks._configManager.GetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "CONFLICTSYNCPRIORITY") as string;
        devSyncParams.ConflictPriority = SupportSyncEx.GetSyncPriorityFromString(priorString);
        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.ConflictPriority = {0}", devSyncParams.ConflictPriority.ToString()), ExternBlocks._device, eLogLevel.debug);
      }
      catch (Exception ex)
      {
        Trace.WriteLine("Exception in settingButItem_ItemClick ConflictPriority = SyncPriority.AskUser");
        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.ConflictPriority exception : {0}", ex.Message), ExternBlocks._device, eLogLevel.error);
        devSyncParams.ConflictPriority = SyncPriority.AskUser;
      }
      try
      {
        devSyncParams.ChangesLimit = (int)ExternBlocks._configManager.GetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "CHANGESLIMITCOUNT");
        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.ChangesLimit = {0}", devSyncParams.ChangesLimit.ToString()), ExternBlocks._device, eLogLevel.debug);
      }
      catch (Exception ex)
      {
        Trace.WriteLine("Exception in settingButItem_ItemClick devSyncParams.ChangesLimit = 0");
        ExternBlocks._loger.Write_DeviceRelated(string.Format("devSyncParams.ChangesLimit exception : {0}", ex.Message), ExternBlocks._device, eLogLevel.error);
        devSyncParams.ChangesLimit = 0;
      }

      SettingsForm SetForm = new SettingsForm();
      SetForm.Dsp = devSyncParams;
      SetForm.Device = ExternBlocks._device;
      // The timer is stopped first so that StartAutoSynchro, which skips an enabled timer, reads
      // the new PERIODLENGTH. The UseAutoSync setter restarts it. The StartAutoSynchro call that
      // follows then finds the timer enabled and does nothing.
      if (SetForm.ShowDialog(_ownerWindow) == DialogResult.OK)
      {
        if (UseAutoSync == true)
          StopAutoSynchro();
        devSyncParams = SetForm.Dsp;
        ExternBlocks._loger.Write_DeviceRelated(string.Format("Set devSyncParams.FolderID = {0}", devSyncParams.FolderID.ToString()), ExternBlocks._device, eLogLevel.debug);
        ExternBlocks._configManager.SetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "EMAILCLIENTFOLDERID", devSyncParams.FolderID);
        ExternBlocks._loger.Write_DeviceRelated(string.Format("Set devSyncParams.AutoSync = {0}", devSyncParams.AutoSync.ToString()), ExternBlocks._device, eLogLevel.debug);
        ExternBlocks._configManager.SetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "USEPERIODICALSYNC", devSyncParams.AutoSync);
        ExternBlocks._loger.Write_DeviceRelated(string.Format("Set devSyncParams.PeriodLength = {0}", devSyncParams.PeriodLength.ToString()), ExternBlocks._device, eLogLevel.debug);
        // Saved as a string because Setting and StartAutoSynchro read it with "as string" and
        // int.Parse. CHANGESLIMITCOUNT, by contrast, is stored as an int to match the cast in
        // Setting.
        ExternBlocks._configManager.SetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "PERIODLENGTH", devSyncParams.PeriodLength.ToString());
        ExternBlocks._loger.Write_DeviceRelated(string.Format("Set devSyncParams.ConflictPriority = {0}", devSyncParams.ConflictPriority.ToString()), ExternBlocks._device, eLogLevel.debug);
        ExternBlocks._configManager.SetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "CONFLICTSYNCPRIORITY", devSyncParams.ConflictPriority.ToString());
        ExternBlocks._loger.Write_DeviceRelated(string.Format("Set devSyncParams.ChangesLimit = {0}", devSyncParams.ChangesLimit.ToString()), ExternBlocks._device, eLogLevel.debug);
        ExternBlocks._configManager.SetParameter(ExternBlocks._device, "ADDRESSBOOKSYNC", "CHANGESLIMITCOUNT", devSyncParams.ChangesLimit);
        UseAutoSync = devSyncParams.AutoSync;
        if (UseAutoSync == true)
          StartAutoSynchro();
        SetGUIEventArgs eg = new SetGUIEventArgs();
        eg.BlockGUI = false;
        SetGUIThreadSafe(eg);
      }
    }

    #endregion
    #endregion

    #region ====[ handlery udalosti - eventy ]=================================
    /// <summary>
    /// Without subscribers nothing happens and no message is shown.
    /// </summary>
    public void RaiseShowMessageBox(MessageBoxEventArgs ea)
    {
      if (_showMessageBox != null)
        _showMessageBox(this, ea);
    }

    /// <summary>
    /// Returns an empty string when no handler is attached; otherwise it returns the out value
    /// described at the field.
    /// </summary>
    public string RaiseSelectFolderConfigurationBox()
    {
        string folderId = string.Empty;
        if (_showFolderConfiguration != null)
            _showFolderConfiguration(this, out folderId);

        return folderId;
    }

    public DialogResult DisplayMessageBox(string text, string caption, MessageBoxButtons button, MessageBoxIcon icon)
    {
      DialogResult result = ShowMessageBox(text, caption, button, icon);

      return result;
    }

    /// <summary>
    /// Off the UI thread, this re-invokes itself on OwnerWindow's thread, and the DialogResult
    /// comes back as Invoke's return value. Without an owner, the box is shown on the calling
    /// thread with no parent window.
    /// </summary>
    private DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons button, MessageBoxIcon icon)
    {
        string JT_Skin = ExternBlocks._configManager.GetParameter(CONST_SKINS_GROUP_NAME, CONST_SKINS_PARAM_SELECTED_SKIN).ToString();
        UserLookAndFeel.Default.SkinName = JT_Skin;

        if (OwnerWindow != null)
        {
                if (OwnerWindow.InvokeRequired)
                {
                    return (DialogResult)OwnerWindow.Invoke(new dMessageBoxDelegate(ShowMessageBox), new Object[] { text, caption, button, icon });
                }
                else
                {
                    return DevExpress.XtraEditors.XtraMessageBox.Show(UserLookAndFeel.Default, OwnerWindow, text, caption, button, icon);
                }
        }
        else
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show(UserLookAndFeel.Default, OwnerWindow, text, caption, button, icon);
        }
    }

    /// <summary>
    /// Returns the selected option index on OK and -1 on cancel or on a general exception. An
    /// InvalidOperationException instead gives 0; its catch must stay ahead of the general one to
    /// be reached.
    /// </summary>
    public int SelectSyncWay(iConfigurationAPP _configuration)
    {
      int result = -1;
      try
      {
        Trace.WriteLine(String.Format("SelectSyncWay start"));

        result = SelectSyncWayFromForm(_configuration);

        Trace.WriteLine(String.Format("SelectSyncWay stop"));
      }
      catch (InvalidOperationException ex)
      {
        WriteLog(string.Format("ex1 : {0}", ex.Message));
        Trace.WriteLine(String.Format("SelectSyncWay InvalidOperationException : {0}", ex.Message));
        result = 0;
      }
      catch (Exception ex)
      {
        WriteLog(string.Format("ex : {0}", ex.Message));
        Trace.WriteLine(String.Format("SelectSyncWay Exception : {0}", ex.Message));
        result = -1;
      }

      Trace.WriteLine(String.Format("SelectSyncWay vraci : {0}", result));

      return result;
    }

    protected int SelectSyncWayFromForm(iConfigurationAPP _configuration)
    {
        int result = -1;
        SyncWayForm SWF = new SyncWayForm();
        FormSkin fs = new FormSkin(_configuration);
        SWF.Skin = fs;
        if (SWF.ShowDialog(OwnerWindow) == DialogResult.OK)
        {
            result = SWF.groupBox1.SelectedIndex;
        }

        return result;
    }


    /// <summary>
    /// Stops only new threads from SynchronizeEx. The timer keeps ticking, but each tick returns
    /// from SynchronizeEx without starting a run, and a run already in progress continues.
    /// </summary>
    public void Close()
    {
      NoSyncThread = true;
    }

    protected void RaiseProgressEvent(ProgressEventArgs ea)
    {
      if (_progress != null)
        _progress(this, ea);
    }
    #endregion

    /// <summary>
    /// Replaces the block set and passes its address book to the engine. DeviceID and the other
    /// engine dependencies set in the constructor stay as they were.
    /// </summary>
    internal void SetExternalBlocks(IFs _Blocks)
    {
      ExternBlocks = _Blocks;
      SyncEngine.DevAddressBook = ExternBlocks._addressBook;
    }
    protected internal delegate void dOneParam(string _string);
    public delegate System.Windows.Forms.Form dFormVoidParam();
    public delegate void dOneBoolParam(bool aText);
    public delegate bool dBoolVoidParam();
    /// <summary>
    /// Signature of folderConfiguration, used to marshal it to OwnerWindow's thread through Invoke.
    /// </summary>
    private delegate string dFolderConfiguration();
    public delegate void dOneStringParam(string aText);
    public delegate int dSelectSyncWayFormDelegate(iConfigurationAPP _configuration);
    /// <summary>
    /// Matches ShowMessageBox so that it can re-invoke itself through OwnerWindow.Invoke.
    /// </summary>
    public delegate DialogResult dMessageBoxDelegate(string text, string caption, MessageBoxButtons button, MessageBoxIcon icon);

  }
}
