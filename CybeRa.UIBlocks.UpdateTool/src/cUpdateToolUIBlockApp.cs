/*
 * Offers the application-level entry to the update tool for devices already in bootloader mode and
 * checks the release service for newer software. When the host hands over the device manager, the
 * block subscribes to its bootloader connected event; each event shows a notification unless the
 * shared started flag says the tool is already running. Closing that notification by timeout or
 * close button runs showUpdateTool through the frame's RunScript, with the bootloader port info
 * carried in the notification's Tag. showUpdateTool locks and disconnects devices, raises the flag
 * and restores everything in finally, while the menu handler starts a bootloader-only session
 * without touching devices.
 */
namespace CybeRa.UIBlocks._UpdateTool
{
    using System;
    using CybeRa.UIBlocks.Interfaces;
    using CybeRa.UIBlocks.TextManager;
    using DevExpress.XtraEditors;
    using SOLRITOR.IO;
    using CybeRa.UIBlocks.Interfaces.DeviceManager;
    using CybeRa.Components.Notify;

    public class cUpdateToolUIBlockApp : CybeRa.UIBlocks.cUIBlockApplication, iWindowInterface
        , CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolAppInterface
    {

        private iApplicationFrameInterface applicationFrame = null;
        private iTextManager textManager = null;
        private iDeviceManagerInterface deviceManager = null;
        private CybeRa.UIBlocks.Interfaces.cMenuItemList menuItemList;

#region Public

        public cUpdateToolUIBlockApp()
        {
            menuItemList = new CybeRa.UIBlocks.Interfaces.cMenuItemList();
        }

        public override string[] RequiredInterfaceNames
        {
            get 
            {
                // Builds a new array on each call; the device manager is requested here but Ready
                // does not wait for it.
                return new string[] { "iApplicationFrameInterface", "iTextManager", "iDeviceManagerInterface" };
            }
        }

        public override bool Ready
        {
            get 
            {
                return (applicationFrame != null) && (textManager != null);
            }
        }

        public override string Name
        {
            get 
            {
                return "UpdateToolA";
            }
        }

        public override string Version
        {
            get
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.GetAssembly(typeof(UpdateTool.Forms.cUpdateToolEntryPoint)); //Get reference to Update Tool version

                System.Reflection.AssemblyName a_aname = a.GetName(); //Get version number of UpdateTool
                return string.Format("{0};{1}.{2}.{3}",
                                base.Version, a_aname.Version.Major, a_aname.Version.Minor, a_aname.Version.Build);
            }
        }

        /// <summary>
        /// A null argument matches none of the tests and is ignored; an object implementing several
        /// interfaces fills each matching field.
        /// </summary>
        public override void SetRequestedInterface(object _interface)
        {
            if (_interface is iApplicationFrameInterface)
            {
                applicationFrame = _interface as iApplicationFrameInterface;
            }
            if (_interface is iDeviceManagerInterface)
            {
                deviceManager = _interface as iDeviceManagerInterface;
                // Each call that passes a device manager adds another subscription, so handing it
                // over twice would raise two notifications per bootloader.
                deviceManager.BootloaderConnected += new dBootloaderConnected(deviceManager_BootloaderConnected);
            }
            if (_interface is iTextManager)
            {
                textManager = _interface as iTextManager;
            }
        }

        public override void Start()
        {
            
        }

        public override void Stop()
        {
        }

        public CybeRa.UIBlocks.Interfaces.cMenuItemList MenuItemList
        {
            get { return menuItemList; }
        }

        public void SetApplicationFrameInterface(CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface _applicationFrameInterface)
        {
        }

#endregion Public

#region Private

        /// <summary>
        /// The notification's texts come from the text manager.
        /// </summary>
        private cNotifyData getConnectedNotifyData(iSolriTorPortInfo _bootloader)
        {
            cNotifyData ret = new cNotifyData();

            ret.CaptionText = "UpdateTool";
            ret.CloseButtonText = textManager.GetText("JT_NTF_CLOSE_BUTTON");
            ret.CloseButtonVisible = true;
            ret.CloseTimeOut = 10000;
            ret.HeaderText = textManager.GetText("JT_UT_BootloaderConnected");
            ret.HeaderVisible = true;
            ret.TextSize = 10;
            ret.DoNotShowNextTimeEnabled = false;
            ret.TextText = textManager.GetText("JT_UT_BootloaderConnected1");
            ret.TextVisible = true;
            // The port info rides along in Tag so the close handler can pass it on to
            // showUpdateTool.
            ret.Tag = _bootloader;

            return ret;
        }


        private void deviceManager_BootloaderConnected(iSolriTorPortInfo _bootloader)
        {
            // Suppresses the notification while any update path has the tool running, including
            // the device block's path, which sets the same flag.
            if (cUpdateToolInfo.UPDATE_TOOL_STARTED)
            {
                return;
            }
            FNotify notifyForm = new FNotify();
            notifyForm.NotifyFormClosed += new dNotifyFormClosed(notifyBootloaderConnectedClosedHandler);
            notifyForm.NotifyData = getConnectedNotifyData(_bootloader);
            applicationFrame.ShowForm(notifyForm);
        }

        /// <summary>
        /// Invoked through RunScript with the bootloader port info as its single argument; it
        /// returns null as the script result.
        /// </summary>
        private object showUpdateTool(object[] _arguments)
        {
            // If the argument is not port info, bootloader is null and reading DevicePath throws
            // inside the try, so the finally block still restores the lock, flag and tray item.
            iSolriTorPortInfo bootloader = _arguments[0] as iSolriTorPortInfo;
            deviceManager.DisableConnectDevices();
            deviceManager.DisconnectDevices();
            cUpdateToolInfo.UPDATE_TOOL_STARTED = true;
            applicationFrame.DisableTrayIconExitMenuItem();
            try
            {
                // No password is passed and the description is empty, since only a bootloader port
                // is known here; the shared data directory serves as the log directory.
                UpdateTool.Forms.cUpdateToolEntryPoint.ShowUpdateTool(applicationFrame.MainForm,
                        textManager.TextEngine, bootloader.DevicePath, null, (UpdateTool.Library.eSoftwareDownloadAccessRight)applicationFrame.UpdateAccessRights, applicationFrame.UpdateToolLogEnabled, dataDirectory, false, applicationFrame.UpdateToolUseSDCard, "");
            }
            finally
            {
                // The tray menu, the started flag and the connect lock are restored also when
                // ShowUpdateTool throws.
                applicationFrame.EnableTrayIconExitMenuItem();
                //Unlock for device connect
                cUpdateToolInfo.UPDATE_TOOL_STARTED = false;
                // Connecting is re-enabled before ReloadDevices so the reload can pick up devices
                // again.
                deviceManager.EnableConnectDevices();
                deviceManager.ReloadDevices();
            }
            return null;
        }

        void notifyBootloaderConnectedClosedHandler(object _sender, cNotifyFormClosedEventArgs _eventArgs)
        {
            switch (_eventArgs.Reason)
            {
                // A timeout starts the tool just like the close button does; every other close
                // reason discards the notification without starting anything.
                case eNotifyFormClosedReason.Timeout:
                case eNotifyFormClosedReason.CloseButton:
                    applicationFrame.RunScript(showUpdateTool, new object[] { _eventArgs.NotifyData.Tag });
                    break;
                default:
                    break;
            }
        }

        protected void startUpdateTool(object _sender, CybeRa.UIBlocks.Interfaces.cMenuItemClickEventArgs _e)
        {
            // Without a bootloader the user only sees a message; with one, the bootloader-only
            // session opens with the clicked menu's parent form as owner.
            if (UpdateTool.Forms.cDeviceEnum.GET_CONNECTED_BOOTLOADER_UT() == null)
            {
                XtraMessageBox.Show(_e.ParentForm, textManager.GetText("JT_UT_NoBootloaderConnected"),
                        textManager.GetText("JT_APPLICATION_NAME"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                // Unlike the other paths, devices are not disconnected or locked here; the flag
                // is reset also if the call throws.
                cUpdateToolInfo.UPDATE_TOOL_STARTED = true;
                try
                {
                    UpdateTool.Forms.cUpdateToolEntryPoint.ShowUpdateTool_ForBootloadersOnly(
                                                                                _e.ParentForm,
                                                                                textManager.TextEngine,
                                                                                (UpdateTool.Library.eSoftwareDownloadAccessRight)applicationFrame.UpdateAccessRights,
                                                                                applicationFrame.UpdateToolLogEnabled,
                                                                                dataDirectory, false, "");
                }
                finally
                {
                    cUpdateToolInfo.UPDATE_TOOL_STARTED = false;
                }
            }

        }

#endregion Private

#region iUpdateToolAppInterface Interface

        /// <summary>
        /// Returns true and fills _cybeRaReleaseInfo only when the service reports a newer
        /// release. Otherwise the release info is null, and _criticalError comes from the service
        /// call.
        /// </summary>
        bool CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolAppInterface.CheckForCybeRaUpdates(
                                                                                                        string _currentVersion,
                                                                                                        string[] _deviceTypes,
                                                                                                        UIBlocks.Interfaces.UpdateTool.eSoftwareDownloadAccessRight _updateCentreRights,
                                                                                                        out UIBlocks.Interfaces.UpdateTool.cSoftwareReleaseInfo _cybeRaReleaseInfo,
                                                                                                        out bool _criticalError)
        {
            bool result = false;

            UpdateTool.Library.UpdateCentre.cSoftwareSerializableBeta lastVersion;

            // The first argument is passed as given; the access right is cast by numeric value
            // into the update centre's enum, so both enums must keep matching values.
            result = UpdateTool.Library.cUpdateCentre.CheckPCSoftwareUpdates(24,
                                                                             _currentVersion, out lastVersion, (UpdateTool.Library.UpdateCentre.eSoftwareDownloadAccessRight)_updateCentreRights, _deviceTypes, out _criticalError);

            if (result)
            {
                _cybeRaReleaseInfo = new CybeRa.UIBlocks.Interfaces.UpdateTool.cSoftwareReleaseInfo();

                _cybeRaReleaseInfo.FileName = lastVersion.File;
                _cybeRaReleaseInfo.FileSize = lastVersion.Filesize;
                _cybeRaReleaseInfo.ReleaseDate = lastVersion.Date;
                _cybeRaReleaseInfo.Description = lastVersion.Description;

                // The service version uses commas; the first three parts become dotted and missing
                // parts become "0", e.g. "2,5,1,0" gives "2.5.1" and "3" gives "3.0.0".
                string[] tmpstrs = lastVersion.Version.Split(',');

                _cybeRaReleaseInfo.Version = string.Format("{0}.{1}.{2}",
                        tmpstrs.Length > 0 ? tmpstrs[0] : "0",
                        tmpstrs.Length > 1 ? tmpstrs[1] : "0",
                        tmpstrs.Length > 2 ? tmpstrs[2] : "0");

                _cybeRaReleaseInfo.DownloadLink = lastVersion.Link;

                _cybeRaReleaseInfo.DownloadFileLink = lastVersion.FileLink;
                _cybeRaReleaseInfo.ReleaseNotesLink = lastVersion.ReleaseNotesLink;
                _cybeRaReleaseInfo.AnounceUpdate = lastVersion.AnounceUpdate;
                _cybeRaReleaseInfo.Beta = lastVersion.BetaTest;
            }
            else
            {
                // The out parameter must be assigned on every path, so a missing update leaves it
                // null.
                _cybeRaReleaseInfo = null;
            }

            return result;
        }
#endregion iUpdateToolAppInterface Interface
    }
}
