/*
 * Plugs the event view into the host as a device window. The host supplies interfaces one at a
 * time through SetRequestedInterface, and each is stored in the field matching its type. Supplying
 * the text manager also creates the two menu entries that open the form. Start registers a hidden
 * configuration parameter and subscribes to the device's line state changes; Stop unsubscribes and
 * closes the view. On each line state change, the current event store and SD card interfaces are
 * handed to the view again; createUserControl builds that view and keeps it.
 */
using System;

using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces.Log;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Events.Forms;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces.TextRepository;
using CybeRa.UIBlocks.Interfaces.Configuration;

namespace CybeRa.UIBlocks.Events
{
    public class cEventsUIBlock : cUIWindowDevice
    {
        /// <summary>
        /// Interfaces this block asks the host for; Ready checks only the event store and the text
        /// manager among them.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[] 
        { 
            "iEventStoreNew", 
            "iSDCardNew",
            "iTextRepository",
            "iTextManager",
            "iLogInterface",
            "iConfigurationAPP"
        };
        internal const string CONST_GRP_EVENTS = "EVENTS";
        internal const string CONST_PRM_MEDIAPANELH = "MEDIAPANELH";

        /// <summary>
        /// Static copy of the log interface for other classes in this assembly; it is set whenever
        /// a log interface is supplied.
        /// </summary>
        internal static iLogInterface LOG = null;
        private iLogInterface log = null;

        private iEventStoreNew eventStoreInterface = null;
        private iTextManager textManager = null;
        private iSDCardNew sdCard = null;
        private iTextRepository textRepository = null;
        private iConfigurationAPP config = null;

        private UCEventsNew eventsUserControl = null;

        private cMenuItemList menuItemList = new cMenuItemList();
        /// <summary>
        /// Held in a field so the same delegate instance is added in Start and removed in Stop.
        /// </summary>
        private dDeviceLineStateChanged deviceLineStateChanged;

        public cEventsUIBlock()
        {
            deviceLineStateChanged = new dDeviceLineStateChanged(device_DeviceLineStateChanged);
        }

        public override bool Stopping
        {
            set
            {
                stopping = value;
                // The flag is forwarded only to a view that exists and has not been disposed.
                if (eventsUserControl != null && !eventsUserControl.IsDisposed)
                {
                    eventsUserControl.Stopping = value;
                }
            }
        }

        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }

        public override bool Ready
        {
            get { return eventStoreInterface != null && textManager != null; }
        }

        public override string Name
        {
            get { return "Events"; }
        }

        public override void SetRequestedInterface(object _interface)
        {
            // The type checks are independent, so one object implementing several interfaces fills
            // several fields. Each text manager supplied adds two more menu items.
            if (_interface == null) throw new ArgumentNullException();

            if (_interface is iEventStoreNew)
            {
                eventStoreInterface = _interface as iEventStoreNew;
            }

            if (_interface is iLogInterface)
            {
                log = _interface as iLogInterface;
                LOG = log;
            }

            if (_interface is iTextManager)
            {
                textManager = _interface as iTextManager;
                menuItemList.Add(new cMenuItem(textManager, eMenuType.QUICKLAUNCHMENU, eMenuItemPriority.DEVICE, Properties.Resources._event, "JT_EV_Events", showForm, this));
                menuItemList.Add(new cMenuItem(textManager, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.DEVICE, Properties.Resources._event, "JT_EV_Events", showForm, this));
            }

            if (_interface is iSDCardNew)
            {
                sdCard = _interface as iSDCardNew;
            }

            if (_interface is iTextRepository)
            {
                textRepository = _interface as iTextRepository;
            }

            if (_interface is iConfigurationAPP)
            {
                config = _interface as iConfigurationAPP;
            }
        }

        #region implementation

        public override void Start()
        {
            // Expects the configuration interface to have been supplied before Start. Registers
            // MEDIAPANELH under the EVENTS group as an invisible Int parameter with the default
            // 300.
            config.RegisterInvisibleParameter(CONST_GRP_EVENTS, CONST_PRM_MEDIAPANELH, 1, eParameterType.Int, 300);

            device.DeviceLineStateChanged += deviceLineStateChanged;
        }

        public override void Stop()
        {
            device.DeviceLineStateChanged -= deviceLineStateChanged;
            // The view is closed only if it was ever created.
            if (eventsUserControl != null)
            {
                eventsUserControl.Close();
            }
        }

        public override cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }

        #endregion

        #region dlgUIBlockDialog - impl.

        protected override cCybeRaUserControl createUserControl()
        {
            // The reference is kept so Stopping, Stop and the line state handler can reach the
            // view.
            eventsUserControl = new UCEventsNew(textManager, eventStoreInterface, sdCard, log, device, databaseConnectionString, device.DataStoreDirectory, config);
            return eventsUserControl;
        }

        #endregion

        /// <summary>
        /// Ignores the event data and reassigns the current interfaces to the view, if one has been
        /// created.
        /// </summary>
        void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            if (eventsUserControl != null)
            {
                eventsUserControl.EventStore = eventStoreInterface;
                eventsUserControl.SDCard = sdCard;
            }
        }
    }
}
