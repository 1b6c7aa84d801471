/*
 * Shows a device's event log in a grid, fills it from a local event repository, and shows the
 * media files of the selected event in a panel below the grid. Device work runs on one background
 * thread at a time. onShow or an event-store change calls fillEventTables, which starts that
 * thread with loadEvents; loadEvents hands its result back to the UI thread through
 * loadEvents_ShowResult, which rebinds the grid (showEvents) and refreshes the media panel.
 * Selecting a row goes through BS_Events_CurrentItemChanged and refreshMediaFiles, which starts
 * the thread with showMedia; showMedia reports through loadEventMediaProgress and showMedia_Finish
 * back to processShowEventMediaResult. Shared state is guarded by closingLock, which blocks new
 * threads while the control closes or hides, by communicationThreadLock, by activeEventLock and by
 * the flags stopping and cancelLoadingMediaFile.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using CybeRa.Components.ProgressWindow;

using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using SOLRITOR.Devices.EYE02;
using DevExpress.XtraBars;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.Components.VideoPlayer;
using SOLRITOR.Utils;
using DevExpress.XtraTab;
using System.Data;
using System.IO;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.Events;
using System.Linq;

namespace CybeRa.UIBlocks.Events.Forms
{
    public partial class UCEventsNew : cCybeRaUserControl
    {
        #region SUBTYPES

        /// <summary>
        /// Outcome of one event download, passed from the worker thread to loadEvents_ShowResult on
        /// the UI thread.
        /// </summary>
        private enum eLoadEventsResult
        {
            OK,
            COMERR,
            ABORTED
        }

        /// <summary>
        /// Chooses which body communicationThreadMain runs: loadEvents or showMedia.
        /// </summary>
        private enum eCommunicationType
        {
            EVENTS,
            MEDIAFILES
        }

        /// <summary>
        /// Outcome of a media load. PROCESSING is not a final result: loadEventMediaProgress sends
        /// it after each file so the viewer can show files as they arrive.
        /// </summary>
        private enum eLoadEventMediaResult
        {
            OK,
            CANCELED,
            MDS_FILE_ERROR,
            NO_MEDIA_FILE,
            INTERNAL_ERROR,
            COMMUNICATION_ERROR,
            DEVICE_OFFLINE,
            PROCESSING
        }

        #endregion SUBTYPES

        #region AT

        /// <summary>
        /// Set only while stopCommunication_noCheckLock is stopping the worker. The media loop,
        /// showMedia and showMedia_Finish all check it and stop early.
        /// </summary>
        bool cancelLoadingMediaFile;
        /// <summary>
        /// Number of events saved by the last download. showEvents uses it to move the focused row
        /// down by that many rows, so the same event stays focused.
        /// </summary>
        int newEventsCount;
        /// <summary>
        /// Set through the Stopping property. Once true, loadEvents, showMedia and their UI-side
        /// result handlers return without showing anything.
        /// </summary>
        bool stopping;
        /// <summary>
        /// True from onShow until onHide or onClose. Event-store and line-state notifications
        /// reload the grid only while it is true.
        /// </summary>
        bool activated;
        string dataStorePath;
        /// <summary>
        /// Set by showMedia for the length of one media load and cleared by the first PROCESSING
        /// result.
        /// </summary>
        bool newMediaListIsLoadStarted;

        SOLRITOR.Communication.Interfaces.iEventStoreNew eventStore;
        SOLRITOR.Communication.Interfaces.iSDCardNew sdCard;
        /// <summary>
        /// Local database of events for this device. Both the download and the grid binding go
        /// through it.
        /// </summary>
        cEventRepository events;

        /// <summary>
        /// Event of the grid's current row. refreshMediaFiles replaces it and showMedia reads it,
        /// both under activeEventLock.
        /// </summary>
        cEventData activeEvent;
        /// <summary>
        /// True while showEvents rebinds the grid. The current-item changes raised by the rebind
        /// then return at the top of refreshMediaFiles, so they do not start a media download.
        /// </summary>
        bool activeEventChangeProtection;
        /// <summary>
        /// onClose and onHide hold this lock while they stop the worker. startCommunication and
        /// refreshMediaFiles only try to enter it, so they give up instead of starting a new thread
        /// during shutdown. Monitor locks are reentrant, so a thread that already holds it can
        /// still start one.
        /// </summary>
        object closingLock = new object();
        string errorMessage = "";
        object activeEventLock = new object();
        /// <summary>
        /// Starts true. showMedia clears it when it takes its snapshot of activeEvent, and
        /// showMedia_Finish checks it.
        /// </summary>
        bool activeEventChanged = true;

        /// <summary>
        /// Media of the active event. loadEventMedia fills it through a ref parameter on the worker
        /// thread. The viewer receives it on the UI thread, and the media are closed before a
        /// reload or a stop.
        /// </summary>
        cMediaList activeMediaList;

        /// <summary>
        /// Kept as one delegate instance so that the same instance can later be removed from the
        /// event store in onClose and in device_DeviceLineStateChanged.
        /// </summary>
        EventHandler eventStoreChangedHandler;

        #region ALIASES

        iDevice device;
        iTextManager textManager;
        iLogInterface log;
        EventHandler textsChanged;
        EventHandler getFileProgress;

        /// <summary>
        /// At most one worker runs at a time. startCommunication stops any live thread before it
        /// replaces this reference.
        /// </summary>
        Thread communicationThread;

        iConfigurationAPP config;

        /// <summary>
        /// Row background colors per event class, read by View_Grid_CustomDrawCell. All start as
        /// Transparent, and loadEventColors turns the SMS and Calls values into glyphs.
        /// </summary>
        Color colorAlarms = Color.Transparent;
        Color colorTroubles = Color.Transparent;
        Color colorReports = Color.Transparent;
        Color colorStatusChanges = Color.Transparent;
        Color colorAlerts = Color.Transparent;
        Color colorSMS = Color.Transparent;
        Color colorCalls = Color.Transparent;

        #endregion ALIASES

        #region LOCKS

        /// <summary>
        /// Reentrancy flag for checkControlPanelState. A second caller gets false instead of
        /// waiting.
        /// </summary>
        bool checkControlPanelLocked;
        /// <summary>
        /// Reentrancy flag for fillEventTables on the UI thread.
        /// </summary>
        bool fillEventTablesLocked;

        /// <summary>
        /// Serialises the start and stop of the worker thread. The _checkLock and _noCheckLock stop
        /// methods differ only in whether they take it.
        /// </summary>
        object communicationThreadLock = new object();

        #endregion LOCKS

        #region COMMUNICATION

        /// <summary>
        /// Exception caught by the last loadEvents run. loadEvents_ShowResult rethrows it on the UI
        /// thread, where it ends up in the log.
        /// </summary>
        Exception comException;

        eCommunicationType lastCommunicationType = (eCommunicationType)(-1);
        /// <summary>
        /// Counter of the newest event on the device and highest counter in the database before the
        /// download. eventStore_GetEventsProgress computes its percentage from these two.
        /// </summary>
        uint expectedNewestEventCounter;
        uint databaseHighestEventCounter;

        #endregion COMMUNICATION

        #region DELATE TYPES

        /// <summary>
        /// Delegate types used with Invoke and BeginInvoke to rerun the matching method on the UI
        /// thread.
        /// </summary>
        delegate void dShowEventProgressBar(long eventCount);

        delegate void dShowMediaFinish(eLoadEventMediaResult res);

        delegate void dLoadEventsShowResult(eLoadEventsResult _result);

        delegate void dShowEventProgress(double _perc);

        delegate void dRefreshMediaFiles(bool _forceRefresh, bool _downloadRefresh);
        #endregion DELEGATE TYPES

        #endregion AT

        #region CONSTRUCTORS

        /// <summary>
        /// Only builds the layout. device, textManager, events and config stay null.
        /// </summary>
        public UCEventsNew() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// config is stored before InitializeComponent. The progress window settings below override
        /// the designer values, for example Step 1 and a height of 153.
        /// </summary>
        public UCEventsNew(iTextManager _textManager, iEventStoreNew _eventStore, iSDCardNew _sdCard, iLogInterface _log, iDevice _device, 
            string _connectionString, string _dataStorePath, iConfigurationAPP _configuration) 
        {
            config = _configuration;

            //Inicializacia komponentov
            InitializeComponent();

            PW_DownloadingEvents.LabelText = _textManager.GetText("JT_EV_LOADING_EVENTS");
            PW_DownloadingEvents.ButtonText = _textManager.GetText("JT_EV_LOADING_EVENTS_CANCEL");
            PW_DownloadingEvents.ShowValue = true;
            PW_DownloadingEvents.PercentView = true;
            PW_DownloadingEvents.Step = 1;
            PW_DownloadingEvents.ProgressBarType = eProgressBarType.GENERAL;
            PW_DownloadingEvents.Visible = false;
            PW_DownloadingEvents.Anchor = AnchorStyles.None;
            PW_DownloadingEvents.Visible = false;
            PW_DownloadingEvents.Size = new Size(461, 153);
            PW_DownloadingEvents.ButtonClick += PW_DownloadingEvents_ButtonClick;

            log = _log;
            dataStorePath = _dataStorePath;

            textManager = _textManager;
            MV_MediaView.TextManager = textManager;
            // The handler is also stored in textsChanged so the finalizer can remove the same
            // instance.
            textManager.OnChanged += textsChanged = textManager_OnChanged;

            // register to device changes
            device = _device;
            // Line-state changes attach or detach the event-store handlers. A finish request runs
            // the same shutdown as onClose.
            device.DeviceLineStateChanged += device_DeviceLineStateChanged;
            device.FinishCommunicationRequest += device_FinishCommunicationRequest;

            Assembly ass = Assembly.GetAssembly(typeof(cEventsUIBlock));

            eventStoreChangedHandler = new EventHandler(onEventStoreChanged);
            getFileProgress = new EventHandler(onReadFileProgress);

            eventStore = _eventStore;

            sdCard = _sdCard;

            // The repository is keyed by device Id and ResetCounter, so a device with a different
            // reset counter gets a separate set of stored events.
            events = new cEventRepository(_connectionString, device.Id, device.ResetCounter);

            // Must come after textManager is set, because initializeComponent2 calls loadTexts.
            initializeComponent2();
            loadEventColors();
        }

        /// <summary>
        /// Removes the text-change subscription so the text manager no longer calls into this
        /// control.
        /// </summary>
        ~UCEventsNew()
        {
            if (textManager != null)
            {
                textManager.OnChanged -= textsChanged;
            }
        }



        #endregion CONSTRUCTORS

        #region METHODS

        /// <summary>
        /// Under closingLock, so no worker can start meanwhile: closes the media and stops the
        /// worker if the device is online, closes the viewer and clears activated. The handlers are
        /// removed after the lock is released.
        /// </summary>
        protected override void onClose()
        {
            lock (closingLock)
            {
                if (device.LineState == eLineState.ONLINE)
                {
                    if (activeMediaList != null)
                    {
                        foreach (cMedia m in activeMediaList)
                        {
                            m.Close();
                        }
                    }

                    // prerusime komunikaciu:
                    stopCommunication_checkLock();
                }

                MV_MediaView.Close();
                activated = false;
            }

            // remove handle to device changes
            if (device.LineState == eLineState.ONLINE)
            {
                // These are the handlers added in onCreate or device_DeviceLineStateChanged. They
                // are removed only while online, the same condition under which they were added.
                if (eventStore != null)
                {
                    eventStore.OnEventStoreChanged -= eventStoreChangedHandler;
                }

                if (sdCard != null)
                {
                    sdCard.GetFileProgress -= getFileProgress;
                }
            }


        }

        /// <summary>
        /// The device asks the control to end its communication, and this runs the full onClose
        /// shutdown.
        /// </summary>
        private void device_FinishCommunicationRequest(object sender, EventArgs e)
        {
            onClose();
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so a worker thread stays blocked until the user
        /// closes the message box. Only then does checkControlPanelState switch the device mode.
        /// </summary>
        private void showMSDDialogThreadSafe()
        {
            if (InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(showMSDDialogThreadSafe);
                Invoke(d);
                return;
            }
            XtraMessageBox.Show(this, textManager.GetText("JT_EV_MASSTORAGE_MODE"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Returns true when event loading may go on. When the device is not online, not connected,
        /// or its library has no control-panel state, there is nothing to switch, so it returns
        /// true.
        /// </summary>
        private bool checkControlPanelState()
        {
            if (!device.Connected || device.LineState != eLineState.ONLINE || device.CommunicationLibrary == null || !(device.CommunicationLibrary is iControlPanelState))
            {
                return true;
            }

            // critical section:
            if (checkControlPanelLocked)
            {
                // Another caller is already switching the mode, so this call reports that loading
                // may not go on.
                return false;
            }
            checkControlPanelLocked = true;

            try
            {
                iControlPanelState cpState = (iControlPanelState)device.CommunicationLibrary;
                eCPState state;

                // Any state other than FS_USB needs no switch.
                state = cpState.GetCPState();
                if (state != eCPState.FS_USB)
                {
                    return true;
                }

                // change device state to CP
                showMSDDialogThreadSafe();
                // After the user is told, the device is asked to leave FS_USB for FS_CONFIG. If
                // the request is refused, the method returns false.
                if (cpState.SetCPState(eCPState.FS_CONFIG) == eCPStateResult.OK)
                {
                    // wait until change is propagated:
                    DateTime start = DateTime.Now;

                    // Polls every 500 ms for at most 10 s, about 20 polls, until the device
                    // reports FS_CONFIG. The final answer reads cpState.CPState, so a state that
                    // is still FS_USB after the timeout gives false.
                    while (cpState.GetCPState() != eCPState.FS_CONFIG && (DateTime.Now - start).TotalMilliseconds < 10000)
                    {
                        Thread.Sleep(500);
                    }

                    // check whether the change have been done:
                    return cpState.CPState != eCPState.FS_USB;
                }

                return false;
            }
            finally
            {
                checkControlPanelLocked = false;
            }
        }

        /// <summary>
        /// Funkcia na inicializaciu komponentov
        /// </summary>
        private void initializeComponent2()
        {            
            // Value labels are cleared until an event is selected. The grid is bound to BS_Events,
            // whose DataSource showEvents later sets, and the viewer starts at 100 %, matching
            // BCI_100Percent being checked in the designer.
            LC_EventTimeV.Text = "";
            LC_EventV.Text = "";
            LC_SourceV.Text = "";
            
            // pripojime udalosti k datovej mnozine:
            GC_Events.DataSource = BS_Events;

            // defaultne zobrazovacie rozmery multimedialnych suborov:
            MV_MediaView.ImageViewedSize = eImageViewedSize.Percent100;

            // Needs textManager, which the constructor sets before calling this method.
            loadTexts();
        }

        private void createDataGrid()
        {
            Controls.Clear();
            this.InitializeComponent();
            initializeComponent2();
            fillEventTables();
        }

        /// <summary>
        /// Draws a 32×32 square filled with the color and a 1-pixel dark gray frame. The frame is
        /// drawn on 0..31 so its right and bottom edges stay inside the bitmap.
        /// </summary>
        private Image createColorSquare(Color _color)
        {
            Image im = new Bitmap(32, 32);

            Graphics g = Graphics.FromImage(im);
            g.FillRectangle(new SolidBrush(_color), new Rectangle(0, 0, 32, 32));
            g.DrawRectangle(new Pen(new SolidBrush(Color.DarkGray), 1.0f), new Rectangle(0, 0, 31, 31));

            return im;
        }

        /// <summary>
        /// BCI_SMS and BCI_Calls have no glyph in the designer, so they get plain color squares
        /// instead.
        /// </summary>
        private void loadEventColors()
        {
            BCI_SMS.Glyph = createColorSquare(colorSMS);
            BCI_Calls.Glyph = createColorSquare(colorCalls);
        }

        /// <summary>
        /// Runs at construction and again after each text-manager change. Every caption, including
        /// the grid column captions and the media header labels, is read fresh.
        /// </summary>
        private void loadTexts()
        {
            Text = textManager.GetText("JT_EV_Events");

            // The format string receives the number, so a format of "{0} %" with 50 gives "50 %".
            BCI_50Percent.Caption = string.Format(textManager.GetText("JV_EV_ImageVideoSize_Percentage"), 50);
            BCI_100Percent.Caption = string.Format(textManager.GetText("JV_EV_ImageVideoSize_Percentage"), 100);
            BCI_200Percent.Caption = string.Format(textManager.GetText("JV_EV_ImageVideoSize_Percentage"), 200);
            BCI_FitToWindow.Caption = textManager.GetText("JV_EV_ImageVideoSize_Ideal");
            RPG_ViewSize1.Text = textManager.GetText("JV_EV_ViewSize");

            //Texty pre tabulku
            colTime.Caption = textManager.GetText("JV_EV_EventTime");
            colEvent1.Caption = textManager.GetText("JV_EV_EventEvent");
            colSource1.Caption = textManager.GetText("JV_EV_EventSource");

            //Texty pre multimedialny panel
            LC_EventTime.Text = textManager.GetText("JV_EV_EventTime");
            LC_Event.Text = textManager.GetText("JV_EV_EventEvent");
            LC_Source.Text = textManager.GetText("JV_EV_EventSource");

            BCI_Alarms.Caption = textManager.GetText("JT_EV_CLASS_ALARMS");
            BCI_StatusChanges.Caption = textManager.GetText("JT_EV_CLASS_STATUSCHANGES");
            BCI_Troubles.Caption = textManager.GetText("JT_EV_CLASS_TROUBLES");
            BCI_Alerts.Caption = textManager.GetText("JT_EV_CLASS_ALERTS");
            BCI_SMS.Caption = textManager.GetText("JT_EV_CLASS_SMS");
            BCI_Calls.Caption = textManager.GetText("JT_EV_CLASS_CALLS");
            BCI_SystemReports.Caption = textManager.GetText("JT_EV_CLASS_SYSTEMREPORTS");
            RPG_Filters.Text = textManager.GetText("JT_EV_Filter");
            BSI_CategoryFilter.Caption = textManager.GetText("JT_EV_CLASSFILTER");

            //Texty pre web
            RPG_JTW3.Text = "CybeRa.example";
            BBI_JTW3.Caption = string.Format(textManager.GetText("JT_APPS_BROWSE_EVENTS_TEXT"), textManager.GetText("JT_APPS_BROWSE_EVENTS"));

            // The header texts come from cEventData, which uses the text manager, so they are
            // rebuilt after a language change.
            if (activeEvent != null)
            {
                // ak je vybrata udalost, tak zaktualizujeme cast multimedialnej databazy, ktora sa tyka tejto udalosti:
                // referencie k multimedialnym suborom aj jednotlivym prvkom v suboroch su viazane na udalost:            
                showEventMediaHeader(activeEvent);
            }
        }

        /// <summary>
        /// Funkcia zobrazi tabulku s udalostami
        /// </summary>
        /// <param name="_events"></param>
        private void showEvents(cEventRepository _events)
        {
            // Rebinds the grid to the repository's table and keeps the user's place: the focused
            // event and the scroll position are saved first and restored afterwards.
            cEventData lastActiveEvent;
            int lastTopRowIndex;

            lock (activeEventLock)
            {
                lastActiveEvent = activeEvent;
            }
            
            // Saved here and restored in the finally block. Rebinding would otherwise scroll the
            // grid back to the top.
            lastTopRowIndex = View_Grid.TopRowIndex;

            // aktivujem upozornenie na to, ze toto je automaticka zmena aktivnej udalosti
            // tato zmena by nemala vyvolat download novych multimedii
            View_Grid.BeginDataUpdate();
            // The protection flag is cleared in the finally block after EndDataUpdate.
            // Current-item changes raised while it is set do not load media.
            activeEventChangeProtection = true;

            try
            {
                DataTable dt = _events.EventsTable;
                // Marks all rows unchanged before the table is bound.
                dt.AcceptChanges();
                BS_Events.DataSource = dt;
                GC_Events.ForceInitialize();
                
                if (lastActiveEvent != null)
                {
                    // With no new events the rows keep their positions, so the focus needs no
                    // shift. The finally block still reapplies the sort and the top row.
                    if (newEventsCount == 0)
                    {
                        return;
                    }

                    // ak sme nastavili aktivnu udalost, tak sa pokusime najst jej poziciu:
                    bool found = false;
                    foreach (object event_candidat in BS_Events.List)
                    {
                        if (event_candidat is DataRowView)
                        {
                            DataRow row = (event_candidat as DataRowView).Row;
                            if (row != null)
                            {
                                Int64 counter = Convert.ToInt64(row["EventCounter"]);
                                int consistencyCounter = Convert.ToInt32(row["ConsistencyCounter"]);
                                // A row matches only when both the counter and the consistency
                                // counter match. Counters can repeat across segments after a
                                // device reset.
                                if (counter == lastActiveEvent.Counter && consistencyCounter == lastActiveEvent.ConsistencyCounter)
                                {
                                    //Obnovim poziciu aktivneho prvku - to posunie aj kurzor na aktivny prvok
                                    int focusPos = View_Grid.FocusedRowHandle + newEventsCount;
                                    // New events sort above the old ones because the sort is
                                    // descending. For example, with the focus on row 3 and 5 new
                                    // events, the focus moves to row 8, which is the same event.
                                    View_Grid.FocusedRowHandle = focusPos;

                                    found = true;
                                    break;
                                }
                            }
                        }
                    }

                    // pokusili sme sa najst akiv not ale nenasiel sa
                    // prepiname na prvy prvok
                    if (!found)
                    {
                        // The previous event is no longer in the list, so the focus goes to the
                        // first row.
                        View_Grid.FocusedRowHandle = 0;

                        // ak sme prepli na prvy prvok, tak stare activeMediaList je neaktualne
                        // aktualizujeme aj multimedialnu cast:
                        refreshMediaFiles(true, true);
                    }
                }
            }
            finally
            {
                // https://www.devexpress.com/Support/Center/Question/Details/T7355/how-do-i-group-by-a-column-and-then-order-my-groups-and-items-in-descending-order-using-the-gridview
                
                View_Grid.SortInfo.Clear();
                View_Grid.SortInfo.Add(colConsistencyCounter, DevExpress.Data.ColumnSortOrder.Descending); // kvoli segmentacii, toto treba zoradit ako prve !!!
                View_Grid.SortInfo.Add(colId, DevExpress.Data.ColumnSortOrder.Descending);

                // Restored after the sort is applied and before EndDataUpdate, so the user's
                // scroll position survives the rebind.
                View_Grid.TopRowIndex = lastTopRowIndex;

                View_Grid.EndDataUpdate();

                activeEventChangeProtection = false;
            }

            // On the first binding there was no active event. The media part is refreshed here,
            // after the protection flag is cleared, so the current row becomes the active event
            // and its media are loaded.
            if (lastActiveEvent == null)
            {
                // ak sme nenasli aktualnu poziciu, tak zaktualizujeme multimedialnu cast:
                refreshMediaFiles(false, true);
            }

            // Grouped rows are expanded again after each rebind.
            View_Grid.ExpandAllGroups();
        }

        /// <summary>
        /// Spusti download novych udalosti alebo naplnenie tabulky z databazy
        /// </summary>
        private void fillEventTables()
        {
            // is form already disposed ?
            if (IsDisposed)
            {
                // Calls posted with BeginInvoke can arrive after the control has been disposed, so
                // they are dropped here.
                return;
            }

            // Marshals to the UI thread with BeginInvoke, so an event-store notification from
            // another thread returns at once.
            if (InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(fillEventTables);
                BeginInvoke(d);
                return;
            }

            if (fillEventTablesLocked)
            {
                return;
            }
            // The flag is cleared in the finally block, so an exception in startCommunication does
            // not block later reloads.
            fillEventTablesLocked = true;

            try
            {
                // The download runs on the worker. With a count of 0, showEventProgressBar only
                // shows the status-bar indicator; the large progress window appears later if
                // loadEvents finds more than 100 events to fetch.
                startCommunication(eCommunicationType.EVENTS);

                // skryjeme tabulku s udalostami, zobrazime povodnu loiading progress udalosti poziadaviek:
                showEventProgressBar(0);

            }
            finally
            {
                fillEventTablesLocked = false;
            }            
        }

        /// <summary>
        /// Zatvori video player ak bezi
        /// </summary>
        /// <param name="_arg"></param>
        private void closePageVideoPlayer_safe(object _arg)
        {
            if (InvokeRequired)
            {
                dUniversalCallback d = new dUniversalCallback(closePageVideoPlayer_safe);
                Invoke(d, _arg);
                return;
            }

            XtraTabPage _page = _arg as XtraTabPage;

            // page is ordinary page ?
            if (_page != null)
            {
                // page have any controlls ?
                if (_page.Controls.Count > 0 && _page.Controls[0] is UVideoPlayer)
                {
                    (_page.Controls[0] as UVideoPlayer).Close();
                }
            }
        }

        /// <summary>
        /// Exclusive start communication thread, kill previous
        /// </summary>
        /// <param name="_type"></param>
        private void startCommunication(eCommunicationType _type)
        {
            // if closing, do not start new communication:
            if (!Monitor.TryEnter(closingLock))
            {
                // TryEnter with no timeout fails at once while onClose or onHide holds the lock,
                // so no worker starts during shutdown.
                return;
            }

            if (lastCommunicationType == eCommunicationType.EVENTS && _type == eCommunicationType.EVENTS)
            {
                return;
            }

            try
            {
                lock (communicationThreadLock)
                {
                    log.Write_DeviceRelated(String.Format("Starting communication start; threadId:{0}; commtype:{1}; commthread:{2}", Thread.CurrentThread.ManagedThreadId, _type, communicationThread == null ? "NULL" : communicationThread.ThreadState.ToString()), device, eLogLevel.DEBUG_INFO);

                    // ukoncime predchadzajucu komunikaciu:
                    if (communicationThread != null && communicationThread.ThreadState != ThreadState.Stopped)
                    {
                        // Called with communicationThreadLock already held, hence the _noCheckLock
                        // variant. A running event download or media load is stopped before the
                        // new thread starts.
                        stopCommunication_noCheckLock();
                    }

                    // The communication type is passed as the thread's start parameter and unboxed
                    // in communicationThreadMain.
                    communicationThread = new Thread(communicationThreadMain);
                    communicationThread.Start(_type);

                    log.Write_DeviceRelated(String.Format("Starting communication finished; threadId:{0}; commtype:{1}", Thread.CurrentThread.ManagedThreadId, _type), device, eLogLevel.DEBUG_INFO);
                }
            }
            finally
            {
                Monitor.Exit(closingLock);
            }
        }

        /// <summary>
        /// Stop previous communicatoon thread
        /// </summary>
        private void stopCommunication_checkLock()
        {
            // Takes communicationThreadLock so a stop cannot run at the same time as a thread
            // start.
            lock (communicationThreadLock)
            {
                stopCommunication_noCheckLock();
            }
        }

        /// <summary>
        /// Stops a live worker. The cancel flag and closing the media make the media loop quit, and
        /// sdCard.Abort asks the library to end the request made by that thread.
        /// </summary>
        private void stopCommunication_noCheckLock()
        {
            // ukoncime predchadzajucu komunikaciu:
            if (communicationThread != null && communicationThread.ThreadState != ThreadState.Stopped)
            {
                log.Write_DeviceRelated(String.Format("Stopping communication start; threadId:{0}", Thread.CurrentThread.ManagedThreadId), device, eLogLevel.DEBUG_INFO);

                cancelLoadingMediaFile = true;

                if (activeMediaList != null)
                {
                    foreach (cMedia m in activeMediaList)
                    {
                        m.Close();
                    }
                }
                                            
                // snazime sa ukoncit komunikaciu z druhej strany       
                sdCard.Abort(communicationThread.ManagedThreadId);

                // cakame kym druha strana skonci
                while (!communicationThread.Join(100))
                {
                    // Waits in 100 ms steps. While the thread is still Running, the library abort
                    // is sent again; otherwise, for example when it is waiting or sleeping,
                    // Thread.Abort is used.
                    if (communicationThread.ThreadState == ThreadState.Running)
                    {
                        sdCard.Abort(communicationThread.ManagedThreadId);
                    }
                    else
                    {
                        communicationThread.Abort();
                    }
                }

                // Cleared only after the thread has ended, so the next media load is not cancelled
                // by mistake.
                cancelLoadingMediaFile = false;

                log.Write_DeviceRelated(String.Format("Stopping communication finished; threadId:{0}", Thread.CurrentThread.ManagedThreadId), device, eLogLevel.DEBUG_INFO);
            }
 
        }

        /// <summary>
        /// Worker thread entry: runs the chosen body. An abort from stopCommunication_noCheckLock
        /// is caught here and reset, so the thread ends quietly.
        /// </summary>
        private void communicationThreadMain(object _type)
        {
            eCommunicationType type = (eCommunicationType)_type;

            try
            {
                switch (type)
                {
                    case eCommunicationType.EVENTS:
                        loadEvents();
                        break;

                    case eCommunicationType.MEDIAFILES:
                        showMedia();
                        break;
                }
            }
            catch (ThreadAbortException ex)
            {
                // ResetAbort stops the abort from being raised again at the end of the catch
                // block.
                Thread.ResetAbort();
            }
        }

        #region UDALOST AKTUALIZACIE

        /// <summary>
        /// Funkcia vykona komunikaciu s datovym uloziskom. Cinnost funkcie je nasledovna:
        /// - zistime najnovsiu udalost, ktoru ma device
        /// - zistime najnovsiu udalost, ktoru mame v cache databaze
        /// - v pripade ze su obidve ID rovnake, tak netreba nic robit
        /// - v opacnom pripade postupne stahujeme z device zoradene udalosti aby nam nejaka nova udalost nezmenila polohu v cache databaze
        /// </summary>
        private void loadEvents()
        {            
            // Starts as OK. Early returns keep this value, and the finally block always reports
            // it, so even a skipped download shows the stored table.
            eLoadEventsResult res = eLoadEventsResult.OK;

            try
            {
                // refresh last communication exception, will be filled only if some communication exception occures
                comException = null;

                try
                {
                    // When stopping, the finally block still posts OK, but loadEvents_ShowResult
                    // then returns because stopping is set.
                    if (stopping)
                    {
                        return;
                    }

                    // spytame sa ci je device v CP mode ?
                    if (!checkControlPanelState())
                    {
                        // The device is still in FS_USB mode, or another mode switch is running.
                        // Nothing is downloaded, and the result shows the existing table.
                        return;
                    }

                    // device pripojeny a nie je v massive storage mode ?
                    if (device.IsDeviceCommunicationReady)
                    {
                        #region Zistime najvyssie id udalosti na device a na strane prijmatela
                        // Asks for one event from position 0 at level 3. The device is expected to
                        // list its events newest first, so this returns the highest counter.
                        UInt32 position = 0;
                        UInt32 count = 1; // zistujeme iba jednu - tu predpokladame ze udasti su zoradene zostupne.
                        UInt32 level = 3;
                        log.Write_DeviceRelated(String.Format("GET HIGHEST EVENT ID args Position={0} Count={1} Level={2}", position, count, level),  device, eLogLevel.DEBUG_INFO);

                        cEventList deviceCounter;
                        deviceCounter = eventStore.GetEventsNew(position, count, level);

                        expectedNewestEventCounter = 0;

                        // An empty device leaves expectedNewestEventCounter at 0.
                        if (deviceCounter.Count > 0)
                        {
                            expectedNewestEventCounter = deviceCounter[0].Counter;

                            uint storeCounter = events.GetHighestEventId();

                            log.Write_DeviceRelated(String.Format("device highest event id = {0}, database highest event id = {1}", deviceCounter[0].Counter, storeCounter), device, eLogLevel.DEBUG_INFO);
                                          
                            // find out whether consistency counter increment is required:
                            if (deviceCounter[0].Counter < storeCounter && !events.ExistEvent(deviceCounter[0]))
                            {
                                // The device's newest counter is below the stored maximum and that
                                // event is not stored, so the device's log has restarted. For
                                // example, with 500 stored and the device reporting 20, which is
                                // not in the database, the consistency counter rises and new
                                // events form a new segment.
                                log.Write_DeviceRelated("Increasing events consistency counter", device, eLogLevel.DEBUG_INFO);

                                // increase consistency counter which marks, that we have missing events
                                events.IncreaseConsistencyCounter();
                            }
                        }

                        // find out how many events will be downloaded:
                        databaseHighestEventCounter = events.GetHighestEventId();
                        // The difference is the expected number of new events.
                        // showEventProgressBar hides the grid behind the progress window only when
                        // it is above 100.
                        showEventProgressBar(expectedNewestEventCounter - databaseHighestEventCounter);

                        #endregion Zistime najvyssie id udalosti na device a na strane prijmatela

                        #region Die viele anderen EVENTS holen und speichern

                        // Requests everything after the stored maximum. For example, with 120
                        // stored it starts at 121; count UInt32.MaxValue means no upper limit.
                        position = databaseHighestEventCounter + 1;
                        count = UInt32.MaxValue;
                        level = 3;
                        log.Write_DeviceRelated(String.Format("GET EVENTS args Position={0} Count={1} Level={2}", position, count, level), device, eLogLevel.DEBUG_INFO);

                        cEventList newEvents;
                        // The progress handler is attached only for this call and is removed in
                        // the finally block, whichever way the call ends.
                        eventStore.GetEventsProgress += eventStore_GetEventsProgress;

                        try
                        {
                            newEvents = eventStore.GetEventsNew(position, count, level);
                        }
                        catch (ComLibraryException exc)
                        {
                            // specialne osetrenie studene komunikacie:
                            if (exc.ErrorCode == ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED)
                            {
                                // OBEX_ABORTED means the library request was aborted, for example
                                // by the cancel button or by a stop. Unless the control is
                                // stopping, the table is still reloaded from the database so the
                                // grid shows what is stored.
                                res = eLoadEventsResult.ABORTED;

                                if (stopping)
                                {
                                    return;
                                }

                                // load from database even database have been cleared (as a result id of job aborting)
                                events.LoadDatabaseEventsTable();

                                return;
                            }
                            else
                            {
                                throw exc;
                            }
                        }
                        finally
                        {
                            // unregister eventStore progress changed handler
                            eventStore.GetEventsProgress -= eventStore_GetEventsProgress;
                        }

                        //I prijate event zapiseme aj do txt suboru
                        FileStream fstOut = new FileStream(dataStorePath + "\\" + "events.txt", FileMode.Append, FileAccess.Write, FileShare.Read);
                        // Each downloaded batch is appended to events.txt in the data store
                        // folder. Each batch gets a line with the request arguments and a
                        // tab-separated header, then one line per event.
                        StreamWriter stwOut = new StreamWriter(fstOut);
                        DateTime dtmEvTime = DateTime.Now;
                        stwOut.WriteLine(string.Format("DateTime:{0} {1}, arguments:pos={2},count={3},level={4}", dtmEvTime.ToShortDateString(), dtmEvTime.ToShortTimeString(), position, count, level));
                        stwOut.WriteLine(string.Format("COUNTER\tCLASS\tTIMESTAMP\tEVENT\tSOURCE\tEVENTREF\tMEDIACOUNTER\tMEDIAREF"));
                        foreach (var anEvent in newEvents)
                        {
                            // The timestamp is written as year-month-day, a T, then
                            // hour:minute:second, zero-padded. For example, 2:05:09 on 3 July of
                            // year 2020 gives 2020-07-03T02:05:09.
                            stwOut.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", anEvent.Counter, anEvent.Class, string.Format("{0:0000}-{1:00}-{2:00}T{3:00}:{4:00}:{5:00}", anEvent.TimeStamp.Year, anEvent.TimeStamp.Month, anEvent.TimeStamp.Day, anEvent.TimeStamp.Hour, anEvent.TimeStamp.Minute, anEvent.TimeStamp.Second), anEvent.Code, anEvent.Source, anEvent.Reference, anEvent.MediaCounter, anEvent.MediaReference));
                        }
                        stwOut.Close();
                        fstOut.Close();

                        // ulozime udalosti do databazy
                        this.events.SaveDeviceEvents(newEvents);

                        // zaktualizujeme tabulku udalosti:
                        newEventsCount = newEvents.Count;
                        // newEventsCount is set before the table is refreshed. showEvents reads it
                        // when the UI thread shows the result.
                        this.events.FlushChanges();

                        #endregion
                    }
                    else 
                    {
                        // ak nie je device pripojeny, tak naletame len tabulku s udalostami:
                        events.LoadDatabaseEventsTable();
                    }
                }
                catch (ThreadAbortException ex)
                {
                    // An abort raised inside the download is reset here and reported as ABORTED,
                    // not treated as an error.
                    Thread.ResetAbort();
                    res = eLoadEventsResult.ABORTED;
                }
            }
            catch (Exception e)
            {
                if (log != null)
                {
                    log.Write("Exception BW_LoadEvents_DoWork:" + e.ToString(), eLogLevel.ERROR);
                }

                // rethrow exception in UI thread:
                res = eLoadEventsResult.COMERR;
                // Any other exception becomes COMERR. The exception is kept for
                // loadEvents_ShowResult.
                comException = e;
                errorMessage = e.ToString();
            }
            finally
            {
                // Always runs, so the progress UI is hidden on the UI thread on every path:
                // success, early return, abort or error.
                loadEvents_ShowResult(res);
            }
        }

        /// <summary>
        /// Funkcia zobrazi vysledok sťahovania a syndronizácie udalostí.
        /// </summary>
        /// <param name="_result"></param>
        private void loadEvents_ShowResult(eLoadEventsResult _result)
        {
            // Posted with BeginInvoke from the worker's finally block, so the worker thread can
            // finish without waiting for the UI.
            if (InvokeRequired)
            {
                dLoadEventsShowResult d = new dLoadEventsShowResult(loadEvents_ShowResult);
                BeginInvoke(d, _result);
                return;
            }

            try
            {
                // The progress UI is hidden first, even when stopping, so the grid and ribbon
                // become visible again.
                hideEventProgressBar();

                // syndronizacia skoncila chybou, netreba zobrazovat data:
                if (stopping)
                {
                    return;
                }

                // show error or data:
                switch (_result)
                {
                    case eLoadEventsResult.COMERR:
                        if (comException != null)
                        {
                            // The stored exception is rethrown into the catch below, so a
                            // communication error is written to the log and the grid is left
                            // unchanged.
                            throw comException;
                        }
                        break;

                    case eLoadEventsResult.OK:
                        if (events == null)
                        {
                            return;
                        }
                        // refreshMediaFiles with download=false updates the active event and the
                        // header from the current row. It loads media only through a later call.
                        showEvents(events);

                        // zaroven zaktualizujeme stav pre multimedialnu cast:
                        refreshMediaFiles(false, false);
                        
                        break;

                    case eLoadEventsResult.ABORTED:
                        if (events == null)
                        {
                            return;
                        }
                        // zaktualizujeme tabulku aj napriek tomu, ze druha a tretia faza stahovania neboli doku
                        // je to preto, lebo prvu fazu sme stihli doku
                        showEvents(events);

                        // zaroven zaktualizujeme stav pre multimedialnu cast:
                        refreshMediaFiles(false, false);
                        break;
                }
            }
            catch (Exception e)
            {
                if (log != null)
                {
                    log.Write_DeviceRelated("BW_LoadEvents_RunWorkerCompleted:Exception:" + e.Message, device, eLogLevel.ERROR);
                }
            }
        }

        /// <summary>
        /// Signalizacny event pre nacitanie nasedujucich udalosti
        /// </summary>
        private void eventStore_GetEventsProgress(uint _eventId, int _eventCount)
        {
            // Progress callback from the event store during the download. _eventId is the counter
            // of the last event received.
            uint loadedEventCount = 0;
            if (_eventId > databaseHighestEventCounter)
            {
                loadedEventCount = _eventId - databaseHighestEventCounter;
            }

            uint allEventCount = 0;
            if (expectedNewestEventCounter > databaseHighestEventCounter)
            {
                allEventCount = expectedNewestEventCounter - databaseHighestEventCounter;
            }

            // Gives the share still to load. For example, with 100 stored, 150 expected and event
            // 120 received: loaded = 20, all = 50, so perc = (50 - 20) / 50 × 100 = 60.
            double perc = (((double)(allEventCount - loadedEventCount)) / ((double)allEventCount)) * 100;            
            changeEventProgressValue(perc);
        }

        private void PW_DownloadingEvents_ButtonClick(object sender, EventArgs e)
        {
            // Repeats the library abort until the worker thread has stopped. Application.DoEvents
            // keeps the UI responsive and lets posted callbacks such as loadEvents_ShowResult run
            // meanwhile.
            if (device.LineState == eLineState.ONLINE)
            {
                while (communicationThread != null && communicationThread.ThreadState != ThreadState.Stopped)
                {
                    // snazime sa ukoncit komunikaciu z druhej strany  
                    sdCard.Abort(communicationThread.ManagedThreadId);
                    Application.DoEvents();
                }
            }
        }

        private void changeEventProgressValue(double _percentage)
        {
            if (InvokeRequired)
            {
                dShowEventProgress d = new dShowEventProgress(changeEventProgressValue);
                BeginInvoke(d, _percentage);
                return;
            }

            // The progress window takes a whole number, rounded; the status-bar item gets the raw
            // value.
            PW_DownloadingEvents.Progress = (int)Math.Round(_percentage);
            BEI_Communication.EditValue = _percentage;
        }
        
        /// <summary>
        /// Zobrazi progressbar pre stahovanie udalosti alebo pre syncronizaciu
        /// </summary>
        /// <param name="eventCount"></param>
        private void showEventProgressBar(long eventCount)
        {
            if (InvokeRequired)
            {
                dShowEventProgressBar d = new dShowEventProgressBar(showEventProgressBar);
                BeginInvoke(d, eventCount);
                return;
            }

            // Layout is suspended so that the many visibility changes redraw only once, in the
            // finally block.
            cLayout.SuspendLayout(Handle);

            try
            {
                BEI_Communication.Visibility = BarItemVisibility.Always;
                
                // Up to 100 events, only the status-bar indicator is shown. Above that, the grid,
                // ribbon and media panel are hidden behind the progress window.
                if (eventCount > 100)
                {
                    // hide arrived events
                    LC_MediaInfo.Visible = ribbonToolbar.Visible = GC_Events.Visible = PC_MediaHeader.Visible = SC_Middle.Visible = MV_MediaView.Visible = false;
                    PW_DownloadingEvents.Progress = 0;
                    PW_DownloadingEvents.LabelText = textManager.GetText("JT_EV_LOADING_EVENTS");
                    PW_DownloadingEvents.ButtonText = textManager.GetText("JT_EV_LOADING_EVENTS_CANCEL");
                    // Centers the window between ribbon and status bar. With the designer sizes
                    // 821×649, a 96-pixel ribbon and a 27-pixel status bar, the area is 526 high,
                    // so the window goes to ((821 − 461) / 2, (526 − 153) / 2) = (180, 186).
                    int downloadEventsHeight = Height - ribbonStatusBar1.Height - ribbonToolbar.Height;
                    PW_DownloadingEvents.Location = new Point((Width - PW_DownloadingEvents.Width) / 2, (downloadEventsHeight - PW_DownloadingEvents.Height) / 2);
                    PW_DownloadingEvents.Visible = true;
                }
            }
            finally
            {
                cLayout.ResumeLayout(Handle);

                Invalidate();
                Refresh();
            }
        }

        private void hideEventProgressBar()
        {
            // Uses Invoke, so a caller on another thread waits until the controls are restored.
            if (InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(hideEventProgressBar);
                Invoke(d);
                return;
            }

            cLayout.SuspendLayout(Handle);

            try
            {
                BEI_Communication.Visibility = BarItemVisibility.Never;
                BEI_Communication.EditValue = 0;
                PW_DownloadingEvents.Visible = false;
             
                // Every control hidden by showEventProgressBar is made visible again.
                ribbonToolbar.Visible = GC_Events.Visible = PC_MediaHeader.Visible = MV_MediaView.Visible = SC_Middle.Visible = LC_MediaInfo.Visible = true;
            }
            finally
            {
                cLayout.ResumeLayout(Handle);
             
                Invalidate();
                Refresh();                
            }
        }

        #endregion UDALOST AKTUALIZACIE

        #region MULTIMEDIA

        /// <summary>
        /// Zobrazi v multimedialnom pri miniatuyrach udalostne informacie k ntej
        /// </summary>
        /// <param name="_event"></param>
        private void showEventMediaHeader(object _event)
        {
            // The label checks for the UI thread because this method is also posted as a
            // dUniversalCallback with an object argument.
            if (LC_EventTimeV.InvokeRequired)
            {
                dUniversalCallback d = new dUniversalCallback(showEventMediaHeader);
                BeginInvoke(d, _event);
                return;
            }

            cEventData event_ = _event as cEventData;
            if (event_ != null)
            {
                LC_EventTimeV.Text = event_.TimeStampString;
                LC_SourceV.Text = event_.SourceText;
                LC_EventV.Text = event_.Text;
            }
            else
            {
                // A null argument, or one that is not a cEventData, clears the header.
                LC_EventTimeV.Text = "";
                LC_SourceV.Text = "";
                LC_EventV.Text = "";
            }
        }

        /// <summary>
        /// Funkcia pripravi multimedialny panel pre zobrazovanie obrazkov a videi
        /// </summary>
        /// <param name="_event"></param>
        private eLoadEventMediaResult loadEventMedia(ref cMediaList _mediaList, cEventData _event, dLoadEventMediaProgress _progressHandler)
        {
            // Runs on the worker thread. It fetches the event's media list for the repository's
            // current consistency counter and then loads each file, reporting progress after each
            // one.
            if (_event == null)
            {
                return eLoadEventMediaResult.INTERNAL_ERROR;
            }

            // load media list:
            cEventData.eGetMediaListResult res = _event.GetMediaList(out _mediaList, events.ConsistencyCouter);

            if (log != null)
            {
                log.Write(string.Format("Get media file: eventid={0},mediaid={1},res={2},media_count={3}", _event.Counter, _event.MediaCounter, res.ToString(), _mediaList == null ? 0 : _mediaList.Count), eLogLevel.DEBUG_INFO);
            }

            // Each failure from GetMediaList maps to the result shown in the media panel. SUCCESS
            // and any unlisted value fall through to the file loop.
            switch (res)
            {
                case cEventData.eGetMediaListResult.DEVICE_OFFLINE:
                    return eLoadEventMediaResult.DEVICE_OFFLINE;

                case cEventData.eGetMediaListResult.COMMUNICATION_ERROR:
                    return eLoadEventMediaResult.COMMUNICATION_ERROR;

                case cEventData.eGetMediaListResult.MEDIA_FILE_PARSE_ERROR:
                    return eLoadEventMediaResult.MDS_FILE_ERROR;

                case cEventData.eGetMediaListResult.CANCELED:
                    return eLoadEventMediaResult.CANCELED;

                case cEventData.eGetMediaListResult.SUCCESS:
                default:
                    // Success with no list is treated as an internal error.
                    if (_mediaList == null)
                    {
                        return eLoadEventMediaResult.INTERNAL_ERROR;
                    }

                    // prazdny zoznam je rozdielny od existencie jednotlivych suborov z neho, co sa tyka obrazkov a videa:
                    if (_mediaList.Count == 0)
                    {
                        // An empty list is shown as "no media file", unlike a list whose files
                        // fail to load.
                        return eLoadEventMediaResult.NO_MEDIA_FILE;
                    }

                    foreach (cMedia m in _mediaList)
                    {
                        // zrusenie priebehu stahovania ?
                        if (cancelLoadingMediaFile)
                        {
                            // Checked before each file, so a stop takes effect between files and
                            // the files not yet loaded are skipped.
                            return eLoadEventMediaResult.CANCELED;
                        }
                        m.ProgressHandler = _progressHandler;
                        // kazdy jeden media subor nahladame a poskytneme o nom zakladne informacie
                        m.LoadMediaFile();

                        // After each file, PROCESSING is posted so the viewer gets the growing
                        // list. By the time OK is returned, the viewer has already received the
                        // list at least once.
                        _progressHandler();
                    }

                    return eLoadEventMediaResult.OK;
            }
        }

        private void processShowEventMediaResult(object _result)
        {
            // Also called from the worker through loadEventMediaProgress, so it marshals with
            // BeginInvoke.
            if (InvokeRequired)
            {
                dUniversalCallback d = new dUniversalCallback(processShowEventMediaResult);
                BeginInvoke(d, _result);
                return;
            }

            eLoadEventMediaResult res = (eLoadEventMediaResult)_result;

            switch (res)
            {
                // nepodarilo sa zaviazat spojenie so zariadenim:
                case eLoadEventMediaResult.DEVICE_OFFLINE:
                    LC_MediaInfo.Text = textManager.GetText("JT_EV_MediaFileOfflineMode");
                    LC_MediaInfo.Visible = true;
                    MV_MediaView.Visible = false;
                    break;

                case eLoadEventMediaResult.COMMUNICATION_ERROR:
                    LC_MediaInfo.Text = "Communication error";
                    LC_MediaInfo.Visible = true;
                    MV_MediaView.Visible = false;
                    break;

                // toto sa stane vtedy, ked je vsetko v poriadku, ale v zariadeni nenajdeme
                // ziadny MDS soubor, z ktoreho by sme zistili nazvy suborov obsahujuce
                // multimedialne data, pripadne ide o chybu formatovania MDS suboru pri
                // "medialist.mds" nazve
                case eLoadEventMediaResult.MDS_FILE_ERROR:
                    LC_MediaInfo.Text = textManager.GetText("JV_EV_MediaDescriptionFileFormatError");
                    LC_MediaInfo.Visible = true;
                    MV_MediaView.Visible = false;
                    break;

                case eLoadEventMediaResult.NO_MEDIA_FILE:
                    LC_MediaInfo.Text = textManager.GetText("JV_EV_MediaFileNotFound");
                    LC_MediaInfo.Visible = true;
                    MV_MediaView.Visible = false;
                    break;

                // vsetko je v poriadku, ale nastala chyba v parsovani MDS suboru,
                // asi sme narazili na nejaku neznamu verziu MDS suboru
                case eLoadEventMediaResult.INTERNAL_ERROR:
                    LC_MediaInfo.Text = textManager.GetText("JV_EV_MediaFileParserInternalError");
                    LC_MediaInfo.Visible = true;
                    MV_MediaView.Visible = false;
                    break;

                // Both branches hand the current list to the viewer. The first one also clears the
                // flag that showMedia set for this load.
                case eLoadEventMediaResult.PROCESSING:
                    LC_MediaInfo.Visible = false;
                    if (newMediaListIsLoadStarted)
                    {
                        newMediaListIsLoadStarted = false;                    
                        MV_MediaView.MediaList = activeMediaList;
                    }
                    else
                    {
                        MV_MediaView.MediaList = activeMediaList;
                    }
                    MV_MediaView.Visible = true;
                    break;

                // Kept for completeness: showMedia_Finish does not pass OK here, since the
                // PROCESSING calls have already shown the list.
                case eLoadEventMediaResult.OK:                    
                    LC_MediaInfo.Visible = false;
                    MV_MediaView.MediaList = activeMediaList;
                    MV_MediaView.Visible = true;
                    break;

                case eLoadEventMediaResult.CANCELED:
                    // A cancelled load leaves the panel as it was.
                    break;
            }
        }

        /// <summary>
        /// Funkcia zobrazi informaciu ze v multimedialnom panely pracujem
        /// </summary>
        private void showLoadingMediaThreadSafe()
        {
            // Replaces the viewer with a loading message until a result arrives.
            if (LC_MediaInfo.InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(showLoadingMediaThreadSafe);
                BeginInvoke(d);
                return;
            }

            LC_MediaInfo.Text = textManager.GetText("JV_EV_LoadingMediaFiles");
            LC_MediaInfo.Visible = true;
            MV_MediaView.Visible = false;
        }

        /// <summary>
        /// Refresh multimedailne casti, podla toho, ci je nejaka udalost aktivna ?
        /// </summary>
        /// <param name="_forceRefresh">Force to reload all medias even aktiveEvent is the same as previous one</param>
        /// <param name="_downloadRefresh">Download media (if .false. only refresh container with the same medias);</param>
        private void refreshMediaFiles(bool _forceRefresh, bool _downloadRefresh)
        {
            // Marshals to the UI thread, because sdCard progress notifications call this from
            // other threads.
            if (InvokeRequired)
            {
                dRefreshMediaFiles d = new dRefreshMediaFiles(refreshMediaFiles);
                BeginInvoke(d, _forceRefresh, _downloadRefresh);
                return;
            }

            // naplnanie grid-u vyvola oznacenie aktualneho riadku, co vyvola pocinanie
            // stahovania novych multimedii. Naplnanie grid-u vsak ukazuje staru
            // poziciu kurzora, takze zbytocne by sa ratalo dvakrat aj ked nastala len
            // jedna udalost.
            if (activeEventChangeProtection)
            {
                return;
            }

            // Kept to decide below whether the selection really changed.
            cEventData lastEvent = activeEvent;

            lock (activeEventLock)
            {
                if (BS_Events.Current == null || ((DataRowView)BS_Events.Current).Row == null)
                {
                    // udalosti este nie su nacitane, neaktualizujeme aktivnu udalost
                    return;
                }
                else
                {
                    // A new cEventData is built from the current row on every call, even when the
                    // row holds the same event.
                    cEventData newEvent = new cEventData(((DataRowView)BS_Events.Current).Row, dataStorePath, sdCard, eventStore, device, textManager);

                    // close instances of downloaded media files when the media will be reloaded:
                    if (activeMediaList != null && (_forceRefresh || lastEvent == null || lastEvent.Counter != newEvent.Counter))
                    {
                        foreach (cMedia m in activeMediaList)
                        {
                            m.Close();
                        }
                    }

                    // The header is updated even when the method then returns without loading
                    // media.
                    activeEvent = newEvent;
                    showEventMediaHeader(activeEvent);
                }
            }

            // The same counter and no force: the media already shown are kept, with no new load.
            if ((lastEvent != null && lastEvent.Counter == activeEvent.Counter) && !_forceRefresh)
            {
                // nechceme refresh pri rovnakej udalosti
                return;
            }

            // pcuvam nastala iba zmena poradia alebo pristupu k session multimedii
            if (activeEvent == null)
            {
                return;
            }

            // ukazeme uzivatelovi, ze sa v multimedialnom paneli pracuje:
            showLoadingMediaThreadSafe();

            // ide o nacitavanie novych custom mediii ?
            if (!_downloadRefresh)
            {
                // Without download the loading message stays, and no worker starts. This is the
                // path after an event download, which calls with false.
                return;
            }
            
            if (!Monitor.TryEnter(closingLock))
            {
                // Skips the download while the control is closing. The lock is held around the
                // start so closing cannot begin in between.
                return;
            }
            
            try
            {
                // The viewer is cleared before the worker starts, so files of the old event are
                // not shown next to the new ones.
                MV_MediaView.Clear();
                startCommunication(eCommunicationType.MEDIAFILES);
            }
            finally
            {              
                Monitor.Exit(closingLock);
            }            
        }
                
        /// <summary>
        /// Progress delegate passed to each cMedia and called by the load loop. It forwards
        /// PROCESSING to the UI.
        /// </summary>
        private void loadEventMediaProgress()
        {
            // prevent to process async:
            processShowEventMediaResult(eLoadEventMediaResult.PROCESSING);
        }

        /// <summary>
        /// Funkcia zobrazi prislusny media obsah pod tabulkou udalosti
        /// </summary>
        private void showMedia()
        {
            // Starts as CANCELED, so the early returns and an abort report CANCELED, and
            // showMedia_Finish then does nothing on screen.
            eLoadEventMediaResult loadRes = eLoadEventMediaResult.CANCELED;

            try
            {
                // dame vediet, ze akcia bola v poriadku:
                if (cancelLoadingMediaFile)
                {
                    return;
                }

                if (stopping)
                {
                    return;
                }

                // multimedialny panel je naplneny, skusime ci je device pripojeny:
                cEventData e;
                dLoadEventMediaProgress progress = new dLoadEventMediaProgress(loadEventMediaProgress);
                // Takes a snapshot of the active event under the lock, so a new selection during
                // the load does not change which event is loaded.
                lock (activeEventLock)
                {
                    e = activeEvent;
                    activeEventChanged = false;
                }
                MV_MediaView.EventData = e;

                // Cleared again after the load returns. An exception other than an abort leaves it
                // set.
                newMediaListIsLoadStarted = true;
                try
                {
                    loadRes = loadEventMedia(ref activeMediaList, e, progress);
                }
                catch (ComLibraryException exc)
                {
                    if (exc.ErrorCode == ComLibraryException.eComLibraryErrorCode.OBEX_ABORTED)
                    {
                        // An aborted library request is a cancel, not an error, and shows nothing.
                        loadRes = eLoadEventMediaResult.CANCELED;
                    }
                    else
                    {
                        throw exc;
                    }
                }
                newMediaListIsLoadStarted = false;
            }
            catch (ThreadAbortException ex)
            {
                Thread.ResetAbort();
                loadRes = eLoadEventMediaResult.CANCELED;
            }

            // Runs after the abort is reset too, so every load reports its result to the UI.
            showMedia_Finish(loadRes);
        }

        private void showMedia_Finish(eLoadEventMediaResult _result)
        {
            // Posted with BeginInvoke, so the worker ends without waiting for the UI.
            if (InvokeRequired)
            {
                dShowMediaFinish d = new dShowMediaFinish(showMedia_Finish);
                BeginInvoke(d, _result);
                return;
            }

            // A stop or cancel in progress means the result belongs to an abandoned load.
            if (stopping || cancelLoadingMediaFile)
            {
                return;
            }

            if (activeEventChanged)
            {
                if (!Monitor.TryEnter(closingLock))
                {
                    return;
                }

                try
                {
                    startCommunication(eCommunicationType.MEDIAFILES);
                }
                finally
                {
                    Monitor.Exit(closingLock);
                }
            }

            // no cleanup should be done in this method ! may be interrupted
            if (!stopping)
            {
                // Results other than OK are shown here. OK needs nothing more, because the
                // progress calls already gave the viewer its list.
                if (_result != eLoadEventMediaResult.OK)
                {
                    processShowEventMediaResult(_result);
                }
            }
        }

        #endregion MULTIMEDIA

        #region PUBLIC

        /// <summary>
        /// Public entry to the base class Close, which is expected to lead to onClose.
        /// </summary>
        public void Close()
        {
            base.Close();
        }

        #endregion PUBLIC

        #region EVENTS

        /// <summary>
        /// Texts are reapplied after a text-manager change, and the grid groups are expanded again.
        /// </summary>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            this.loadTexts();
            View_Grid.ExpandAllGroups();
        }

        private void cEventArrayBindingSource_PositionChanged(object sender, EventArgs e)
        {
            MV_MediaView.Close();
            this.MV_MediaView.Close();

            // upozornime, ze doslo k zmene:
            this.refreshMediaFiles(true, true);
        }

        /// <summary>
        /// File progress from the SD card refreshes the active event and its header without
        /// starting a download.
        /// </summary>
        private void onReadFileProgress(object _sender, EventArgs _e)
        {
            refreshMediaFiles(false, false);
        }

        /// <summary>
        /// Ignored while the control is hidden. onShow reloads anyway.
        /// </summary>
        private void onEventStoreChanged(object _sender, EventArgs _e)
        {
            if (activated)
            {
                fillEventTables();
            }
        }

        #endregion EVENTS

        #region INTERACE

        /// <summary>
        /// On going online, the event store is taken from the device's communication library, and
        /// it is null if the library does not provide one. The handlers are attached, and the table
        /// is reloaded if the control is visible. On going offline, they are detached.
        /// </summary>
        private void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            if (device.LineState == eLineState.ONLINE)
            {
                eventStore = device.CommunicationLibrary as iEventStoreNew;
                
                // register to new device eventstore changes:
                if (eventStore != null)
                {
                    eventStore.OnEventStoreChanged += eventStoreChangedHandler;
                }

                if (sdCard != null)
                {
                    sdCard.GetFileProgress += getFileProgress;
                }

                // Visible control: the event download starts at once through fillEventTables.
                if (activated)
                {
                    fillEventTables();
                }
            }
            else 
            {
                // unregister to old device eventstore changes:
                if (eventStore != null)
                {
                    // Detaches the handlers from the event store and SD card held before the line
                    // went down.
                    eventStore.OnEventStoreChanged -= eventStoreChangedHandler;
                }

                if (sdCard != null)
                {
                    sdCard.GetFileProgress -= getFileProgress;
                }
            }
        }

        #endregion INTERACE

        #region GRID

        /// <summary>
        /// Opens a web page in the system's default handler. Any exception from starting it is
        /// ignored.
        /// </summary>
        private void BBI_JTW3_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("http://www.cybera.example/?utm_source=JTD&utm_medium=JTD&utm_campaign=b_events");
                System.Diagnostics.Process.Start(sInfo);
            }
            catch { }
        }

        private void TC_Media_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
        }

        /// <summary>
        /// Colors each cell by the event class of its row. The focused row is skipped so it keeps
        /// the selection color.
        /// </summary>
        private void View_Grid_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            Object o = View_Grid.GetRow(e.RowHandle);
            if (o == null || !(o is DataRowView))
            {
                return;
            }

            DataRowView row = (DataRowView)o;
            cEventData ev = null;
            try
            {
                // A row that cannot be turned into a cEventData is drawn with the default look.
                ev = new cEventData(row.Row, dataStorePath, sdCard, eventStore, device, textManager);
            }
            catch
            {
                return;
            }

            // With all colors Transparent, the default row background shows through.
            if (View_Grid.FocusedRowHandle != e.RowHandle)
            {
                switch (ev.Class)
                {
                    case cEvent.eEventClass.ALARM:
                        e.Appearance.BackColor = colorAlarms;
                        break;
                    case cEvent.eEventClass.TROUBLE:
                        e.Appearance.BackColor = colorTroubles;
                        break;
                    case cEvent.eEventClass.SYSTEMREPORT:
                        e.Appearance.BackColor = colorReports;
                        break;
                    case cEvent.eEventClass.STATUSCHANGE:
                        e.Appearance.BackColor = colorStatusChanges;
                        break;
                    case cEvent.eEventClass.ALERT:
                        e.Appearance.BackColor = colorAlerts;
                        break;
                    case cEvent.eEventClass.SMS:
                        e.Appearance.BackColor = colorSMS;
                        break;
                    case cEvent.eEventClass.CALL:
                        e.Appearance.BackColor = colorCalls;
                        break;
                }
            }
        }

        /// <summary>
        /// Supplies the four unbound columns. Each call builds a cEventData for the row and returns
        /// the text, source, 16×16 class image or timestamp string.
        /// </summary>
        private void View_Grid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            DataRow row = ((DataRowView)BS_Events.List[e.ListSourceRowIndex]).Row;
            cEventData ev = new cEventData(row, dataStorePath, sdCard, eventStore, device, textManager);

            switch (e.Column.FieldName)
            {
                case "EventText":
                    e.Value = ev.Text;
                    break;
                case "SourceText":
                    e.Value = ev.SourceText;
                    break;
                case "EventClassImage":
                    e.Value = ev.ClassImage_16x16;
                    break;
                case "TimeStampString":
                    e.Value = ev.TimeStampString;
                    break;
            }
        }

        /// <summary>
        /// A new current row first stops any running worker when online, since only one thread runs
        /// at a time. It then loads the media of the new row.
        /// </summary>
        private void BS_Events_CurrentItemChanged(object sender, EventArgs e)
        {
            if (device.LineState == eLineState.ONLINE)
            {
                // syndronizacia bezi, zrusime ju:
                stopCommunication_checkLock();
            }

            refreshMediaFiles(false, true);
        }

        #endregion GRID

        #region RIBBON

        /// <summary>
        /// Makes the four size items act as radio buttons. Checking one unchecks the others; those
        /// CheckedChanged calls return at the first check, because the item is then unchecked. The
        /// viewer is repainted once.
        /// </summary>
        private void BCI_ImageVideoSize_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (!(e.Item as BarCheckItem).Checked)
            {
                return;
            }

            switch (e.Item.Name)
            {
                case "BCI_FitToWindow":
                    MV_MediaView.ImageViewedSize = eImageViewedSize.FitToWindow;
                    // Every other size item is unchecked in one chained assignment.
                    BCI_100Percent.Checked = BCI_200Percent.Checked = BCI_50Percent.Checked = false;
                    break;
                case "BCI_200Percent":
                    MV_MediaView.ImageViewedSize = eImageViewedSize.Percent200;
                    BCI_100Percent.Checked = BCI_FitToWindow.Checked = BCI_50Percent.Checked = false;
                    break;
                case "BCI_100Percent":
                    MV_MediaView.ImageViewedSize = eImageViewedSize.Percent100;
                    BCI_200Percent.Checked = BCI_FitToWindow.Checked = BCI_50Percent.Checked = false;
                    break;
                case "BCI_50Percent":
                    MV_MediaView.ImageViewedSize = eImageViewedSize.Percent50;
                    BCI_200Percent.Checked = BCI_FitToWindow.Checked = BCI_100Percent.Checked = false;
                    break;
            }
            
            MV_MediaView.RepaintMediaFiles();
        }

        #endregion RIBBON

        #region CONTROL OVERRIDES

        /// <summary>
        /// Marks the control visible, starts the event load and restores the media panel height
        /// from the configuration.
        /// </summary>
        protected override void onShow()
        {
            activated = true;
            fillEventTables();
            // Setting the height raises P_MediaFiles_Resize, which writes the same value back to
            // the configuration.
            P_MediaFiles.Height = (int)config.GetParameter("EVENTS", "MEDIAPANELH");
        }

        /// <summary>
        /// Same shutdown as onClose, except that the configuration, including the media panel
        /// height, is saved and the event-store handlers stay attached.
        /// </summary>
        protected override void onHide()
        {
            lock (closingLock)
            {
                if (device.LineState == eLineState.ONLINE)
                {
                    if (activeMediaList != null)
                    {
                        foreach (cMedia m in activeMediaList)
                        {
                            m.Close();
                        }
                    }

                    // prerusime komunikaciu:
                    stopCommunication_checkLock();
                }

                MV_MediaView.Close();

                // Saves the panel height that P_MediaFiles_Resize stored while the control was
                // shown.
                config.SaveConfiguration();
                activated = false;
            }
        }

        /// <summary>
        /// Attaches the handlers only when the device is online and an event store exists.
        /// Otherwise device_DeviceLineStateChanged attaches them when the line comes up.
        /// </summary>
        protected override void onCreate()
        {
            // register to device changes:
            if (eventStore != null && device.LineState == eLineState.ONLINE)
            {
                eventStore.OnEventStoreChanged += eventStoreChangedHandler;
                if (sdCard != null)
                {
                    sdCard.GetFileProgress += getFileProgress;
                }
            }
        }

        #endregion CONTROL OVERRIDES

        #region RIBBON EVENTS

        /// <summary>
        /// Builds a DataView filter that joins the checked classes with OR. For example, with only
        /// status changes and troubles checked, the filter is "EventClass = a OR EventClass = b",
        /// where a and b are those two enum values.
        /// </summary>
        private void Class_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            string filter = "";

            if (BCI_Alarms.Checked)
            {
                filter += filter.Length > 0 ? " OR " : "EventClass = " + (int)cEvent.eEventClass.ALARM;
            }

            if (BCI_StatusChanges.Checked)
            {
                filter += (filter.Length > 0 ? " OR " : "") + "EventClass = " + (int)cEvent.eEventClass.STATUSCHANGE;
            }

            if (BCI_Troubles.Checked)
            {
                filter += (filter.Length > 0 ? " OR " : "") + "EventClass = " + (int)cEvent.eEventClass.TROUBLE;
            }

            if (BCI_Alerts.Checked)
            {
                filter += (filter.Length > 0 ? " OR " : "") + "EventClass = " + (int)cEvent.eEventClass.ALERT;
            }

            if (BCI_SMS.Checked)
            {
                filter += (filter.Length > 0 ? " OR " : "") + "EventClass = " + (int)cEvent.eEventClass.SMS;
            }

            if (BCI_Calls.Checked)
            {
                filter += (filter.Length > 0 ? " OR " : "") + "EventClass = " + (int)cEvent.eEventClass.CALL;
            }

            if (BCI_SystemReports.Checked)
            {
                filter += (filter.Length > 0 ? " OR " : "") + "EventClass = " + (int)cEvent.eEventClass.SYSTEMREPORT;
            }

            if (filter.Length == 0)
            {
                // An empty filter string would show every row, so with no class checked a class
                // value of -1 is used instead.
                filter = "EventClass = -1";
            }

            BS_Events.Filter = filter;
            // Moves the focus to the first visible row after filtering. The forced refresh then
            // reloads media for that row.
            View_Grid.FocusedRowHandle = 0;

            // ak sme prepli na prvy prvok, tak stare activeMediaList je neaktualne
            // aktualizujeme aj multimedialnu cast:
            refreshMediaFiles(true, true);
        }
        #endregion RIBBON EVENTS

        /// <summary>
        /// Stores the height in the configuration on every resize. It is written to storage in
        /// onHide.
        /// </summary>
        private void P_MediaFiles_Resize(object sender, EventArgs e)
        {
            config.SetParameter("EVENTS", "MEDIAPANELH", P_MediaFiles.Height);
        }

        #region PROPERTIES

        /// <summary>
        /// Setting it also stops any running worker, so a pending download or media load ends at
        /// once.
        /// </summary>
        public bool Stopping
        {
            set
            {
                stopping = value;

                // ak bezi vlakno pre dolavanie udalosti, zrusime ho
                stopCommunication_checkLock();
            }
        }

        /// <summary>
        /// Only the reference changes. The store-changed handler is attached in onCreate and
        /// device_DeviceLineStateChanged.
        /// </summary>
        public iEventStoreNew EventStore
        {
            set
            {
                eventStore = value;
            }
        }

        public iSDCardNew SDCard
        {
            set
            {
                sdCard = value;
            }
        }

        #endregion PROPERTIES

        #endregion METHODS
    }
}
