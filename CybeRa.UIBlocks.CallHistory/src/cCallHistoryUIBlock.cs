/*
 * Runs the call-history window for one device. The host first hands in collaborator interfaces
 * through SetRequestedInterface. Start then hooks the device's line-state event, registers a
 * hidden layout parameter and calls SetDataSet, which creates the call data set once and fills it
 * on a background thread. When that fill ends, KonecAktualizaceHandler sets eventDSReady and
 * raises CallListChanged; the query methods SelectForPhoneNumber, SelectLastCallDate and GetCalls
 * block on eventDSReady before reading DT_DB. The form is built in createUserControl and refreshed
 * by the line-state handler. Stop detaches handlers, closes the form, ends a running fill thread
 * and drops the data set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Threading;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.Configuration;

//communication
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.CallHistory
{
   public class cCallHistoryUIBlock : cUIWindowDevice, ICallHistoryInterface
   {

      #region Konstanty

      /// <summary>
      /// Group and parameter ids used both in the RegisterParameter call in Start and in
      /// configurationParameterNotFound, which matches on them.
      /// </summary>
      protected internal const string CONST_CALLHISTORY_GROUP_NAME = "CALLHISTORY";
      protected internal const string CONST_CALLHISTORY_VIEW_LAYOUT = "VIEWLAYOUT";

      #endregion

      #region Promenne

      /// <summary>
      /// vnejsi blocky.
      /// </summary>

      private iCallStore callStore;
      private iCallStoreAdvanced callStoreAdv;
      private iCallStoreChanged callStoreChanged;
      private iTextManager textManager;
      private iDeviceManagerInterface deviceManager;
      private iAddressBookInterface addressBook;
      private iCallManager callManager;
      private iSmsEditor smsEditor;

      /// <summary>
      /// Built on first read of MenuItemList under menuItemListLock, then returned as the same
      /// instance.
      /// </summary>
      private cMenuItemList menuItemList;

      /// <summary>
      /// Uzivatelske rozhrani
      /// </summary>
      private FCallHistory formCallHistory;
      /// <summary>
      /// Pro zachyceni zmeny stavu linky ve Forme (pro obnovu formu po znovuzprovozneni linky)
      /// </summary>
      private dDeviceLineStateChanged deviceLineStateChanged;
      /// <summary>
      /// Inicializace data setu je dost pomala, proto se vytvari jenom jednou (nove se vytvori az pri aktualizaci blocku - a to se vytvori v novem threadu, takze pri GUI si vyzaduje cekani)
      /// </summary>
      private cDB_DS dbDS;

      //logovani
      private iLogInterface _loger;

      private iConfigurationAPP configManager;

      /// <summary>
      /// Starts unsignalled; KonecAktualizaceHandler sets it when a data set fill ends, and the
      /// query methods wait on it before touching DT_DB.
      /// </summary>
      private ManualResetEvent eventDSReady = new ManualResetEvent(false);
      private ManualResetEvent manualResetEvent = new ManualResetEvent(true);
      /// <summary>
      /// Guards the lazy creation in MenuItemList so concurrent readers cannot both build a list.
      /// </summary>
      private object menuItemListLock = new object();

      #endregion

      #region Metody

      /// <summary>
      /// Konstruktor
      /// </summary>
      public cCallHistoryUIBlock()
         : base()
      {
      }

      #region Override

      private readonly string[] REQUIRED_INTERFACE_NAMES = { "iCallStore", "iTextManager", "iDeviceManagerInterface", "iAddressBookInterface", "iCallManager", "iSmsEditor", "iLogInterface", "iCallStoreAdvanced", "iCallStoreChanged", "iConfigurationAPP", "iCallChannelManagement" };
      public override string[] RequiredInterfaceNames
      {
         get { return REQUIRED_INTERFACE_NAMES; }
      }

      /// <summary>
      /// Depends only on the call store having been supplied; Dispose clears it, which makes this
      /// false again.
      /// </summary>
      public override bool Ready
      {
         get { return this.callStore != null; }
      }

      public override string Name
      {
         get
         {
            return "Call history";
         }         
      }

      /// <summary>
      /// The checks are independent, so one object that implements several of these interfaces
      /// fills several fields in a single call. Passing another object of the same interface type
      /// replaces the earlier one. A null argument throws ArgumentNullException.
      /// </summary>
      public override void SetRequestedInterface(object _interface)
      {
         if (_interface == null)
         {
            throw new ArgumentNullException();
         }
         if (_interface is iCallStore)
         {
            this.callStore = (iCallStore)_interface;
         }
         if (_interface is iCallStoreAdvanced)
         {
            callStoreAdv = (iCallStoreAdvanced)_interface;
         }
         if (_interface is iCallStoreChanged)
         {
            this.callStoreChanged = (iCallStoreChanged)_interface;
         }
         if (_interface is iTextManager)
         {
            this.textManager = (iTextManager)_interface;
         }
         if (_interface is iDeviceManagerInterface)
         {
            this.deviceManager = (iDeviceManagerInterface)_interface;
         }
         if (_interface is iAddressBookInterface)
         {
            this.addressBook = (iAddressBookInterface)_interface;
         }
         if (_interface is iCallManager)
         {
            callManager = (iCallManager)_interface;
         }
         if (_interface is iSmsEditor)
         {
            smsEditor = (iSmsEditor)_interface;
         }
         if (_interface is iLogInterface)
         {
            this._loger = (iLogInterface)_interface;
         }
         if (_interface is iConfigurationAPP)
         {
            configManager = (iConfigurationAPP)_interface;
         }
      }

      /// <summary>
      /// The line-state handler is attached to this.device, but only when a device manager was
      /// supplied. configManager must have been set before this point, because it is dereferenced
      /// without a check. The final SetDataSet call starts the background fill, so data begins
      /// loading before any form exists.
      /// </summary>
      public override void Start()
      {      
         if (this.deviceManager != null)
         {
            this.deviceLineStateChanged = new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
            this.device.DeviceLineStateChanged += this.deviceLineStateChanged;
            //registrace ke zmene Call storage
            if (callStoreChanged != null)
            {
               callStoreChanged.CallStoreChanged += new EventHandler(callStoreChanged_CallStoreChanged);
            }
            else
            {
               _loger.Write_DeviceRelated("callStoreChanged je null. callStoreChanged.CallStoreChanged neni zaregistrovano.", this.device, eLogLevel.Error);
            }
         }

         this.configManager.RegisterParameter(this.device, CONST_CALLHISTORY_GROUP_NAME, "JT_AB0501", CONST_CALLHISTORY_VIEW_LAYOUT, "JT_ABS0502", 1, 1, eParameterType.String, eParameterViewType.Invisible, null, null, null, new dParameterNotFound(this.configurationParameterNotFound));

         this.SetDataSet();
      }

      private void callStoreChanged_CallStoreChanged(object sender, EventArgs e)
      {
      }

      void formCallHistory_CallHistChanged(object sender, EventArgs e)
      {
         Trace.WriteLine("Zachycena udalost formCallHistory_CallHistoryChanged.");
      }

      /// <summary>
      /// The line-state handler is detached before the form is closed, so a late line event finds
      /// no handler. dbDS is cleared last, so the next SetDataSet call builds and fills a fresh
      /// set.
      /// </summary>
      public override void Stop()
      {
         if (this.device != null)
         {
            this.device.DeviceLineStateChanged -= this.deviceLineStateChanged;
            this.deviceLineStateChanged = null;
         }
         if (this.formCallHistory != null)
         {
            // Removing a newly created delegate works because delegate equality compares target
            // and method, not the instance.
            formCallHistory.CallHistListChanged -= new EventHandler(formCallHistory_CallHistChanged);
            this.formCallHistory.Close();
         }
         if (dbDS != null)
         {
            if (dbDS.ThreadAct != null)
            {
               // Only a thread that is still running is aborted; Join then waits until it has
               // actually ended before the set is dropped.
               if (dbDS.ThreadAct.ThreadState == System.Threading.ThreadState.Running)
               {
                  try
                  {
                     dbDS.ThreadAct.Abort();
                  }
                  catch (ThreadAbortException)
                  {
                     // Alles gut
                  }
                  finally
                  {
                     dbDS.ThreadAct.Join();
                  }
               }
            }
            this.dbDS = null;
         }
      }

      /// <summary>
      /// Vrati/nastavi list prvku menu
      /// </summary>
      public override cMenuItemList MenuItemList
      {
         // Two entries are created, one for the quick-launch menu and one for the device main
         // form. Both use the same text key and icon and both open the form through showForm.
         get
         {
            lock (menuItemListLock)
            {
               _loger.Write_DeviceRelated("cCallHistoryUIBlock - MenuItemList called", device, eLogLevel.Debug);
               if (menuItemList == null)
               {
                  _loger.Write_DeviceRelated("cCallHistoryUIBlock - MenuItemList called - creating new menu", device, eLogLevel.Debug);
                  this.menuItemList = new cMenuItemList();
                  this.menuItemList.Add(new cMenuItem(this.textManager, eMenuType.QUICKLAUNCHMENU, eMenuItemPriority.Medium, Properties.Resources.callHistory, "JT_CH_fmCallHistoryT", new dMenuItemClick(this.showForm), this));
                  this.menuItemList.Add(new cMenuItem(this.textManager, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.Medium, Properties.Resources.callHistory, "JT_CH_fmCallHistoryT", new dMenuItemClick(this.showForm), this));
               }
               _loger.Write_DeviceRelated(string.Format("cCallHistoryUIBlock - MenuItemList items count = {0}", menuItemList.Count), device, eLogLevel.Debug);
               return this.menuItemList;
            }
         }
      }      

      /// <summary>
      /// Vytvori jeste nove pozadovane uzivatelske rozhrani (pouze pro tento device).
      /// </summary>
      /// <returns>od roziraneho uzivatelskeho interface</returns>
      protected override cCybeRaUserControl createUserControl()
      {
         // dat_change records whether a data set existed before this call. In that case the new
         // form is told to ActualizeData. A set created just now by SetDataSet is still being
         // filled on its own thread, so that step is skipped.
         Boolean dat_change = false;
         if (dbDS != null)
         {
            dat_change = true;
         }
         this.SetDataSet();  //inicializace data setu
         this.formCallHistory =
             new FCallHistory(this.dbDS, this.textManager, this.device, this.callManager, this.smsEditor, this._loger, this.callStoreChanged, this.addressBook, this.configManager);
         this.formCallHistory.CallHistListChanged += new EventHandler(formCallHistory_CallHistChanged);
         CallListChanged += new EventHandler(cCallHistoryUIBlock_CallListChanged);
         if (dat_change)
         {
            this.formCallHistory.ActualizeData();
         }
         return this.formCallHistory;
      }

      void cCallHistoryUIBlock_CallListChanged(object sender, EventArgs e)
      {
         Trace.WriteLine("Chyceno : cCallHistoryUIBlock_CallListChanged");
      }

      #endregion

      #region public metody

      /// <summary>
      /// Zjisti, zda je forma vytvorena a pripravena
      /// </summary>
      /// <returns>true - je forma ready</returns>
      public bool IsFormReady()
      {
         bool isReady = false;
         isReady = this.formCallHistory != null;
         return isReady;
      }

      /// <summary>
      /// Aktualizuje data v call historii.
      /// </summary>
      public void UpdateData()
      {
         // If no data set exists, SetDataSet creates one and starts its fill. Otherwise the
         // existing set is refilled on a new background thread.
         if (dbDS == null)
         {
            this.SetDataSet();
         }
         else
         {
            ThreadStart ts_td = new ThreadStart(dbDS.StartFillData);
            Thread td_start = new Thread(ts_td);
            td_start.Start();
         }
      }

      /// <summary>
      /// Zobrazi formular.
      /// </summary>
      public void ShowForm()
      {
         this.showForm();
      }

      /// <summary>
      /// Vybere z CallHistStore data pro pozadovane cislo
      /// </summary>
      /// <param name="_phoneNumbers">cisla telefonu</param>
      /// <returns>Vyber z CallHistory store</returns>
      public DataRow[] SelectForPhoneNumber(String[] _phoneNumbers)
      {
         // SetDataSet guarantees dbDS is non-null. If the fill is not done, the event is reset and
         // DataOK is read again, so a fill that ended in between still sets the event. WaitOne
         // then blocks until KonecAktualizaceHandler signals the end of the fill.
         SetDataSet();
         if (!dbDS.DataOK)
         {
            eventDSReady.Reset();
            if (dbDS.DataOK)
            {
               eventDSReady.Set();
            }
         }
         eventDSReady.WaitOne();

         int resultIndex = 0;
         DataRow[] allResult = new DataRow[0];
         DataRow[] res = null;
         // Each number matches by suffix: tel "123" becomes the filter number LIKE '%123', which
         // hits "+420123". Quotes are doubled to keep the literal valid, and a null entry becomes
         // '%', which matches every non-null number. A row matching several inputs appears once
         // per match, and an empty input array yields an empty array.
         foreach (String tel in _phoneNumbers)
         {
            res = null;
            res = dbDS.DT_DB.Select("number LIKE '%" + (tel ?? String.Empty).Replace("'", "''") + "'");
            if (res.Length > 0)
            {
               // Appends res at the old end: after 2 rows, a batch of 3 gives resultIndex 2,
               // resizes to 5 and copies into slots 2 to 4.
               resultIndex = allResult.Length;
               Array.Resize(ref allResult, res.Length + allResult.Length);
               res.CopyTo(allResult, resultIndex);
            }
         }
         return allResult;
      }

      /// <summary>
      /// Poskytne last call date hovory.
      /// (pouze poslednich dne pro kazde cislo)
      /// </summary>
      /// <returns>data tabulky</returns>
      public DataRow[] SelectLastCallDate()
      {
         // Starts empty, so the first row always opens a new group unless its number is itself an
         // empty string.
         String telCmp = "";

         SetDataSet();
         if (!dbDS.DataOK)
         {
            eventDSReady.Reset();
            if (dbDS.DataOK)
            {
               eventDSReady.Set();
            }
         }
         eventDSReady.WaitOne();

         // DT_Temp is shared, and SelectLastCallDate and GetCalls both clear it, so rows returned
         // by an earlier call here do not survive the next one.
         dbDS.DT_Temp.Clear();
         // Only outgoing calls, sorted by number descending and then by lastCallDate descending.
         // The loop below keeps a row only when its number differs from the row just before it, so
         // only the first row of each run of equal numbers goes into DT_Temp.
         DataRow[] dr_src = dbDS.DT_DB.Select("tag like 'OUT'", "number DESC,lastCallDate DESC");
         foreach (DataRow dr in dr_src)
         {
            // With sorted rows 555 at date 10, 555 at date 5 and then 444, this keeps 555 at date
            // 10 and 444.
            if (telCmp != dr["number"].ToString())
            {
               telCmp = dr["number"].ToString();
               DataRow dr_temp = dbDS.DT_Temp.NewRow();
               // Read as "LastCallDate"; DataRow column lookup by name falls back to a
               // case-insensitive match, so this reaches the lastCallDate column.
               dr_temp["lastCallDate"] = dr["LastCallDate"];
               dr_temp["number"] = dr["number"];
               if (dbDS.DT_DB.Columns.Contains("channelID"))
               {
                  dr_temp["line"] = dr["channelID"];
               }
               else
               {
                  dr_temp["line"] = 0;
               }
               dbDS.DT_Temp.Rows.Add(dr_temp);
            }
         }
         return dbDS.DT_Temp.Select();
      }

      /// <summary>
      /// Vrati vsechny hovory bez zpracovani
      /// </summary>
      /// <returns>vsechny hovory bez zpracovani</returns>
      public DataRow[] GetCalls()
      {
         SetDataSet();
         if (!dbDS.DataOK)
         {
            eventDSReady.Reset();
            if (dbDS.DataOK)
            {
               eventDSReady.Set();
            }
         }
         eventDSReady.WaitOne();

         // Returns every row of DT_DB, unfiltered and in table order.
         dbDS.DT_Temp.Clear();
         return dbDS.DT_DB.Select();
      }

      /// <summary>
      /// Uvolni vyuzitou pamet.
      /// </summary>
      public override void Dispose()
      {
         this.callStore = null;
         base.Dispose();
      }

      #endregion

      #region private metody

      /// <summary>
      /// Obsluzna metoda pro changed device line state.
      /// </summary>
      /// <param name="_sender">odesilatel zpravy</param>
      /// <param name="_e">eventargs</param>
      private void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
      {
         // ONLINE rebinds the device and call collaborators into the data set and the form, then
         // refreshes the form's data. OFFLINE only shows the form's progress bar. Every state,
         // including the others, then refreshes the form's buttons. Any exception is logged at
         // Debug level and swallowed, so it does not propagate back to the device that raised the
         // event.
         try
         {
            switch (_e.Device.LineState)
            {
               case eLineState.ONLINE:
                  {
                     if (dbDS != null)
                     {
                        dbDS.SetExternBlocks(this.device, this.callStore, callStoreAdv);
                     }
                     if (formCallHistory != null)
                     {
                        formCallHistory.SetExternBlocks(this.device, callManager, callStoreChanged);
                        formCallHistory.UpdateDataGUI();
                     }
                  } break;
               case eLineState.OFFLINE:
                  {
                     if (formCallHistory != null)
                     {
                        formCallHistory.SetPrgBar(true);
                     }
                  } break;
               default:
                  //EMPTY
                  break;
            }
            if (formCallHistory != null)
            {
               formCallHistory.SetButton();
            }
         }
         catch (Exception ex)
         {
            _loger.Write(String.Format("deviceManager_DeviceLineStateChanged - exception : {0}", ex.Message), eLogLevel.Debug);
         }
      }

      /// <summary>
      /// Handler konce aktualizace.
      /// </summary>
      /// <param name="_sender">odesilatel zpravy</param>
      /// <param name="_e">eventargs</param>
      private void KonecAktualizaceHandler(object _sender, EventArgs _e)
      {
         // Releases any query method blocked in eventDSReady.WaitOne before CallListChanged
         // subscribers run.
         this.eventDSReady.Set();
         Trace.WriteLine("Chycen konec Aktualizace Call listu.");
         RaiseCallListChanged();
      }
 
      public event EventHandler CallListChanged;

      private void RaiseCallListChanged()
      {
         OnCallListChanged(this, new EventArgs());
      }

      private void OnCallListChanged(Object _sender, EventArgs _e)
      {
         // The null check covers the case with no subscribers, where invoking the event would
         // throw.
         if (CallListChanged != null)
            CallListChanged(_sender, _e);
      }

      /// <summary>
      /// Nastavi (vytvori) data set aplikace.
      /// </summary>
      private void SetDataSet()
      {
         // Creates the set only when none exists, so repeated calls from the query methods reuse
         // it. DataOK is cleared and the end-of-update handler attached before the thread starts,
         // so the end event cannot fire before anyone listens.
         if (dbDS == null)
         {
            this.dbDS = new cDB_DS(this.databaseConnectionString, this.device, this.callStore, this.textManager, this.addressBook, this._loger, this.callStoreAdv);
            this.dbDS.DataOK = false;
            this.dbDS.EventKonecAktualizace += new EventHandler(KonecAktualizaceHandler);
            ThreadStart ts_td = new ThreadStart(dbDS.StartFillData);
            Thread td_start = new Thread(ts_td);
            td_start.Start();
         }
      }

      /// <summary>
      /// Supplies the default when the layout parameter has no stored value. Because the layout
      /// case falls through to default, any parameter id in the CALLHISTORY group gets an empty
      /// string, while other groups get a plain new object.
      /// </summary>
      private object configurationParameterNotFound(String _groupId, String _paramId)
      {
         object result = new Object();
         if (_groupId == CONST_CALLHISTORY_GROUP_NAME)
         {
            switch (_paramId)
            {
               case CONST_CALLHISTORY_VIEW_LAYOUT:
               default:
                  result = string.Empty;
                  break;
            }
         }
         return result;
      }

      #endregion

      #endregion
   }
}
