/*
 * Connects the SMS manager window to the rest of the application. The host passes in the listed
 * interfaces through SetRequestedInterface. Start then subscribes to the device, the repository
 * and the text manager, and Stop removes the same handlers. createUserControl builds the window
 * control from the collected interfaces, and the control is kept in userControl; each event
 * handler acts on it only when it exists and is an FSmsManager. The static flags in SmsManagerInfo
 * are refreshed at start and on every line-state change, so the window sees the current online
 * state and delete support.
 */
using System;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.SmsManager
{
    /// <summary>
    /// The SMS manager of a device: shows FSmsManager over the device's SMS repository as a tab
    /// of the main window, when asked through iSmsManagerInterface or by the repository after a
    /// new-message notice.
    /// </summary>
    public class cSmsManagerUIBlock : cUIWindowDevice, iSmsManagerInterface
    {
        private readonly string[] REQUIRED_INTERFACE_NAMES = {
                                                                "iSmsRepository",
                                                                "iTextManager",
                                                                "iSmsEditor",
                                                                "iAddressBookInterface",
                                                                "iCallManager",
                                                                "iApplicationFrameInterface"
                                                             };

        private iSmsRepository smsRepository;
        private iTextManager textManager;
        private iSmsEditor smsEditor;
        private iAddressBookInterface addressBook;
        private iCallManager callManager;
        private iApplicationFrameInterface applicationFrame;
        private cMenuItemList menuItemList = new cMenuItemList();

        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }

        public override bool Ready
        {
            // Only these three are required. smsEditor, addressBook and callManager may stay null,
            // and they are then passed to FSmsManager as null.
            get { return smsRepository != null && textManager != null && applicationFrame != null; }
        }

        public override string Name
        {
            get { return "SMS Manager"; }
        }

        public override cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }

        public override void SetRequestedInterface(object _interface)
        {
            bool wasBad = true;

            if (_interface == null)
                throw new ArgumentNullException();

            // The checks are not exclusive, so one object that implements several interfaces fills
            // every matching field in a single call. An object that matches none of them throws
            // ArgumentException.
            if (_interface is iSmsRepository)
            {
                smsRepository = (iSmsRepository)_interface;
                wasBad = false;
            }
            if (_interface is iTextManager)
            {
                textManager = (iTextManager)_interface;
                wasBad = false;
            }
            if (_interface is iSmsEditor)
            {
                smsEditor = (iSmsEditor)_interface;
                wasBad = false;
            }
            if (_interface is iAddressBookInterface)
            {
                addressBook = (iAddressBookInterface)_interface;
                wasBad = false;
            }
            if (_interface is iCallManager)
            {
                callManager = (iCallManager)_interface;
                wasBad = false;
            }
            if (_interface is iApplicationFrameInterface)
            {
                applicationFrame = (iApplicationFrameInterface)_interface;
                wasBad = false;
            }

            if (wasBad) throw new ArgumentException();
        }

        protected override cCybeRaUserControl createUserControl()
        {
            // FSmsManager receives its parts in the order of this array. The text engine is
            // passed, not the text manager.
            return new FSmsManager(new object[] { textManager.TextEngine, smsEditor, addressBook, smsRepository,
                device, callManager, applicationFrame });
        }

        public override void Start()
        {
            // The flags are set before subscribing, so they hold valid values even if no
            // line-state change ever arrives.
            SetDeviceInfo();
            device.DeviceLineStateChanged += device_DeviceLineStateChanged;
            smsRepository.ShowSmsManagerRequested += smsRepository_ShowSmsManagerRequested;
            textManager.OnChanged += textManager_OnChanged;
        }

        public override void Stop()
        {
            device.DeviceLineStateChanged -= device_DeviceLineStateChanged;
            smsRepository.ShowSmsManagerRequested -= smsRepository_ShowSmsManagerRequested;
            textManager.OnChanged -= textManager_OnChanged;
            base.Stop();
        }

        /// <summary>
        /// The flags the manager's browsers read.
        /// </summary>
        private void SetDeviceInfo()
        {
            SmsManagerInfo.DeviceOnline = device.LineState == eLineState.ONLINE;
            SmsManagerInfo.SuppSmsDelete = smsRepository.SupportsDeleteMessage;
        }

        private void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            // The flags are refreshed before the window is told, so its handler reads the new
            // state. BeginInvoke runs that handler on the control's thread; the call is skipped
            // while the control has no handle, because BeginInvoke needs one.
            SetDeviceInfo();
            FSmsManager manager = userControl as FSmsManager;
            if (manager != null && manager.IsHandleCreated)
                manager.BeginInvoke(new dBasicCallback(manager.DeviceLineStateChanged));
        }

        private void smsRepository_ShowSmsManagerRequested(object sender, EventArgs e)
        {
            // ShowForm runs first. The inbox is selected only if userControl is an FSmsManager
            // after that call.
            ShowForm();
            FSmsManager manager = userControl as FSmsManager;
            if (manager != null)
                manager.ShowFolder(smsRepository.FolderInbox);
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            FSmsManager manager = userControl as FSmsManager;
            // A control built later gets the current engine from createUserControl, so only an
            // existing control needs the update.
            if (manager != null)
                manager.TextEngine = textManager.TextEngine;
        }

        #region iSmsManagerInterface
        public void ShowForm()
        {
            showForm();
        }

        /// <summary>
        /// IDs of the new messages in the inbox.
        /// </summary>
        public long[] GetUnreadMessages()
        {
            // Maps each new message to its ID; when there are no new messages the result is an
            // empty array.
            return smsRepository.GetNewMessages().ConvertAll(delegate(iMessage m) { return m.ID; }).ToArray();
        }
        #endregion
    }
}
