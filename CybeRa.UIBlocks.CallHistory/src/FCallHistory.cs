/*
 * Shows call history from a cDB_DS data source in a DevExpress grid, as a flat list or grouped by
 * call date, and lets the user dial, send an SMS, add a contact or delete rows from a context
 * menu, export the list to a text file, and keep the grid layout. A refresh is split across
 * threads. ActualizeData starts a background thread that waits to claim the static dataRefreshRun
 * flag, unbinds the grid and calls dbDS.ActualizeDataEx. When dbDS raises EventKonecAktualizace,
 * KonecAktualizaceHandler rebinds the grid and releases the flag. Most UI-touching methods check
 * InvokeRequired and re-run themselves on the UI thread, because device, store and data events can
 * arrive from other threads. The grid layout is saved as Base64 to configuration in onClose.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Filtering;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.Log;
using SOLRITOR.Communication.Interfaces;

namespace CybeRa.UIBlocks.CallHistory {
  public partial class FCallHistory : cCybeRaUserControl {
    #region Variables definition
    #region Internal 
    cDB_DS dbDS;
    iDevice device;
    iTextManager textManager;
    iCallManager callManager;
    iCallStoreChanged callStoreChange;
    iAddressBookInterface addressBook;
    iSmsEditor smsEditor;
    iLogInterface loger;
    iConfigurationAPP configManager;

    /// <summary>
    /// True while the grid is a flat list and false while it is grouped by date. ActualizeForm
    /// reads it to decide whether grouping must be reapplied after rebinding.
    /// </summary>
    private bool listView;
    /// <summary>
    /// Tracks whether groups are currently collapsed so that btColExp can toggle. GroupSettings
    /// resets it to false because it expands every group.
    /// </summary>
    private bool collapse;

    /// <summary>
    /// Static, so it is shared by every instance of this control. When set, a refresh has been
    /// claimed and not yet finished. Access goes through dataLock.
    /// </summary>
    private static bool dataRefreshRun;
    /// <summary>
    /// Base64 text of a saved grid layout, which Reset Layout decodes and restores.
    /// </summary>
    private string OriginalLayout;

    /// <summary>
    /// Number from the row last right-clicked on its indicator. The Dial, SMS and Add Contact items
    /// act on this value, not on the focused row.
    /// </summary>
    private string actualNumber = "";
    private object dataLock = new object();
    /// <summary>
    /// When false, the row indicator handler also clears the indicator image.
    /// </summary>
    private bool indicatorIcon = true;

    #endregion

    #region External 
    /// <summary>
    /// Raised after the user confirms a delete and the rows have been removed from dbDS.
    /// </summary>
    public event System.EventHandler CallHistListChanged;
    #endregion
    #endregion Variables definition
    #region Public delegate

    /// <summary>
    /// Delegate types used only to marshal the matching methods onto the UI thread through Invoke
    /// or BeginInvoke.
    /// </summary>
    private delegate void dNoParam();
    private delegate void dOneParam(bool tf);
    private delegate void dLineStateParam(eLineState aLState);
    #endregion      
    #region Constructor
    public FCallHistory(cDB_DS _dbDS,
                        iTextManager _textManager,
                        iDevice      _device,
                        iCallManager _callManager,
                        iSmsEditor   _smsEditor,
                        iLogInterface _loger,
                        iCallStoreChanged _callStoreChanged,
                        iAddressBookInterface _addressBook,
                        iConfigurationAPP _configManager
      ) {
      // Turns off the DevExpress check for cross-thread access to bound data, because the bound
      // table is changed from non-UI threads.
      DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

      InitializeComponent();

      device          = _device;
      textManager     = _textManager;
      callManager     = _callManager;
      smsEditor       = _smsEditor;
      loger           = _loger;
      callStoreChange = _callStoreChanged;
      addressBook     = _addressBook;

      // Must run after the fields above are set, since it reads textManager.
      InitFormTexts();

      // Starts the marquee, and stops it only if dbDS already has data; otherwise the grid stays
      // unbound until an update ends.
      prgBar.Stopped  = false;
      dataRefreshRun  = false;
      dbDS            = _dbDS;
      if (dbDS.DataOK) {
        prgBar.Stopped = true;
        ActualizeForm();
      }

      // The designer already attached this handler. Removing it here lets ListSettings below
      // attach it again, so it ends up subscribed exactly once.
      gridView.CustomDrawRowIndicator -= new RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);

      if (callManager != null) {
        callManager.ActiveCallsChanged += new EventHandler<CallChangeEventArgs>(callManager_ActiveCallsChanged);
      }
      // The end of each dbDS update comes back through this event, which rebinds the grid and
      // releases the refresh flag.
      dbDS.EventKonecAktualizace += new EventHandler(KonecAktualizaceHandler);
      textManager.OnChanged += new EventHandler(textManager_OnChanged);
      device.DeviceLineStateChanged += new dDeviceLineStateChanged(device_DeviceLineStateChanged);

      if (callStoreChange != null) {
        callStoreChange.CallStoreChanged += new EventHandler(callStoreChange_CallStoreChanged);
      }

      SetButton();
      SetActionButtons(device.LineState);
      ListSettings();

      configManager = _configManager;
      OriginalLayout = string.Empty;
    }
    #endregion
    #region Private & Protected methods

    /// <summary>
    /// Line state events can come from a device thread, so the handler goes through
    /// SetActionButtons, which marshals to the UI thread.
    /// </summary>
    void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e) {
      SetActionButtons(_e.Device.LineState);
    }

    /// <summary>
    /// ONLINE enables Call Manager and Refresh; every other line state disables both. The Invoke
    /// runs this method again on the UI thread with the same state.
    /// </summary>
    private void SetActionButtons(eLineState aLState) {
      if (this.InvokeRequired) {
        dLineStateParam dItem = new dLineStateParam(SetActionButtons);
        this.Invoke(dItem, new object[] { aLState });
        return;
      }
      switch (aLState) {
        case eLineState.ONLINE:
          if (btCallMng != null) {
            btCallMng.Enabled = true;
            btReload.Enabled = true;
          }
          break;
        default:
          if (btCallMng != null) {
            btCallMng.Enabled = false;
            btReload.Enabled = false;
          }
          break;
      }
    }

    /// <summary>
    /// Replaces the device, call manager and call store. Only the CallStoreChanged subscription is
    /// moved: the old store is unsubscribed first so it stops triggering refreshes here.
    /// </summary>
    public void SetExternBlocks(iDevice     _device      ,
                                iCallManager _callManager,
                                iCallStoreChanged _callStoreChanged
                                ) {
      if(callStoreChange != null) {
        callStoreChange.CallStoreChanged -= new EventHandler(callStoreChange_CallStoreChanged);
      }
      
      device          = _device     ;
      callManager     = _callManager;
      callStoreChange = _callStoreChanged;
      if (callStoreChange != null) {
        callStoreChange.CallStoreChanged += new EventHandler(callStoreChange_CallStoreChanged);
      }
    }
    /// <summary>
    /// Any change in the call store triggers a full reload through UpdateDataGUI.
    /// </summary>
    void callStoreChange_CallStoreChanged(object sender, EventArgs e) {
      UpdateDataGUI();
    }
    /// <summary>
    /// Sets every caption and tooltip from the text engine. Icon columns get a single space so
    /// their headers stay blank. Dial and SMS are cleared because gridView_MouseUp fills them with
    /// the clicked number. Runs again on language change and after a layout reset.
    /// </summary>
    private void InitFormTexts() {
      Text=textManager.TextEngine.GetText("JT_CH_fmCallHistoryT");
      gcCallCount.Caption=textManager.TextEngine.GetText("JT_CH_gcCallCountC");
      gcCallCount.ToolTip = textManager.TextEngine.GetText("JT_CH_gcCallCountTT");
      gcDuration.Caption=textManager.TextEngine.GetText("JT_CH_gcDurationC");
      gcDuration.ToolTip = textManager.TextEngine.GetText("JT_CH_gcDurationTT");
      gcLastCallDate.Caption=textManager.TextEngine.GetText("JT_CH_gcLastCallDateC");
      gcLastCallDate.ToolTip = textManager.TextEngine.GetText("JT_CH_gcLastCallDateTT");
      gcName.Caption=textManager.TextEngine.GetText("JT_CH_gcNameC");
      gcPhoneNumber.Caption=textManager.TextEngine.GetText("JT_CH_gcPhoneNumberC");
      gcTagIcon.ToolTip = textManager.TextEngine.GetText("JT_CH_gcTagIconTT");
      gcTagIcon.Caption = " ";
      gcChannelIcon.ToolTip = textManager.TextEngine.GetText("JT_CH_gcChannelIconTT");
      gcChannelIcon.Caption = " ";
      rPG_ListGroup.Text=textManager.TextEngine.GetText("JT_CH_rPG_ListGroupT");
      btSwitch.Caption=textManager.TextEngine.GetText("JT_CH_btSwitchC");
      btColExp.Caption=textManager.TextEngine.GetText("JT_CH_btColExpC");
      rPG_List.Text=textManager.TextEngine.GetText("JT_CH_rPG_ListT");
      btExportToFile.Caption=textManager.TextEngine.GetText("JT_CH_btExportC");
      rPG_Record.Text=textManager.TextEngine.GetText("JT_CH_rPG_RecordT");
      btDelete.Caption=textManager.TextEngine.GetText("JT_CH_btDeleteC");
      btDial.Caption="";
      btSMS.Caption="";
      popupMenu.Name=textManager.TextEngine.GetText("JT_CH_popupMenuN");

      rPGCallMng.Text = textManager.TextEngine.GetText("JT_CH_rPG_CallMng");
      btCallMng.Caption = textManager.TextEngine.GetText("JT_CH_btCallMng");
      btAddContact.Caption = textManager.TextEngine.GetText("JT_SPB_cmAddToAB");
      btReload.Caption = textManager.TextEngine.GetText("JT_AB0139");
      rPG_Others.Text = textManager.TextEngine.GetText("JT_AB0138");
      ResetLayoutButItem.Caption = textManager.TextEngine.GetText("JT_AB0155");
    }

    private string OtherTexts(string shortCut) {
      return textManager.TextEngine.GetText(shortCut);
    }

    /// <summary>
    /// Flat list mode: removes date grouping, disables Collapse/Expand and sorts newest first. It
    /// attaches the row-number handler that GroupSettings detaches, so switching back and forth
    /// keeps one subscription.
    /// </summary>
    private void ListSettings() {
      listView=true;
      gridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);
      gcLastCallDate.GroupIndex=-1;
      btColExp.Enabled=false;
      gridView.SortInfo.ClearAndAddRange(new GridColumnSortInfo[] {new GridColumnSortInfo(gridView.Columns["lastCallDate"],ColumnSortOrder.Descending)});
    }

    /// <summary>
    /// Grouped mode: groups on the call date, whose designer settings group by date range, expands
    /// all groups and stops drawing row numbers.
    /// </summary>
    private void GroupSettings() {
      if(this.InvokeRequired) {
        dNoParam dConsoleState = new dNoParam(GroupSettings);
        this.Invoke(dConsoleState);
        return;
      }
      listView=false;
      gcLastCallDate.GroupIndex=0;
      btColExp.Enabled=true;
      gcLastCallDate.SortOrder=DevExpress.Data.ColumnSortOrder.Descending;
      gridView.ExpandAllGroups();
      collapse=false;
      gridView.CustomDrawRowIndicator -= new RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);
    }

    /// <summary>
    /// Posts itself with BeginInvoke instead of Invoke, so a caller on another thread returns
    /// before the grid is rebound. After binding DT_Grid, grouping is reapplied if not in list
    /// mode. The marquee is then stopped and the date sort restored. Failures are logged, not
    /// thrown.
    /// </summary>
    private void ActualizeForm() {
      if(this.InvokeRequired) {
        dNoParam dConsoleState = new dNoParam(ActualizeForm);
        BeginInvoke(dConsoleState);
        return;
      }
      try {
        gridControl.DataSource = dbDS.DT_Grid;
        if(!listView)
          GroupSettings();
        SetButton();
        SetPrgBar(true);
        Sort();
      } catch(Exception exce) {
        loger.Write(string.Format("ActualizeForm exception : {0}", exce.Message), eLogLevel.Error);
      }
    }

    /// <summary>
    /// Actualize Data after query over DB. Function synchronize cycle over internal flag 'dataRefreshRun'.
    /// </summary>
    public void ActualizeData() {
      System.Threading.Thread aktualizaceThr = new System.Threading.Thread(new System.Threading.ThreadStart(ActualizeDataInThread));
      // as cDB_DS's update thread: it does not keep the program running once the page is gone
      aktualizaceThr.IsBackground = true;
      aktualizaceThr.Start();
    }

    /// <summary>
    /// Polls every 50 ms until it sets dataRefreshRun itself. A second refresh requested during a
    /// running one therefore waits until KonecAktualizaceHandler clears the flag. The grid is then
    /// unbound before dbDS rebuilds its tables, so the grid does not read them mid-update. The
    /// marquee is started to show work in progress.
    /// </summary>
    private void ActualizeDataInThread() {

      bool run = false;
      do {
        lock (dataLock) {
          run =! dataRefreshRun;
          if (run) {
            dataRefreshRun = true;
          }
        }
        System.Threading.Thread.Sleep(50);
      } while (!run);

      DisconnectDataSource();
      SetPrgBar(false);
      Trace.WriteLine("dbDS.ActualizeDataEx()");
      dbDS.ActualizeDataEx();
    }

    /// <summary>
    /// Uses the synchronous Invoke, so the grid is unbound before the calling thread moves on to
    /// dbDS.ActualizeDataEx.
    /// </summary>
    private void DisconnectDataSource() {
      if (gridControl.InvokeRequired) {
        this.Invoke(new dNoParam(DisconnectDataSource));
        return;
      }
      gridControl.DataSource = null;

    }
    /// <summary>
    /// Public entry point for a reload. After marshalling to the UI thread it only starts the
    /// worker thread; errors while starting it are logged.
    /// </summary>
    public void UpdateDataGUI() {
      if (this.InvokeRequired) {
        this.Invoke(new dNoParam(UpdateDataGUI));
        return;
      }
      try {
        ActualizeData();
      } catch (Exception excep) {
        loger.Write( string.Format("UpdateDataGUI exception : {0}", excep.Message), eLogLevel.Error);
      }
    }


    /// <summary>
    /// true stops the marquee and false starts it.
    /// </summary>
    public void SetPrgBar(bool _tf) {
      if(this.InvokeRequired) {
        dOneParam dConsoleState = new dOneParam(SetPrgBar);
        this.Invoke(dConsoleState, new object[] { _tf });
        return;
      }
      prgBar.Stopped=_tf;
    }

    /// <summary>
    /// Dial and SMS are enabled only when dbDS.ConnIdMatch reports a match.
    /// </summary>
    public void SetButton() {
      if(this.InvokeRequired) {
        dNoParam dConsoleState = new dNoParam(SetButton);
        this.Invoke(dConsoleState);
        return;
      }
      bool connIdOK=dbDS.ConnIdMatch();
      btDial.Enabled=connIdOK;
      btSMS.Enabled=connIdOK;
    }
    #endregion
    #region Events

    /// <summary>
    /// The popup opens only when the user right-clicks the row indicator. The number is read from
    /// the clicked row. It is stored in actualNumber so that the Dial,
    /// SMS and Add Contact items can use it.
    /// </summary>
    private void gridView_MouseUp(object sender, MouseEventArgs e) {   
      if (e.Button == MouseButtons.Right) {
        // The hit test uses grid coordinates, while ShowPopup needs screen coordinates, so both
        // forms of the point are kept.
        Point position = gridControl.PointToScreen(e.Location);
        GridHitInfo info = gridView.CalcHitInfo(e.Location);
        int rowHandle = info.RowHandle;
        if (info.HitTest == GridHitTest.RowIndicator && gridView.GetDataRow(rowHandle) != null) {
          actualNumber = gridView.GetDataRow(rowHandle)["number"].ToString();
          string rowInfoNumber = actualNumber;
          // A stored number of "H" is shown through the JT_CM0023 text instead, and Dial and SMS
          // are turned off for it.
          if(rowInfoNumber=="H") {
            rowInfoNumber=textManager.GetText("JT_CM0023");
            btSMS.Enabled=false;
            btDial.Enabled=false;
          } else {
            btSMS.Enabled=true;
            btDial.Enabled=true;
          }
          btSMS.Caption=OtherTexts("JT_CH_btSMSC")+rowInfoNumber;
          btDial.Caption= OtherTexts("JT_CH_btDialC") + rowInfoNumber;
          // Items whose service was not supplied are disabled whatever the row.
          if (callManager == null) {
            btDial.Enabled = false;
          }
          if (addressBook == null) {
            btAddContact.Enabled = false;
          }
          if (smsEditor == null) {
            btSMS.Enabled = false;
          }
          popupMenu.ShowPopup(position);
        }
      }
    }

    /// <summary>
    /// Runs as the menu opens, after gridView_MouseUp has set the items, and sets all four items'
    /// Enabled from ConnIdMatch alone.
    /// </summary>
    private void popupMenu_BeforePopup(object sender, CancelEventArgs e) {
      bool connIdOK = dbDS.ConnIdMatch();
      btDial.Enabled=connIdOK;
      btSMS.Enabled=connIdOK;
      btAddContact.Enabled = connIdOK;
      btDelete.Enabled = connIdOK;
    }

    private void btDelete_ItemClick(object sender, ItemClickEventArgs e) {
      // Returns at once when the control is hidden or no cell is focused; the Delete key shortcut
      // can also reach this handler.
      if (!this.Visible || gridView.FocusedValue==null)
        return;
      bool containerCall = true;
      SetPrgBar(false);
      int[] selectedRows = gridView.GetSelectedRows();
      int i=0;
      string[] ID = new string[selectedRows.Length];

      // The id of every selected row is gathered before asking, so the delete covers exactly the
      // rows selected at that moment.
      foreach(int index in selectedRows) {
        ID[i] = gridView.GetDataRow(index)["id"].ToString();
        i++;
      }

      // Chooses the confirmation text. If any selected row has a nonzero callID, message 005 is
      // shown, else 001; a callID that fails to parse counts as 0. Example: rows with callID "0"
      // and "57" give 005.
      foreach (int index in selectedRows) {
        long callID = 0;
        try {
          callID = long.Parse(gridView.GetDataRow(index)["callID"].ToString());
        } catch (Exception _e) {
          Trace.WriteLine(string.Format("Get callID throws exception : {0}", _e.Message));
          callID = 0;
        }
        if (callID != 0) {
          containerCall = false;
          break;
        }
      }

      DialogResult result = MessageBox.Show(OtherTexts(containerCall ? "JT_CH_Message001" : "JT_CH_Message005") , "", MessageBoxButtons.YesNo);
      if(result != DialogResult.Yes) {
        // Declining stops the marquee that was started above.
        SetPrgBar(true);
        return;
      }
      dbDS.DeleteRows(ID);
      // Unbinds the grid before dbDS reloads its tables after the delete.
      gridControl.DataSource = null;
      dbDS.ActualizeData();
      if(CallHistListChanged != null) {
        CallHistListChanged(this, new System.EventArgs());
      }
    }

    private void btDial_ItemClick(object sender, ItemClickEventArgs e) {
      if(callManager!=null)
        callManager.Dial(actualNumber);
    }

    private void btSMS_ItemClick(object sender, ItemClickEventArgs e) {
      if(smsEditor!=null)
        smsEditor.NewMessage(actualNumber);
    }

    /// <summary>
    /// A GroupIndex of -1 on the date column means list mode, so the button toggles to the other
    /// mode.
    /// </summary>
    private void btSwitch_ItemClick(object sender, ItemClickEventArgs e) {
      if(gcLastCallDate.GroupIndex==-1)
        GroupSettings();
      else
        ListSettings();
    }

    private void btColExp_ItemClick(object sender, ItemClickEventArgs e) {
      collapse=!collapse;
      if(collapse)
        gridView.CollapseAllGroups();
      else
        gridView.ExpandAllGroups();
    }
    
    /// <summary>
    /// Writes each string from dbDS.ListToFile as one line. StreamWriter replaces an existing file
    /// with the chosen name.
    /// </summary>
    private void btExportToFile_ItemClick(object sender, ItemClickEventArgs e) {
      saveFileDialog1.Filter="Text files (*.txt;*.csv)|*.txt;*.csv";
      saveFileDialog1.AddExtension=true;
      if(saveFileDialog1.ShowDialog()!=DialogResult.OK)
        return;
      ArrayList fileList=new ArrayList();
      fileList=dbDS.ListToFile();
      StreamWriter srwFile=new StreamWriter(saveFileDialog1.FileName);
      foreach(string str in fileList) {
        srwFile.WriteLine(str);
      }
      srwFile.Close();
    }

    /// <summary>
    /// Draws 1-based row numbers in the indicator for data rows only; group rows have negative
    /// handles and are skipped. Example: handle 0 shows "1".
    /// </summary>
    private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e) {
      if (e.Info.IsRowIndicator) {
        if (e.RowHandle >= 0) {
          e.Info.DisplayText = (e.RowHandle + 1).ToString();
          if (!indicatorIcon) {
            e.Info.ImageIndex = -1;
          }
        }
      }
    }

    /// <summary>
    /// Fills the two unbound icon columns from DT_Grid by list source index, so it depends on the
    /// grid being bound to that table. A trimmed Tag of IN, OUT or MISSED picks a direction icon;
    /// any other tag leaves the cell empty. channelID 0 to 3 picks a channel icon, and any other
    /// value shows the undef icon.
    /// </summary>
    private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
      if (e.Column.FieldName == "gcTagIcon") {
        string tag = dbDS.DT_Grid.Rows[e.ListSourceRowIndex]["Tag"].ToString().Trim();
        switch (tag) {
          case "IN":
            e.Value = CybeRa.UIBlocks.CallHistory.Properties.Resources.inCall;
            break;
          case "OUT":
            e.Value = CybeRa.UIBlocks.CallHistory.Properties.Resources.outCall;
            break;
          case "MISSED":
            e.Value = CybeRa.UIBlocks.CallHistory.Properties.Resources.missedCall;
            break;
          default: e.Value = "";
            break;
        }
      }
      if (e.Column.FieldName == "gcChannelIcon") {
        var channelId = (int)dbDS.DT_Grid.Rows[e.ListSourceRowIndex]["channelID"];
        switch (channelId) {
          case 0:
            e.Value = CybeRa.UIBlocks.CallHistory.Properties.Resources._default;
            break;
          case 1:
            e.Value = CybeRa.UIBlocks.CallHistory.Properties.Resources.GSM;
            break;
          case 2:
            e.Value = CybeRa.UIBlocks.CallHistory.Properties.Resources._fixed;
            break;
          case 3:
            e.Value = CybeRa.UIBlocks.CallHistory.Properties.Resources.VOIP;
            break;
          default:
            e.Value = CybeRa.UIBlocks.CallHistory.Properties.Resources.undef;
            break;
        }
      }
    }

    /// <summary>
    /// Shows the JT_CM0023 text for the number "H". A call date on 1 January of year 1, i.e.
    /// DateTime.MinValue's date at any time of day, or a null value, is shown blank.
    /// </summary>
    private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
      if (e.Column.FieldName == "number") {
        string number = e.Value as string;
        if (number == "H") {
          e.DisplayText = textManager.GetText("JT_CM0023");
        }
      }
      if (e.Column.FieldName == "lastCallDate") {
        if (e.Value != null) {
          DateTime lastDate = (DateTime) e.Value;
          if(lastDate.Year == 1 && lastDate.Month == 1 && lastDate.Day == 1) {
            e.DisplayText = string.Empty;
            return;
          }
        } else {
          e.DisplayText = string.Empty;
        }
      }
    }
    #endregion
    #region File events
    private void textManager_OnChanged(object _sender, System.EventArgs _e) {
      InitFormTexts();
    }

    private void callManager_ActiveCallsChanged(object _sender, CallChangeEventArgs _e) {

    }
    
    /// <summary>
    /// Runs when a dbDS update ends. The flag is cleared even if rebinding fails, so a refresh
    /// waiting in ActualizeDataInThread can go on. Off the UI thread, ActualizeForm only posts its
    /// work, so the flag may clear before the grid is rebound.
    /// </summary>
    private void KonecAktualizaceHandler(object _sender, EventArgs _e) {
      try {
        ActualizeForm();
        loger.Write("KonecAktualizaceHandler", eLogLevel.Info);
      } catch (Exception excep) {
        loger.Write(string.Format("KonecAktualizaceHandler exception : {0}", excep.Message), eLogLevel.Error);
      }
      lock (dataLock) {
        dataRefreshRun = false;
      }
    }
    #endregion

    private void btCallMng_ItemClick(object sender, ItemClickEventArgs e) {
      if (callManager != null) {
        callManager.Open();
      }
    }

    /// <summary>
    /// The remembered number becomes the new contact's mobile phone; nothing is added when no
    /// address book was supplied.
    /// </summary>
    private void btAddContact_ItemClick(object sender, ItemClickEventArgs e) {
      Trace.WriteLine(string.Format("Pridani kontaktu z Call history : {0}", actualNumber.ToString()));
      ContactStruct NewContact = new ContactStruct();
      NewContact.PhoneMobile = actualNumber;
      if (addressBook != null) {
        addressBook.AddNewContact(NewContact);
      }
    }

    private void btReload_ItemClick(object sender, ItemClickEventArgs e) {
      UpdateDataGUI();
    }

    /// <summary>
    /// Restores the grid from OriginalLayout. Captions and the date sort are then reapplied because
    /// the restored layout replaces them. Decoding or restore errors are logged.
    /// </summary>
    private void ResetLayoutButItem_ItemClick(object sender, ItemClickEventArgs e) {
      try {
        byte[] byteArray = Convert.FromBase64String(OriginalLayout);
        MemoryStream layout = new MemoryStream(byteArray);
        gridView.RestoreLayoutFromStream(layout);

        InitFormTexts();
        Sort();
      } catch (Exception _e) {
        loger.Write_DeviceRelated(string.Format("ResetLayoutButItem_ItemClick exception : {0}", _e.Message), device, eLogLevel.Error);
      }
    }

    /// <summary>
    /// Replaces any sort, including the designer's callID sort, with newest call date first.
    /// </summary>
    void Sort() {
      if (this.InvokeRequired) {
        dNoParam dConsoleState = new dNoParam(Sort);
        this.Invoke(dConsoleState);
        return;
      }
      gridView.SortInfo.ClearAndAddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(gridView.Columns["lastCallDate"], ColumnSortOrder.Descending) });
    }

    private void FCallHistory_Load(object sender, EventArgs e) {
      loger.Write_DeviceRelated("FCallHistory_Load", device, eLogLevel.Info);

      // Configuration errors are logged so that loading continues.
      try {
        configManager.GetParameter(device, "CALLHISTORY", "VIEWLAYOUT");
      } catch (ConfigurationException _e) {
        loger.Write_DeviceRelated(string.Format("GetParameter CONST_ADDRESBOOK_VIEW_LAYOUT throws exception : {0}", _e.Message), device, eLogLevel.Error);
      }
      // The channel icon column is shown only when the device's communication library implements
      // iCallManagementMultiLine.
      gridView.Columns["gcChannelIcon"].Visible = device.CommunicationLibrary is iCallManagementMultiLine;
      // Keeps columns that a restored layout does not mention and saves every column option with
      // the layout.
      gridView.OptionsLayout.Columns.RemoveOldColumns = false;
      gridView.OptionsLayout.Columns.StoreAllOptions = true;

      gridControl.ForceInitialize();
    }

    /// <summary>
    /// Saves the grid layout as Base64 under CALLHISTORY/VIEWLAYOUT for this device; a
    /// configuration failure is logged. It then unsubscribes from call manager and dbDS so that no
    /// later update touches the closed control.
    /// </summary>
    protected override void onClose() {
      using (MemoryStream layout = new MemoryStream()) {
        gridView.SaveLayoutToStream(layout);
        byte[] array = layout.ToArray();
        string layoutConfigString = Convert.ToBase64String(array);

        try {
          configManager.SetParameter(device, "CALLHISTORY", "VIEWLAYOUT", layoutConfigString);
        } catch (ConfigurationException _e) {
          loger.Write_DeviceRelated(string.Format("SetParameter CONST_ADDRESBOOK_VIEW_LAYOUT throws exception : {0}", _e.Message), device, eLogLevel.Error);
        }
      }
      if (callManager != null) {
        callManager.ActiveCallsChanged -= new EventHandler<CallChangeEventArgs>(callManager_ActiveCallsChanged);
      }
      dbDS.EventKonecAktualizace -= new EventHandler(KonecAktualizaceHandler);
    }
  }
}
