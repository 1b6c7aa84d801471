/*
 * Hosts the BTP-06 configuration control inside the application frame. The host passes in the
 * interfaces named in REQUIRED_INTERFACE_NAMES through SetRequestedInterface. Ready turns true
 * only for a non-demo BTP-06 with a driver and memory management. Start then adds one
 * configuration menu item and, if the line is online, checks the device clock on its own thread,
 * which Stop aborts before base shutdown. The control itself is an FDeviceConfiguration, which
 * also decides whether the window may be deactivated.
 */
#region

using System;
using System.Configuration;
using System.Reflection;
using System.Threading;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Communication;

#endregion

namespace CybeRa.UIBlocks.Configuration.BTP06
{
    /// <summary>
    /// this class handle required interfaces, start and stop interface 
    /// </summary>
    ///
    class cBTP06ConfigUIBlock : cUIWindowDevice
    {
        #region Constants

        public const string DEVICE_TYPE_NAME_BTP06 = "BTP-06";
        public const int PAIRED_DEV_COUNT = 3;

        #endregion

        #region  Private Instance Fields

        /// <summary>
        /// Names the host resolves; the matching objects then arrive one at a time through
        /// SetRequestedInterface.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[] { "iBasicDevice", "iMemoryManagement", "iTextManager", "iApplicationFrameInterface" };

        private iBasicDevice driver;
        private iMemoryManagement memoryManagement;
        private iApplicationFrameInterface appMainFrame;
        private Assembly assembly;

        private iTextManager textManager;

        private readonly cMenuItemList menuItemList = new cMenuItemList();
        private FDeviceConfiguration phoneConfigurationForm;
        /// <summary>
        /// Clock check thread; it stays null until the first Start on an online line.
        /// </summary>
        private Thread checkDateTimeConfigurationThread = null;

        #endregion

        #region  Public Instance Constructors

        public cBTP06ConfigUIBlock()
            : base()
        {
        }

        #endregion 

        #region  Public Instance Methods

        /// <summary>
        /// Allows deactivation unless the control is an FDeviceConfiguration that refuses it, such
        /// as after the user cancels its apply prompt.
        /// </summary>
        public override bool IsDeactivationEnabled(cMenuItem _mi)
        {
            return (userControl == null || !(userControl is FDeviceConfiguration) || (userControl as FDeviceConfiguration).IsDeactivationEnabled());
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// create menu item for window
        /// </summary>
        private void initialize()
        {
            // Clearing first keeps a repeated Start from adding the menu item twice.
            menuItemList.Clear();
            menuItemList.Add(new cMenuItem(textManager, eMenuType.MAINFORM_CONFIGURATION, eMenuItemPriority.APPLICATION,
                                               Properties.Resources.config_gdp04,
                                               "CF0703", showForm, this));
        }

        private void startCheckDateTimeConfiguration()
        {
            // A new check starts only when none exists or the last one has stopped, so two checks
            // never run at once.
            if (checkDateTimeConfigurationThread == null || checkDateTimeConfigurationThread.ThreadState == ThreadState.Stopped)
            {
                checkDateTimeConfigurationThread = new Thread(checkDateTimeConfigurationMain);
                checkDateTimeConfigurationThread.Start();
            }
        }

        private void stopCheckDateTimeConfiguration()
        {
            // Only a running thread is aborted, and Join waits for it to end before Stop goes on.
            if (checkDateTimeConfigurationThread != null && checkDateTimeConfigurationThread.ThreadState == ThreadState.Running)
            {
                checkDateTimeConfigurationThread.Abort();
                checkDateTimeConfigurationThread.Join();
            }
        }

        /// <summary>
        /// If the clock cannot be read because of an access right error, the device clock is set to
        /// the PC's local time. Any other communication error ends the check, the clock left as it is.
        /// </summary>
        private void checkDateTimeConfigurationMain()
        {
            try
            {
                // Drivers without a real time clock interface skip the check.
                if (driver is iRealTimeClock)
                {
                    try
                    {
                        (driver as iRealTimeClock).GetRealTimeClock();
                    }
                    catch (ComLibraryException cle)
                    {
                        if (cle.ErrorCode == ComLibraryException.eComLibraryErrorCode.ACCESS_RIGHT_ERROR)
                        {
                            (driver as iRealTimeClock).SetRealTimeClock(DateTime.Now);
                        }
                        else
                        {
                            // Any other communication error goes to the outer handler, which ends
                            // the thread quietly.
                            throw cle;
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Cancels the automatic re-raise of the abort so the thread ends normally after
                // Stop.
                Thread.ResetAbort();
            }
            catch (ComLibraryException)
            {
                // Not caught, it would end the whole program on this thread.
            }
        }

        #endregion

        #region  Protected Instance Methods

        /// <summary>
        /// user control crating
        /// </summary>
        /// <returns></returns>
        protected override cCybeRaUserControl createUserControl()
        {
            // Each call builds a new control and keeps a reference to it.
            phoneConfigurationForm = new FDeviceConfiguration(textManager, device, appMainFrame);
            return phoneConfigurationForm;
        }

        #endregion

        #region  Public Instance Properties

        public override cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }

        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }

        /// <summary>
        /// textManager and appMainFrame are not part of this test.
        /// </summary>
        public override bool Ready
        {
            // do not work with demo mode device
            get { return (driver != null && memoryManagement != null && device.Type == DEVICE_TYPE_NAME_BTP06 && !device.IsDemoDevice); }
        }


        public override string Name
        {
            get
            {
                return "BTP-06 Configuration";
            }
        }
        #endregion

        #region  Public Instance Methods

        /// <summary>
        /// with the aid SetRequestedInterface method data transport is carried out between user interface and driver
        /// </summary>
        /// <param name="_interface">Request interface</param>
        public override void SetRequestedInterface(object _interface)
        {
            // A null interface is rejected. Otherwise every type test runs, so one object
            // implementing several interfaces fills each matching field.
            if (_interface == null)
            {
                throw new ArgumentNullException();
            }

            if (_interface is iBasicDevice)
            {
                driver = _interface as iBasicDevice;
            }
            if (_interface is iMemoryManagement)
            {
                memoryManagement = _interface as iMemoryManagement;
            }
            if (_interface is iApplicationFrameInterface)
            {
                appMainFrame = _interface as iApplicationFrameInterface;
            }
            if (_interface is iTextManager)
            {
                textManager = _interface as iTextManager;
                // Setting the shared text engine switches FDeviceConfiguration's error messages
                // from literal English to text keys.
                cResourceReader.Instance.TextEngine = textManager.TextEngine;
            }
        }

        /// <summary>
        /// method start communication with module
        /// </summary>
        public override void Start()
        {
            // When not ready, no menu item is added and no clock check runs.
            if (!Ready) return;

            initialize();                               // initialize the menu item

            if (device.LineState == Interfaces.DeviceManager.eLineState.ONLINE)
            {
                startCheckDateTimeConfiguration();
            }
        }

        /// <summary>
        /// abort communication
        /// </summary>
        public override void Stop()
        {
            // The clock thread is stopped before the base shutdown.
            stopCheckDateTimeConfiguration();
            // stop communication
            base.Stop();
        }
        #endregion
    }
}
