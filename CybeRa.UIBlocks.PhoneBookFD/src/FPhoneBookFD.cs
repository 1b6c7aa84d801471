/*
 * Shows a phone book table from the SIM in a grid and lets the user reload, add, edit, delete and
 * dial entries, copy one to the address book, and switch the FDN lock using PIN2. The constructor
 * stores the shared blocks and subscribes to phoneBookFD and device events. onShow and line-state
 * changes call RefreshForm, which either starts an asynchronous load through LoadingSIM or reuses
 * the cached lock state. The load ends in EventDataCorrect2 or EventHandlerSimError2. Lock changes
 * run on a worker thread that blocks the GUI through SetGUIThreadSafe, calls back into the UI
 * thread through ChangePIN2, and unblocks through the static SetGUI event. The fields cur,
 * activeForm and _lockFDNStatus carry state between these steps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.TextManager;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Threading;
using CybeRa.UIBlocks.AddressBook;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using System.Diagnostics;
using CybeRa.UIBlocks.AddressBookSync;


namespace CybeRa.UIBlocks.PhoneBookFD {
  public partial class FPhoneBookFD : cCybeRaUserControl {
    /// <summary>
    /// Group and parameter keys read from configManager in addStripMenuItem_Click to choose how a
    /// formatted name is split into first and last name.
    /// </summary>
    private const string CONST_ADDRESBOOK_GROUP_NAME = "ADDRESSBOOK";
    private const string CONST_ADDRESBOOK_PARAM_FULLNAMEORDER = "FULLNAMEORDER";
    /// <summary>
    /// Supplies the table, the load, the lock, the delete and the PIN operations, and raises the
    /// data and error events handled below.
    /// </summary>
    private cPhoneBookFD phoneBookFD;
    private iTextManager textManager;
    /// <summary>
    /// pri spravne prace obsahuje hlavni instanti cAddressBook pro ziskani dat jmena osob pro SIM kontakty.
    /// </summary>
    private CybeRa.UIBlocks.Interfaces.iAddressBookInterface addressBook;
    private CybeRa.UIBlocks.Interfaces.iCallManager callManager;
    /// <summary>
    /// umozni pracovat s device - zjistit neco o stavu on-line
    /// </summary>
    private CybeRa.UIBlocks.Interfaces.DeviceManager.iDeviceManagerInterface deviceManager;
    /// <summary>
    /// Its LineState drives the status passed to phoneBookFD and the enabling of the context menu,
    /// and its DeviceLineStateChanged event triggers RefreshForm.
    /// </summary>
    private CybeRa.UIBlocks.Interfaces.DeviceManager.iDevice device;
    CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP configManager;
    /// <summary>
    /// Last lock state read successfully by LockState; RefreshForm and textManager_OnChanged redraw
    /// the status bar from it without querying the SIM again.
    /// </summary>
    private bool _lockFDNStatus = false;
    /// <summary>
    /// pomocna aby se nezjistovat nejaky stav kazdy sekundu a pokud je formular 
    /// neaktivni
    /// </summary>
    private bool activeForm = true;
    /// <summary>
    /// Obsahuje odkazy na vsechny dulezite bloky vcetne FormClass Bloku HW-SW
    /// </summary>
    private IFs ExternBlocks;

    /// <summary>
    /// Read-only view; only LockState changes the backing field.
    /// </summary>
    public bool LockFDNStatus {
      get { return _lockFDNStatus; }
    }

    /// <summary>
    /// predavane parametry jsou nutne
    /// </summary>
    /// <param name="_phoneBookFD">prace se SIM kontakty</param>
    /// <param name="_Blocks">odkazy na bloky aplikace</param>
    public FPhoneBookFD(cPhoneBookFD _phoneBookFD, IFs _Blocks) {
      // Must run before the assignments and subscriptions below, because ComponentTexts and the
      // handlers use the designer-created controls.
      InitializeComponent();
      phoneBookFD = _phoneBookFD;
      textManager = _Blocks._textManager;
      addressBook = _Blocks._dbAddressBook;
      deviceManager = _Blocks._deviceManager;
      callManager = _Blocks._callManager;
      device = _Blocks._device;
      configManager = _Blocks._configManager;
      ExternBlocks = _Blocks;
      //registrace události error - obsahuje jazykove zavisly text chyb
     
      phoneBookFD.EventInfoError += new EventHandlerInfoError(phoneBookFD_EventHandlerSimError);
      //registrace události data correct - v pripade odaleni SIM se nenaplni datove 
      //nepridatelne kontakty
      phoneBookFD.EventDataCorrect += new EventHandler(phoneBookFD_EventDataCorrect);
      //udalost - zmena device stavu line
      device.DeviceLineStateChanged += new CybeRa.UIBlocks.Interfaces.DeviceManager.dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
      //registrace udalosti zmeny textu
      textManager.OnChanged += new EventHandler(textManager_OnChanged);
      //nastaveni textu do GUI
      ComponentTexts();
      // Gives phoneBookFD the current line state before the first onShow, since later updates
      // arrive only through DeviceLineStateChanged.
      phoneBookFD.SetDeviceStatus(device.LineState.ToString());
      // SetGUI is static, so this subscription joins one event shared by all instances; LockFDN
      // and UnLockFDN raise it from the worker thread, and the handler marshals to this control's
      // UI thread.
      SetGUI += new SetGUIHandler(FPhoneBookFD_SetGUI);
    }

    /// <summary>
    /// Parameters for SetGUIThreadSafe; BlockGUI true disables the buttons, starts the marquee and
    /// shows the wait cursor, and false reverses this. The defaults are BlockGUI false and
    /// OnLineDevice true.
    /// </summary>
    public class SetGUIEventArgs : EventArgs {
      private bool _BlockGUI;
      public bool BlockGUI {
        get {
          return _BlockGUI;
        }
        set {
          _BlockGUI = value;
        }
      }
      private bool _OnLineDevice;
      public bool OnLineDevice {
        get {
          return _OnLineDevice;
        }
        set {
          _OnLineDevice = value;
        }
      }
      public SetGUIEventArgs() {
        OnLineDevice = true;
        BlockGUI = false;
      }
    }
    public delegate void SetGUIHandler(object sender, SetGUIEventArgs e);
    public static event SetGUIHandler SetGUI;
    /// <summary>
    /// Forwards the shared event to the thread-safe setter, so it may be raised from any thread.
    /// </summary>
    private void FPhoneBookFD_SetGUI(object sender, SetGUIEventArgs e) {
      SetGUIThreadSafe(e);
    }

    /// <summary>
    /// Delegate shapes used with Invoke so that the methods below can re-enter themselves on the UI
    /// thread.
    /// </summary>
    private delegate void dNoParam();
    private delegate void dOneBoolParam(bool _value);
    private delegate void dOneParam(string _string);

    /// <summary>
    /// tisk komponent formulare
    /// </summary>
    private void ComponentTexts() {
      // Replaces the designer captions, which hold only text keys such as JT_SPB_btNew, with
      // translated text; runs at construction and again on each textManager.OnChanged.
      this.Text = textManager.GetText("JT_SPB_FD_fmTitle");
      gridCol_luid.Caption = textManager.GetText("JT_SPB_Position");
      gridCol_phoneNumber.Caption = textManager.GetText("JT_SPB_PhoneNumber");
      gridCol_formattedName.Caption = textManager.GetText("JT_SPB_Name");
      rbPG_Record.Text = textManager.GetText("JT_SPB_Record");
      bt_New.Caption = textManager.GetText("JT_SPB_btNew");
      bt_Edit.Caption = textManager.GetText("JT_SPB_btEdit");
      bt_Delete.Caption = textManager.GetText("JT_SPB_btDelete");
      bt_Load.Caption = textManager.GetText("JT_SPB_btLoad");
      bt_Dial.Caption = textManager.GetText("JT_SPB_btDial");
      bt_Lock.Caption = textManager.GetText("JT_SPB_btLock");
      DialStripMenuItem.Text = textManager.GetText("JT_SPB_btDial");
      addStripMenuItem.Text = textManager.GetText("JT_SPB_cmAddToAB");
      newStripMenuItem.Text = textManager.GetText("JT_SPB_btNew");
      editStripMenuItem.Text = textManager.GetText("JT_SPB_btEdit");
      deleteStripMenuItem.Text = textManager.GetText("JT_SPB_btDelete");
      ViewPageGroup.Text = textManager.GetText("JT_AB0146");
      ContactButItem.Caption = textManager.GetText("JT_AB0147");
      SyncButItem.Caption = textManager.GetText("JT_AB0148");
      SIMButItem.Caption = textManager.GetText("JT_AB0149");
      FDNButItem.Caption = textManager.GetText("JT_AB0150");
      OtherPageGroup.Text = textManager.GetText("JT_SPB_Others");
    }

    /// <summary>
    /// kontroluje jestli bude nebo nebude zobrazit chybu s nenactenymi kontakty
    /// </summary>
    /// <returns></returns>
    private bool IfDataLoaded() {
      // Guard shared by every contact action: when nothing is loaded it shows a message and
      // returns false, so the caller stops.
      if (!phoneBookFD.DataLoaded) {
        XtraMessageBox.Show(textManager.GetText("JT_SPB_Message02"));
        return false;
      }
      return true;
    }

    /// <summary>
    /// nastavi nebo ne jednotlive BarButtonItems
    /// </summary>
    /// <param name="_tf">hodnota bool</param>

    private void SetButtons(bool _tf) {
      // Called from both UI and worker paths, so it re-enters itself on the UI thread before
      // touching the ribbon items.
      if (this.InvokeRequired) {
        this.Invoke(new dOneBoolParam(this.SetButtons), new object[] { _tf });
      } else {
        bt_Load.Enabled = _tf;
        bt_New.Enabled = _tf;
        bt_Edit.Enabled = _tf;
        bt_Delete.Enabled = _tf;
        bt_Dial.Enabled = _tf;
        bt_Lock.Enabled = _tf;
      }
    }

    /// <summary>
    /// Jestli je zjisten stav se udela neco, kdyz neni nic vse se vymaze.
    /// </summary>
    private void LockState() {
      // Marshals to the UI thread because LockFDN and UnLockFDN call it from the worker thread.
      if (this.InvokeRequired) {
        this.Invoke(new dNoParam(this.LockState));
        return;
      }
      bool lock_state;
      // When the query fails the caption is cleared and _lockFDNStatus keeps its previous value.
      if (phoneBookFD.LockState(out lock_state)) {
        _lockFDNStatus = lock_state;
        WriteFDNStatusInStatusBar(lock_state);
      } else {
        txLocked.Caption = String.Empty;
      }
    }

    /// <summary>
    /// Zapise text do statusbaru o lock stavu spolu s podbarvenim barvou pozadi 
    /// statusbaru.
    /// </summary>
    /// <param name="_lock"></param>
    private void WriteFDNStatusInStatusBar(bool _lock) {
      // Image indexes 0 and 1 are the two lock images keyed in imageList1; a locked SIM also turns
      // the status bar red.
      if (_lock) {
        txLocked.Caption = textManager.GetText("JT_SPB_Locked");
        txLocked.ImageIndex = 0;
        this.ribbonStatusBar1.BackColor = Color.Red;
      } else {
        txLocked.Caption = textManager.GetText("JT_SPB_Unlocked");
        txLocked.ImageIndex = 1;
        this.ribbonStatusBar1.BackColor = Color.White;
      }
    }
    /// <summary>
    /// Cursor saved before switching to the wait cursor; EventDataCorrect2, EventHandlerSimError2
    /// and SetGUIs restore it.
    /// </summary>
    private Cursor cur;
    /// <summary>
    /// prida thread na nacteni z SIM 
    /// </summary>
    private void LoadingSIM() {
      if (this.InvokeRequired) {
        this.Invoke(new dNoParam(this.LoadingSIM));
      } else {
        // Buttons are disabled even when the SIM is not ONLINE, and in that case nothing
        // re-enables them here.
        SetButtons(false); //nesmi pri nacitani nic delat
        if (phoneBookFD.FormSimStatus(activeForm) == eFormSimStatus.ONLINE) {
          txLocked.Caption = String.Empty;
          cur = this.Cursor;
          this.Cursor = Cursors.WaitCursor;
          System.Diagnostics.Trace.WriteLine("***** gridControl.InvokeRequired = " + (gridControl.InvokeRequired ? "TRUE" : "FALSE"));
          reposPrgBar.Stopped = false;
          // While DataCorrect is false and the line is ONLINE, contextMenuStrip1_Opening cancels
          // the menu, so no row action can run mid-load.
          phoneBookFD.DataCorrect = false;
          // Unbinds the grid so it does not show the table while it is being refilled.
          gridControl.DataSource = null;
          // The load completes asynchronously. EventDataCorrect2 restores the cursor, stops the
          // marquee and enables the buttons; on error EventHandlerSimError2 restores only the
          // cursor and the marquee.
          phoneBookFD.StartFillData();
        }
      }
    }

    private void CloseForm() {
      if (this.InvokeRequired) {
        this.Invoke(new dNoParam(this.CloseForm));
        return;
      }
      this.Close();
    }

    /// <summary>
    /// Kod si naplhuje datovy grid, zpracuje zamceni a nastavi tlacitka
    /// </summary>
    private void EventDataCorrect2() {
      // Raised by phoneBookFD, possibly from another thread, so it marshals before binding the
      // grid.
      if (this.InvokeRequired) {
        this.Invoke(new dNoParam(this.EventDataCorrect2));
        return;
      }
      gridControl.DataSource = phoneBookFD.PhoneBookFD;
      reposPrgBar.Stopped = true;
      this.Cursor = cur;
      SetButtons(true);
      // Reads the lock state last, so the status bar reflects the SIM after the new table is
      // bound.
      LockState();
    }

    /// <summary>
    /// cisti data, povoli tlacitka a zavisle na eSIMStatus url nahraje data       
    /// </summary>
    private void RefreshForm() {
      // Runs on onShow and on every line-state change, and clears the lock caption first so a
      // stale status is never shown.
      if (this.InvokeRequired) {
        this.Invoke(new dNoParam(this.RefreshForm));
        return;
      }
      txLocked.Caption = String.Empty;
      txLocked.ImageIndex = -1;
      eFormSimStatus state = phoneBookFD.FormSimStatus(activeForm);
      if (state == eFormSimStatus.ONLINE) {
        SetButtons(true);
        phoneBookFD.SetSimType();
        // Loads only once per loaded state; when data is already present it redraws the status
        // from the cached lock value instead of querying.
        if (!phoneBookFD.DataLoaded) {
          System.Diagnostics.Trace.WriteLine("LoadingSIM();");
          LoadingSIM();
        } else {
          System.Diagnostics.Trace.WriteLine("LockState();");
          WriteFDNStatusInStatusBar(LockFDNStatus);
        }
      } else {
        // When not ONLINE, the buttons are disabled and the table is emptied.
        SetButtons(false);
        phoneBookFD.ClearTable();
      }
    }

    /// <summary>
    /// vola se kdyz pada udalost - error
    /// </summary>
    /// <param name="_string">chybovy string</param>
    private void EventHandlerSimError2(string _string) {
      if (this.InvokeRequired) {
        this.Invoke(new dOneParam(this.EventHandlerSimError2), new object[] { _string });
      } else {
        // Stops the marquee and restores the cursor saved by LoadingSIM, but leaves the buttons in
        // their current state.
        reposPrgBar.Stopped = true;
        this.Cursor = cur;
        XtraMessageBox.Show(_string, textManager.GetText("JT_AB9000"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// struktura slouzi pri FNE roli pro predavani parametru 
    /// </summary>
    /// <param name="_typ">I - insert, E - Edit</param>
    /// <returns>vraci aktualni stav</returns>
    private sPhoneBookFD NaplnStruct(char _typ) {
      // Builds the data for FContact. 'E' copies the first selected grid row. 'I' takes
      // phoneBookFD.NextPosition as luid with empty name and number, so NextPosition 5 gives luid
      // "5". Any other character gives all fields empty.
      sPhoneBookFD result_sPhoneBookFD = new sPhoneBookFD();
      switch (_typ) {
        case 'E':
          // Indexes selItem[0] without checking the length, so callers must ensure a row is
          // selected, as EditContact does.
          int[] selItem = gridView.GetSelectedRows();
          result_sPhoneBookFD.luid = gridView.GetDataRow(selItem[0])["luid"].ToString();
          result_sPhoneBookFD.phoneNumber = gridView.GetDataRow(selItem[0])["phoneNumber"].ToString();
          result_sPhoneBookFD.formattedName = gridView.GetDataRow(selItem[0])["formattedName"].ToString();
          break;
        case 'I':
          result_sPhoneBookFD.luid = phoneBookFD.NextPosition.ToString();
          result_sPhoneBookFD.phoneNumber = "";
          result_sPhoneBookFD.formattedName = "";
          break;
        default:
          result_sPhoneBookFD.luid = "";
          result_sPhoneBookFD.phoneNumber = "";
          result_sPhoneBookFD.formattedName = "";
          break;
      }
      return result_sPhoneBookFD;
    }


    private void DialContact() {
      if (!IfDataLoaded()) {
        return;
      }
      // Stops when no cell is focused; otherwise it dials the number of the first selected row.
      if (gridView.FocusedValue == null) {
        return;
      }
      int[] selItem = gridView.GetSelectedRows();
      string _tmpPN = gridView.GetDataRow(selItem[0])["phoneNumber"].ToString();
      callManager.Dial(_tmpPN);
    }

    private void NewContact() {
      if (!IfDataLoaded()) {
        return;
      }
      // Treats the phone book as full when used equals total, for example 100 of 100, and opens no
      // form.
      if (phoneBookFD.PhoneBookFDInfo.totalRecords == phoneBookFD.PhoneBookFDInfo.usedRecords) {
        XtraMessageBox.Show(textManager.GetText("JT_SPB_Error06")	//Telefonní seznam je plný.
);
      } else {
        // Opens FContact modelessly; the form receives phoneBookFD to perform the write.
        FContact fCon = new FContact(textManager, phoneBookFD, addressBook, NaplnStruct('I'));
        fCon.Show();
      }
    }

    private void EditContact() {
      if (!IfDataLoaded()) {
        return;
      }
      if (gridView.GetSelectedRows().Length == 0) {
        return;
      }
      FContact fCon = new FContact(textManager, phoneBookFD, addressBook, NaplnStruct('E'));
      fCon.Show();
    }

    private void DeleteContact() {
      if (!IfDataLoaded()) {
        return;
      }
      if (gridView.FocusedValue == null) {
        return;
      }
      // Only an explicit Yes continues; closing the box counts as No.
      if (XtraMessageBox.Show(textManager.GetText("JT_SPB_Message01")	//Opravdu vymazat?
, "", MessageBoxButtons.YesNo) != DialogResult.Yes) {
        return;
      }
      int[] selItem = gridView.GetSelectedRows();
      // The grid row is removed only when DeleteSim reports success, so a failed SIM delete leaves
      // the grid unchanged.
      if (phoneBookFD.DeleteSim(Convert.ToInt32(gridView.GetDataRow(selItem[0])["luid"]))) {
        gridView.DeleteSelectedRows();
      }

    }

    #region udalosti textManager i Device

    /// <summary>
    /// udalost z textManagera o tom ze ma zmenit texty
    /// </summary>
    /// <param name="_sender">parametr udalosti</param>
    /// <param name="_e">parametr udalosti</param>
    private void textManager_OnChanged(object _sender, EventArgs _e) {
      ComponentTexts();
      // Redraws the lock caption in the new language from the cached value, without querying the
      // SIM.
      WriteFDNStatusInStatusBar(LockFDNStatus);
    }


    #endregion

    #region udalosti generovane formularem FPhoneBookFD


    /// <summary>
    /// fall nastane kdyz data v tabulce korektni
    /// </summary>
    /// <param name="_sender">odesilatel</param>
    /// <param name="_e">argument</param>
    private void phoneBookFD_EventDataCorrect(object _sender, EventArgs _e) {
      EventDataCorrect2();
    }

    /// <summary>
    /// slouzi k obsluze dotazu do SIM
    /// </summary>
    /// <param name="_sender">odesilatel</param>
    /// <param name="_e">argument</param>
    private void phoneBookFD_EventHandlerSimError(object _sender, EventArgsInfoError _e) {
      // Translates the message key and appends the error type, giving text, two spaces, the type,
      // then a trailing space.
      string _tmpStr = String.Format("{0}  {1} ", textManager.GetText(_e.ErrorMessage), _e.ErrorType);
      EventHandlerSimError2(_tmpStr);
    }

    #endregion

    #region udalosti z device manager

    private void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e) {
      // Updates phoneBookFD with the new line state before RefreshForm asks it for FormSimStatus.
      phoneBookFD.SetDeviceStatus(device.LineState.ToString());
      RefreshForm();

    }

    #endregion

    #region udalosti z ovladacich prvku

    private void bt_Load_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      LoadingSIM();	// Jen aby uzivatel mohl datagrid obnovit.
    }

    private void bt_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      NewContact();
    }

    private void bt_Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      DeleteContact();
    }

    private void bt_Dial_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      DialContact();
    }

    private void bt_Edit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      EditContact();
    }

    /// <summary>
    /// Zajisti zavolani formulare pro zadani HESLA2 aby slo nastavit/zrusit FD
    /// vlastni vypocet co se provadi a kdy se provadi se provadi vsak o patro vyse
    /// </summary>
    /// <param name="sender">parametr udalosti</param>
    /// <param name="e">parametr udalosti</param>
    private void btLock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      bool lock_state;
      // Stops when the current lock state cannot be read, because the state decides whether to
      // lock or unlock.
      if (!phoneBookFD.LockState(out lock_state)) {
        return;
      }
      SOLRITOR.Communication.ATCOMMANDS.sATClientPhoneBookMemoryStorageInfo tmpPhoneBookFDInfo = phoneBookFD.PhoneBookFDInfo;
      phoneBookFD.FormSimStatus(false);
      string Sim_pin2;
      FPIN2 fpin2 = new FPIN2(phoneBookFD, textManager);
      FormSkin tmpSkin = new FormSkin(configManager);
      fpin2.Skin = tmpSkin;
      // Cancelling the PIN2 dialog aborts without changing anything.
      if (fpin2.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
        Sim_pin2 = fpin2.Pin2;
      } else {
        return;
      }
      // Passes the current state: true (locked) leads to unlocking and false leads to locking.
      ChangeFDNStatusInThread(lock_state, Sim_pin2);
    }

    /// <summary>
    /// Blocks the GUI on the calling thread before starting the worker; the worker unblocks it
    /// through SetGUI when done. For example, _lock true starts UnLockFDN with pin2 as its
    /// argument.
    /// </summary>
    public void ChangeFDNStatusInThread(bool _lock, string pin2) {
      System.Threading.Thread thdChane = null;
      if (_lock) {
        thdChane = new Thread(UnLockFDN);
      } else {
        thdChane = new Thread(LockFDN);
      }
      SetGUIEventArgs param = new SetGUIEventArgs();
      param.BlockGUI = true;
      SetGUIThreadSafe(param);
      thdChane.Start(pin2);
    }

    /// <summary>
    /// Pokud se nezadava PIN2 zde
    /// </summary>
    /// <param name="_pin2"></param>
    public void LockFDN(object _pin2) {
      // Runs on the worker thread. ChangePIN2 is passed as a callback through which phoneBookFD
      // can ask the UI for a new PIN2 given a PUK2 value.
      string Sim_pin2 = _pin2 as String;
      phoneBookFD.LockFDN(Sim_pin2, new dOneStringParamBool(ChangePIN2));
      // LockState marshals itself, so refreshing the status from this thread is allowed.
      LockState();
      SetGUIEventArgs param = new SetGUIEventArgs();
      param.BlockGUI = false;
      // Raises the shared static event; the null check covers the case with no subscribers.
      if (SetGUI != null) {
        SetGUI(this, param);
      }
    }

    public void UnLockFDN(object _pin2) {
      string Sim_pin2 = _pin2 as String;
      phoneBookFD.UnlockFDN(Sim_pin2, new dOneStringParamBool(ChangePIN2));
      LockState();
      SetGUIEventArgs param = new SetGUIEventArgs();
      param.BlockGUI = false;
      if (SetGUI != null) {
        SetGUI(this, param);
      }
    }

    /// <summary>
    /// Blocks the worker thread with Invoke until the dialogs in ChangePIN2ByForm close, then
    /// returns their result.
    /// </summary>
    public bool ChangePIN2(string _puk2) {
      return (bool)base.Invoke(new dOneStringParamBool(ChangePIN2ByForm), _puk2);
    }

    /// <summary>
    /// Asks twice for the new PIN2 and calls AuthenticationPUK2 only when both entries match. A
    /// mismatch shows Error15, a failed authentication shows Error14, and cancelling either dialog
    /// returns false with no message.
    /// </summary>
    public bool ChangePIN2ByForm(string _puk2) {
      bool result = false;
      FPIN2 fpin2 = new FPIN2(phoneBookFD, textManager, true);
      FormSkin tmpSkin = new FormSkin(configManager);
      fpin2.Skin = tmpSkin;
      if (fpin2.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
        string _pin2 = fpin2.Pin2;
        // Clears the first entry so the repeat dialog starts empty and the two values are typed
        // independently.
        fpin2.ClearPin2();
        fpin2.RepeatPIN2 = true;
        if (fpin2.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
          string newPin = fpin2.Pin2;
          if (_pin2 == newPin) {
            System.Diagnostics.Trace.WriteLine("Oba PIN5 jsou stejne. Muzu s tim neco udelat.");
            result = phoneBookFD.simPinManagement.AuthenticationPUK2(_puk2, newPin);

            System.Diagnostics.Trace.WriteLine(String.Format("AuthenticationPUK2 vratila : {0}", result.ToString()));
            if (!result) {
              phoneBookFD.DisplayInfoError("JT_SPB_Error14");
            }
          } else {
            phoneBookFD.DisplayInfoError("JT_SPB_Error15");
          }
        }
      }
      return result;
    }
    #endregion


    protected override void onShow() {
      System.Diagnostics.Trace.WriteLine(String.Format("FPhoneBookFD_Activated start : {0}", DateTime.Now.ToLongTimeString()));
      // activeForm must be set before RefreshForm, because FormSimStatus receives it.
      activeForm = true;
      // Exceptions from the refresh are only traced, so showing the control never fails because of
      // the SIM.
      try {
        RefreshForm();
        System.Diagnostics.Trace.WriteLine(String.Format("FPhoneBookFD_Activated end : {0}", DateTime.Now.ToLongTimeString()));
      } catch (Exception exception) {
        System.Diagnostics.Trace.WriteLine(String.Format("FPhoneBookFD_Activated end  at {0} with excpetion : {1}", DateTime.Now.ToLongTimeString(), exception.Message));
      }
    }

    /// <summary>
    /// Marks the control inactive; later FormSimStatus calls receive false.
    /// </summary>
    protected override void onHide() { activeForm = false; }

    public delegate void SetGUICallback(SetGUIEventArgs e);

    /// <summary>
    /// Entry point usable from any thread; it re-enters itself on the UI thread before changing
    /// controls.
    /// </summary>
    public void SetGUIThreadSafe(SetGUIEventArgs e) {
      if (InvokeRequired) {
        SetGUICallback d = new SetGUICallback(SetGUIThreadSafe);
        this.Invoke(d, new object[] { e });
      } else {
        SetGUIs(e);
      }
    }

    private void SetGUIs(SetGUIEventArgs e) {
      // Buttons and marquee move in opposite directions: blocking disables the buttons and starts
      // the marquee, because Stopped becomes false.
      SetButtons(!e.BlockGUI);
      reposPrgBar.Stopped = !e.BlockGUI;
      if (e.BlockGUI) {
        // Saves the current cursor for the later unblock call; the unblock branch restores
        // whatever was saved last.
        cur = this.Cursor;
        this.Cursor = Cursors.WaitCursor;
      } else {
        this.Cursor = cur;
      }
    }


    private void DialStripMenuItem_Click(object sender, EventArgs e) {
      DialContact();
    }

    private void newStripMenuItem_Click(object sender, EventArgs e) {
      NewContact();
    }

    private void editStripMenuItem_Click(object sender, EventArgs e) {
      EditContact();
    }

    private void deleteStripMenuItem_Click(object sender, EventArgs e) {
      DeleteContact();
    }

    /// <summary>
    /// Copies the first selected row to the address book, splitting formattedName into first and
    /// last name in the configured order and storing the number as PhoneMobile.
    /// </summary>
    private void addStripMenuItem_Click(object sender, EventArgs e) {
      if (!IfDataLoaded()) {
        return;
      }
      int[] selItem = gridView.GetSelectedRows();
      if (selItem.Length > 0) {
        CybeRa.UIBlocks.Interfaces.ContactStruct _tmpc = new CybeRa.UIBlocks.Interfaces.ContactStruct();
        String _tmpstr = String.Empty;
        String _fname = String.Empty;
        String _lname = String.Empty;
        String _title = String.Empty;
        // The configured name order decides which part of formattedName becomes FirstName and
        // which becomes LastName.
        String name_order = configManager.GetParameter(CONST_ADDRESBOOK_GROUP_NAME, CONST_ADDRESBOOK_PARAM_FULLNAMEORDER) as string;
        SOLRITOR.Communication.OBEX.eFormatedNameOrder nameOder = CybeRa.UIBlocks.AddressBook.Support.GetNameOrderFromString(name_order);

        _tmpstr = gridView.GetDataRow(selItem[0])["formattedName"] as string;
        ContactData.DeparseFormatedName(_tmpstr, ref _fname, ref _lname, nameOder);
        _tmpc.FirstName = _fname;
        _tmpc.LastName = _lname;
        _tmpc.PhoneMobile = gridView.GetDataRow(selItem[0])["phoneNumber"] as String;
        addressBook.AddNewContact(_tmpc);
      }
    }

    private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
      System.Diagnostics.Trace.WriteLine(String.Format("phoneBookFD.DataCorrect : {0}", phoneBookFD.DataCorrect.ToString()));
      // While ONLINE and still loading (DataCorrect false), the menu is not opened at all; when
      // offline it opens with every item disabled.
      if (device.LineState == eLineState.ONLINE) {
        if (!phoneBookFD.DataCorrect) {
          e.Cancel = true;
          return;
        }
      }
      // All row items are enabled only when the line is ONLINE.
      DialStripMenuItem.Enabled = (device.LineState == eLineState.ONLINE) ? true :
                                                                             false;
      addStripMenuItem.Enabled = (device.LineState == eLineState.ONLINE) ? true :
                                                                             false;
      newStripMenuItem.Enabled = (device.LineState == eLineState.ONLINE) ? true :
                                                                             false;
      editStripMenuItem.Enabled = (device.LineState == eLineState.ONLINE) ? true :
                                                                             false;
      deleteStripMenuItem.Enabled = (device.LineState == eLineState.ONLINE) ? true :
                                                                             false;
    }


    /// <summary>
    /// The View buttons hand over to the other forms held in ExternBlocks.
    /// </summary>
    private void ContactButItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      ExternBlocks._abForm.DisplayForm();
    }

    private void SyncButItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      ExternBlocks._absForm.DisplayForm();
    }

    private void SIMButItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      ExternBlocks._simForm.DisplayForm();
    }

    /// <summary>
    /// Forces FDNButItem back to down and the other view buttons up, so this view always stays
    /// marked as the current one.
    /// </summary>
    private void SetViewCheckButtons() {
      ContactButItem.Down = false;
      FDNButItem.Down = true;
      SIMButItem.Down = false;
    }
    /// <summary>
    /// Any toggle of the check button is undone through SetViewCheckButtons.
    /// </summary>
    private void FDNButItem_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
      SetViewCheckButtons();
    }
  }
}
