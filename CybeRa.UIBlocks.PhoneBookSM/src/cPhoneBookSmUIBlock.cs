/*
 * Hosts the SIM phone book screen as a pluggable UI block. The host reads RequiredInterfaceNames,
 * passes each service in through SetRequestedInterface, and then calls Start. The window is built
 * lazily by createUserControl, which wraps the three SIM services in a cPhoneBookSM and hands the
 * other services to the FPhoneBookSM form through an IFs holder. While the block is started, line
 * state changes from the device pass the SIM services to that phone book object again. Stop
 * unsubscribes and tears down the worker thread and the form, so a later show starts fresh.
 */
using System;
using System.Diagnostics;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.Communication.Interfaces;
using System.Windows.Forms;
using CybeRa.UIBlocks.Interfaces.Configuration;

namespace CybeRa.UIBlocks.PhoneBookSM
{
    public class cPhoneBookSmUIBlock : cUIWindowDevice, iSIMFormInterface, CybeRa.UIBlocks.Interfaces.SIM.SubFormInterface
    {
        private iApplicationFrameInterface appFrameInterface;
        private iTextManager textManager;
        private iSIMPhoneBook simPhoneBook;
        private iSIMManagement simManagement;
        private iSIMPINManagement simPinManagement;
        private iDeviceManagerInterface deviceManager;
        private iAddressBookInterface addressBook;
        private iCallManager callManager;
        private iConfigurationAPP configManager;

        private iAddressBookFormInterface abForm;
        private iAddressBookSyncFormInterface absForm;
        private iFDNFormInterface fdnForm;

        private cPhoneBookSM phoneBookSM;
        private cMenuItemList  menuItemList;
        private FPhoneBookSM fPhoneBookSM;

        /// <summary>
        /// Names the services the host must supply. SetRequestedInterface does not use these
        /// strings; it sorts each supplied object by its type.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = {"iTextManager",
                                                              "iDeviceManagerInterface",
                                                              "iAddressBookInterface", 
                                                              "iSIMManagement",
                                                              "iSIMPhoneBook",
                                                              "iSIMPINManagement",
                                                              "iCallManager",                                                              
                                                              "iConfigurationAPP",
                                                              "iFDNFormInterface",
                                                              "iAddressBookFormInterface",
                                                              "iAddressBookSyncFormInterface",
                                                              "iApplicationFrameInterface"
                                                              };

        /// <summary>
        /// Kept so that Stop can remove the same handler instance that Start attached.
        /// </summary>
        private dDeviceLineStateChanged deviceLineStateChanged;


        public cPhoneBookSmUIBlock()
        {
        }

        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }

        /// <summary>
        /// Only the three SIM services are needed for readiness. The other services may still be
        /// null, and CreatePhoneBooks then passes them on to the form as null.
        /// </summary>
        public override bool Ready
        {
            get { return (simPhoneBook != null && simPinManagement!= null && simManagement != null); }
        }

        public override string Name
        {
            get { return "SIM manager"; }
        }

        /// <summary>
        /// Each check stands on its own, so one object that implements several interfaces fills
        /// several fields at once. A later object of the same type replaces the earlier one. A null
        /// argument throws ArgumentNullException.
        /// </summary>
        public override void SetRequestedInterface(object _interface)
        {

            if (_interface == null)
                throw new ArgumentNullException();
            if (_interface is iTextManager)
                textManager = (iTextManager)_interface;
            if (_interface is iApplicationFrameInterface)
                appFrameInterface = (iApplicationFrameInterface)_interface;
            if (_interface is iDeviceManagerInterface)
                deviceManager = (iDeviceManagerInterface)_interface;
            if (_interface is iAddressBookInterface)
                addressBook = (iAddressBookInterface)_interface;
            if (_interface is iCallManager)
                callManager = (iCallManager)_interface;
            if (_interface is iSIMPhoneBook)
                simPhoneBook = (iSIMPhoneBook)_interface;
            if (_interface is iSIMManagement)
                simManagement = (iSIMManagement)_interface;
            if (_interface is iSIMPINManagement)
                simPinManagement = (iSIMPINManagement)_interface;
            if (_interface is iConfigurationAPP)
                configManager = (iConfigurationAPP)_interface;
            if (_interface is iAddressBookFormInterface)
                abForm = (iAddressBookFormInterface)_interface;
            if (_interface is iAddressBookSyncFormInterface)
                absForm= (iAddressBookSyncFormInterface)_interface;
            if (_interface is iFDNFormInterface)
                fdnForm = (iFDNFormInterface)_interface;

        }

        /// <summary>
        /// Subscribes only when a device manager was supplied. The handler is attached to the
        /// inherited device, whose events then reach deviceManager_DeviceLineStateChanged.
        /// </summary>
        public override void Start()
        {
            if (deviceManager != null)
            {
                deviceLineStateChanged = new dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
                device.DeviceLineStateChanged += deviceLineStateChanged;
            }
        }

        /// <summary>
        /// Detaches the handler before Uklid runs, so no line state event reaches a phone book that
        /// is being torn down.
        /// </summary>
        public override void Stop()
        {
            if (device != null)
            {
                device.DeviceLineStateChanged -= deviceLineStateChanged;                
                deviceLineStateChanged = null;
            }
            Uklid();
        }

        /// <summary>
        /// Created empty on first access and then returned as the same instance each time; this
        /// block adds no items to it.
        /// </summary>
        public override cMenuItemList MenuItemList
        {
            get
            {
                if (menuItemList == null)
                    menuItemList = new cMenuItemList();

                return menuItemList;
            }
        }

        /// <summary>
        /// Builds the form only once; later calls return the cached form until Uklid clears it. The
        /// Trace lines log the start and end times of this step.
        /// </summary>
        protected override cCybeRaUserControl createUserControl()
        {
            Trace.WriteLine(string.Format("createForm start {0}", DateTime.Now.ToLongTimeString()));
            if (fPhoneBookSM == null)
            {
                CreatePhoneBooks();
            }
            Trace.WriteLine(string.Format("createForm end {0}", DateTime.Now.ToLongTimeString()));
            return fPhoneBookSM;
        }

        /// <summary>
        /// The SIM services go straight into cPhoneBookSM, and every other service reaches the form
        /// through the IFs holder. The values are copied at this moment, so services set afterwards
        /// do not reach a form that already exists.
        /// </summary>
        private void CreatePhoneBooks()
        {
            IFs ifs = new IFs();
            phoneBookSM = new cPhoneBookSM(simPhoneBook,simPinManagement, simManagement);
            ifs._textManager = this.textManager;
            ifs._dbAddressBook = this.addressBook;
            ifs._device = this.device;
            ifs._deviceManager = this.deviceManager;
            ifs._callManager = this.callManager;
            ifs._configManager = this.configManager;
            ifs._abForm = this.abForm;
            ifs._absForm = this.absForm;
            ifs._fdnForm = this.fdnForm;

            this.fPhoneBookSM = new FPhoneBookSM(phoneBookSM, ifs);
        }

        /// <summary>
        /// Passes the current SIM services back to the phone book after a line state change. Before
        /// the form exists, phoneBookSM is null and the event is ignored.
        /// </summary>
        void deviceManager_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            if (phoneBookSM != null)
            {
                phoneBookSM.SetAgain(simPhoneBook, simPinManagement, simManagement);
            }
        }

        private void Uklid()
        {
            if (phoneBookSM != null)
            {
                // Only a thread in the Running state is aborted. Join then blocks until that
                // thread has ended, so the object is not dropped while its thread still runs. A
                // thread in any other state, such as waiting or sleeping, is left as it is.
                if ((phoneBookSM.ThreadAct != null) && (phoneBookSM.ThreadAct.ThreadState == System.Threading.ThreadState.Running))
                {
                    phoneBookSM.ThreadAct.Abort();
                    phoneBookSM.ThreadAct.Join();
                }
                phoneBookSM = null;
            }
            // A form that the user already closed is disposed, so Close is called only on a live
            // form; either way it is dropped, so that the next show builds a new one.
            if (fPhoneBookSM != null && !fPhoneBookSM.IsDisposed)
            {
                fPhoneBookSM.Close();
            }
            fPhoneBookSM = null;
        }

        /// <summary>
        /// Shows the block inside the host's main tab control, so appFrameInterface must have been
        /// supplied first. Always returns true.
        /// </summary>
        public bool DisplayForm()
        {
            bool ret = true;
            this.showForm(this.appFrameInterface.MainTabControl);
            return ret;
        }

        private delegate void dNoParam();
    }
}
