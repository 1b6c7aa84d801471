/*
 * A UI block that hosts the FD phone book view and collects the services it needs. Service objects
 * arrive one at a time through SetRequestedInterface and are stored by the interfaces they
 * implement; Ready depends only on the three SIM services. createUserControl builds the
 * cPhoneBookFD worker from the SIM services and wraps it in an FPhoneBookFD form, which gets the
 * other services in an IFs bundle. Start subscribes to device line state changes, which rebind the
 * worker to the stored SIM services. Stop unsubscribes and then, through Uklid, ends the worker's
 * thread and closes the form. DisplayForm shows the control in the application's main tab control.
 */
using System;
using System.Diagnostics;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks.PhoneBookFD
{
    public class cPhoneBookFdUIBlock : cUIWindowDevice, CybeRa.UIBlocks.iFDNFormInterface, CybeRa.UIBlocks.Interfaces.SIM.SubFormInterface
    {
        /// <summary>
        /// Each service stays null until SetRequestedInterface receives a matching object; Ready
        /// checks only the three SIM services, so the others can still be null when the form is
        /// built.
        /// </summary>
        private TextManager.iTextManager textManager = null;
        private SOLRITOR.Communication.Interfaces.iSIMPhoneBook simPhoneBook = null;
        private SOLRITOR.Communication.Interfaces.iSIMManagement simManagement = null;
        private SOLRITOR.Communication.Interfaces.iSIMPINManagement simPinManagement = null;
        private Interfaces.DeviceManager.iDeviceManagerInterface deviceManager = null;
        private CybeRa.UIBlocks.Interfaces.iAddressBookInterface addressBook = null;
        private iCallManager callManager = null;
        private Interfaces.Configuration.iConfigurationAPP configManager = null;
        private CybeRa.UIBlocks.iAddressBookFormInterface abForm = null;
        private iAddressBookSyncFormInterface absForm = null;
        private iSIMFormInterface simForm = null;
        private iApplicationFrameInterface appFrameInterface = null;
        /// <summary>
        /// This is created in createUserControl and cleared in Uklid; the line state handler checks
        /// it for null before it uses it.
        /// </summary>
        private cPhoneBookFD phoneBookFD;
        private cMenuItemList menuItemList;

        private FPhoneBookFD fPhoneBookFD;

        public cPhoneBookFdUIBlock()
        {
        }

        //////////////
        // BaseUIBlock
        //

        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[] {
                "iTextManager",
                "iDeviceManagerInterface",
                "iAddressBookInterface",
                "iSIMManagement",
                "iSIMPhoneBook",
                "iSIMPINManagement",
                "iCallManager",
                "iConfigurationAPP",
                "iSIMFormInterface",
                "iAddressBookFormInterface",
                "iAddressBookSyncFormInterface",
                "iApplicationFrameInterface"};
        public override string[] RequiredInterfaceNames { get { return REQUIRED_INTERFACE_NAMES; } }

        public override bool Ready
        {
            // This becomes true as soon as the SIM phone book, PIN management and SIM management
            // services are set, even if the text manager or other services are still missing.
            get { return simPhoneBook != null && simPinManagement != null && simManagement != null; }
        }

        public override string Name
        {
            get
            {
                return "Phone Book FD";
            }
        }

        private delegate void dNoParam();

        /// <summary>
        /// The delegate is kept so that Stop removes exactly the handler that Start added.
        /// </summary>
        Interfaces.DeviceManager.dDeviceLineStateChanged deviceLineStateChanged;

        public override void SetRequestedInterface(object _interface)
        {
            // A null argument is rejected before any type tests run.
            if (_interface == null)
            {
                throw new ArgumentNullException();
            }

            // The checks are independent rather than else-if, so an object that implements several
            // interfaces fills every matching field, and a later object of the same type
            // overwrites the earlier one.
            if (_interface is TextManager.iTextManager) this.textManager = (TextManager.iTextManager)_interface;
            if (_interface is iApplicationFrameInterface)
            {
                this.appFrameInterface = (iApplicationFrameInterface)_interface;
            }
            if (_interface is Interfaces.DeviceManager.iDeviceManagerInterface)
            {
                deviceManager = (Interfaces.DeviceManager.iDeviceManagerInterface)_interface;
            }
            if (_interface is Interfaces.iAddressBookInterface)
            {
                this.addressBook = (Interfaces.iAddressBookInterface)_interface;
            }
            if (_interface is Interfaces.iCallManager)
            {
                this.callManager = (iCallManager)_interface;
            }
            if (_interface is SOLRITOR.Communication.Interfaces.iSIMPhoneBook)
            {
                simPhoneBook = (SOLRITOR.Communication.Interfaces.iSIMPhoneBook)_interface;
            }
            if (_interface is SOLRITOR.Communication.Interfaces.iSIMManagement)
            {
                simManagement = (SOLRITOR.Communication.Interfaces.iSIMManagement)_interface;
            }
            if (_interface is SOLRITOR.Communication.Interfaces.iSIMPINManagement)
            {
                simPinManagement = (SOLRITOR.Communication.Interfaces.iSIMPINManagement)_interface;
            }

            if (_interface is Interfaces.Configuration.iConfigurationAPP) this.configManager = (Interfaces.Configuration.iConfigurationAPP)_interface;
            if (_interface is iAddressBookFormInterface)
            {
                abForm = (iAddressBookFormInterface)_interface;
            }
            if (_interface is iAddressBookSyncFormInterface)
            {
                absForm = (iAddressBookSyncFormInterface)_interface;
            }
            if (_interface is iSIMFormInterface)
            {
                simForm = (iSIMFormInterface)_interface;
            }
        }

        public override void Start()
        {
            // The subscription depends on deviceManager being set, but the event itself is on the
            // inherited device; without deviceManager no line state handler is attached.
            if (deviceManager != null)
            {
                deviceLineStateChanged = new Interfaces.DeviceManager.dDeviceLineStateChanged(deviceManager_DeviceLineStateChanged);
                this.device.DeviceLineStateChanged += deviceLineStateChanged;
            }
        }

        public override void Stop()
        {
            // Uklid runs even when there is no device, so the worker and the form are still
            // cleaned up.
            if (this.device != null)
            {
                this.device.DeviceLineStateChanged -= deviceLineStateChanged;
                deviceLineStateChanged = null;
            }

            Uklid();        
        }

        public override cMenuItemList MenuItemList
        {
            get
            {
                // The list is created empty on first access, and later calls return the same
                // instance.
                if (this.menuItemList == null)
                {
                    this.menuItemList = new cMenuItemList();
                }
                return this.menuItemList;
            }
        }

        protected override cCybeRaUserControl createUserControl()
        {
            // IFs carries the services the form uses directly; the SIM services go only to
            // cPhoneBookFD.
            IFs IF = new IFs();
            IF._textManager = textManager;
            IF._dbAddressBook = this.addressBook;
            IF._device = this.device;
            IF._deviceManager = this.deviceManager;
            IF._callManager = this.callManager;
            IF._configManager = this.configManager;
            IF._abForm = this.abForm;
            IF._absForm = this.absForm;
            IF._simForm = this.simForm;
            System.Diagnostics.Trace.WriteLine("createForm start " + DateTime.Now.ToLongTimeString());
            System.Diagnostics.Trace.WriteLine("createForm");
            // Each call builds a new worker and a new form and overwrites the fields that Uklid
            // and the line state handler rely on.
            phoneBookFD = new cPhoneBookFD(this.simPhoneBook, this.simPinManagement, this.simManagement, this.textManager, this.configManager);
            this.fPhoneBookFD = new FPhoneBookFD(this.phoneBookFD, IF);
            System.Diagnostics.Trace.WriteLine("createForm end " + DateTime.Now.ToLongTimeString());

            return this.fPhoneBookFD;
        }

        void deviceManager_DeviceLineStateChanged(object _sender, Interfaces.DeviceManager.cDeviceEventArgs _e)
        {
            System.Diagnostics.Trace.WriteLine("deviceManager_DeviceLineStateChanged");
            // Line changes that arrive before createUserControl or after Uklid find phoneBookFD
            // null and do nothing.
            if (phoneBookFD != null)
            {
                // Only the SIM services and the text manager are passed again; the configuration
                // service from construction is not passed.
                phoneBookFD.SetAgain(this.simPhoneBook, this.simPinManagement, this.simManagement, this.textManager);
            }
        }

        private void Uklid()
        {
            #region Uklid            
            if (this.phoneBookFD != null)
            {
                if (phoneBookFD.ThreadAct != null)
                {
                    // Only a thread in the Running state is aborted; Join then blocks until the
                    // ThreadAbortException has ended it. In any other state the thread is left as
                    // it is.
                    if (phoneBookFD.ThreadAct.ThreadState == System.Threading.ThreadState.Running)
                    {
                        phoneBookFD.ThreadAct.Abort();
                        phoneBookFD.ThreadAct.Join();
                    }
                }
                // Clearing the reference stops later line state events from rebinding the worker.
                phoneBookFD = null;
            }
            // The form is closed only if it is not already disposed; a form that is already
            // disposed keeps its reference in the field.
            if (this.fPhoneBookFD != null && fPhoneBookFD.IsDisposed == false)
            {
                this.fPhoneBookFD.Close();
                this.fPhoneBookFD = null;
            }

            #endregion
        }

        public bool DisplayForm()
        {
            bool result = true;
            // The result is always true, and appFrameInterface must already be set, or reading
            // MainTabControl throws.
            showForm(this.appFrameInterface.MainTabControl);
            return result;
        }
    }
}
