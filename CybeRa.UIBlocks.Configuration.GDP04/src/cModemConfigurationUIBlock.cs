/*
 * Adds an internet-connection menu item and a GPRS setup dialog to GDP-04 devices. The host first
 * passes interfaces through SetRequestedInterface. Start then runs only if Ready holds: it builds
 * the menu, registers a hidden "show setup" parameter and creates the network connection helper.
 * If no internet connection exists yet, a worker thread reads the IMSI and then marshals the GPRS
 * settings dialog onto the main form's thread. Stop aborts and joins that thread.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces.ModemConfiguration;
using CybeRa.UIBlocks.Configuration.GDP04.Properties;
using CybeRa.UIBlocks.Interfaces.Configuration;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public class cModemConfigurationUIBlock : cUIWindowDevice, iModemConfigurationInterface
    {
        public const string DEVICE_TYPE_NAME_GDP04 = "GDP-04";

        private cNetworkConnection networkConnectionConfigurator;

        /// <summary>
        /// At most one worker thread runs at a time; a new one is created only after the previous
        /// one has stopped.
        /// </summary>
        private Thread configureInternetConnectionThread;

        private iConfigurationAPP configuration;
        private iBasicDevice driver;
        private iTextManager textManager;
        private iApplicationFrameInterface applicationMainFrame;
        private cMenuItem mi_InternetConnectionConfiguration;
        #region interface vlastnosti
        public override string[] RequiredInterfaceNames
        {
            get { return REQUIRED_INTERFACE_NAMES; }
        }
        /// <summary>
        /// These are the interfaces the host is expected to hand over one by one through
        /// SetRequestedInterface.
        /// </summary>
        private readonly string[] REQUIRED_INTERFACE_NAMES = new string[] { "iBasicDevice", "iTextManager", "iApplicationFrameInterface", "iConfigurationAPP" };

        public override bool Ready
        {
            get
            {
                // The first comparison is case-sensitive and the second is not, so "gdp-04i" is
                // accepted but "gdp-04" is not.
                return driver != null && (device.Type == cModemConfigurationUIBlock.DEVICE_TYPE_NAME_GDP04 ||
                                          device.Type.ToUpper() == "GDP-04I");
            }
        }
        public override string Name
        {
            get { return "GDP-04 Internet configuration"; }
        }
        public override void SetRequestedInterface(object _interface)
        {
            if (_interface == null)
            {
                throw new ArgumentNullException();
            }


            // The checks are independent ifs rather than else-ifs, so an object implementing
            // several interfaces fills every matching field.
            if (_interface is iBasicDevice)
            {
                driver = (iBasicDevice)_interface;
            }

            if (_interface is iApplicationFrameInterface)
            {
                applicationMainFrame = (iApplicationFrameInterface)_interface;
            }

            if (_interface is iTextManager)
            {
                textManager = (iTextManager)_interface;
                // The text manager is also stored in the shared cInterfaces instance for code that
                // reads it from there.
                cInterfaces.Instance.TextManager = textManager;
            }

            if (_interface is iConfigurationAPP)
            {
                configuration = (iConfigurationAPP)_interface;
            }
        }

        #endregion


        public override void Start()
        {
            if (Ready)
            {
                initialize();

                //Parametr pro nastaveni internetoveho pripojeni
                configuration.RegisterInvisibleParameter("MODEM_CONFIG", "MODEM_CONFIG_SHOW", 1, eParameterType.Bool, true);

                networkConnectionConfigurator = new cNetworkConnection(applicationMainFrame.MainForm, device.PortInfo, device.DataStoreDirectory, device.Image_48x48, configuration);

                // The dialog is offered automatically only when no connection exists and the
                // parameter is true. Passing false means the dialog then also needs a known IMSI.
                if (!networkConnectionConfigurator.ExistInternetConnection() && (bool)configuration.GetParameter("MODEM_CONFIG", "MODEM_CONFIG_SHOW"))
                {
                    configureInternetConnectionStart(false);
                }
            }
        }

        public override void Stop()
        {
            // The worker thread is stopped before the base class stops the block.
            configureInternetConnectionStop();
            base.Stop();
        }

        public override cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }

        private void configureInternetConnectionStart(bool _showInternetConfigurationWithNoIMSI)
        {
            // A request made while a thread is still running is dropped instead of queued.
            if (configureInternetConnectionThread == null || configureInternetConnectionThread.ThreadState == System.Threading.ThreadState.Stopped)
            {
                configureInternetConnectionThread = new Thread(configureInternetConnectionMain);
                configureInternetConnectionThread.Start(_showInternetConfigurationWithNoIMSI);
            }
        }

        private void configureInternetConnectionStop()
        {
            if (configureInternetConnectionThread != null && configureInternetConnectionThread.ThreadState != System.Threading.ThreadState.Stopped)
            {
                // Join waits until the worker has left its catch block, where the abort is reset.
                configureInternetConnectionThread.Abort();
                configureInternetConnectionThread.Join();
            }
        }

        private void configureInternetConnectionMain(object _showInternetConfigurationWithNoIMSI)
        {
            try
            {
                // The IMSI is read only while the cached value is empty, and only when the
                // communication library offers GSM network info.
                if (imsi == string.Empty && device.CommunicationLibrary is SOLRITOR.Communication.Interfaces.iGSMNetworkInfo)
                {
                    (device.CommunicationLibrary as SOLRITOR.Communication.Interfaces.iGSMNetworkInfo).GetIMSI(out imsi);
                }
            
                // The null check covers an IMSI set to null by GetIMSI. A true argument, as used
                // by ConfigureInternetConnection, shows the dialog even without an IMSI.
                if ((imsi != null && imsi != string.Empty) || (bool)_showInternetConfigurationWithNoIMSI)
                {
                    showInternetConfigurationForm();
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
        }

        private void showInternetConfigurationForm()
        {
            // When called from the worker, the call is re-posted with BeginInvoke, so the worker
            // ends without waiting for the dialog.
            if (applicationMainFrame.MainForm.InvokeRequired)
            {
                dBasicCallback callMethod = new dBasicCallback(showInternetConfigurationForm);
                applicationMainFrame.MainForm.BeginInvoke(callMethod);
                return;
            }

            networkConnectionConfigurator.RequestedPortInfo = device.PortInfo;

            // Only IMSIs longer than six characters give a prefix: "123456789012345" yields
            // "123456", while a six-character IMSI yields an empty string.
            FGPRSSetting conf = new FGPRSSetting(configuration, networkConnectionConfigurator, imsi.Length > 6 ? imsi.Substring(0, 6) : string.Empty);

            conf.ShowDialog(applicationMainFrame.MainForm);
        }

        public void ConfigureInternetConnection()
        {
            // true makes the dialog appear even when no IMSI can be read.
            configureInternetConnectionStart(true);
        }

        public void ConnectInternet()
        {
            // This needs networkConnectionConfigurator, which exists only after Start has run with
            // Ready true.
            networkConnectionConfigurator.RequestedPortInfo = device.PortInfo;
            networkConnectionConfigurator.ConnectToInternet();
        }

        protected override cCybeRaUserControl createUserControl()
        {
            // No user control is created; the menu item calls showForm instead.
            return null;
        }

        protected override void showForm(object _sender, cMenuItemClickEventArgs _e)
        {
            ConnectInternet();
        }

        private void initialize()
        {
            // The list is cleared first so a repeated Start does not add the menu item twice.
            menuItemList.Clear();

            menuItemList.Add(mi_InternetConnectionConfiguration = new cMenuItem(textManager, eMenuType.MAINFORM_CONFIGURATION, eMenuItemPriority.DEVICE_CONFIGURATION,
                                                                       CybeRa.UIBlocks.Configuration.GDP04.Properties.Resources.internet, "JT_CFG_GSET_ConnectInternet",
                                                                       new dMenuItemClick(showForm), null));
            // The item is visible only while the device is online; device_DeviceLineStateChanged
            // keeps it in step afterwards.
            mi_InternetConnectionConfiguration.Visible = device.LineState == eLineState.ONLINE;
            device.DeviceLineStateChanged += new dDeviceLineStateChanged(device_DeviceLineStateChanged);
        }

        private void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            if (_e.Device.LineState == eLineState.ONLINE)
            {
                mi_InternetConnectionConfiguration.Visible = true;
            }
            else
            {
                mi_InternetConnectionConfiguration.Visible = false;
            }
        }
        private cMenuItemList menuItemList = new cMenuItemList();

        /// <summary>
        /// An empty string means the IMSI has not been read yet.
        /// </summary>
        private string imsi = string.Empty;
    }
}
