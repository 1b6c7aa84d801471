/*
 * Drives a configuration control's exchange with a BTP-06 device and reacts to its user and device
 * events. Device work runs on a BackgroundWorker whose argument is an eCommunicationRequest.
 * INITCFG reads the version memory map and picks a matching configuration map, plus optional
 * paired-device and line maps. LOADCFG reads those maps and SAVECFG writes them. The completed
 * handler gets the same request back as its result, updates the form and re-enables the controls,
 * and a clean INITCFG goes straight on to LOADCFG. Editing handlers funnel into SomeValueChanged,
 * which saves form values into the maps once data has loaded, and Apply validates before writing
 * to the device.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.BTP06.Configuration;
using SOLRITOR.Devices.Configuration;
using CybeRa.UIBlocks.Configuration.EYE02.Forms;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;

#endregion

namespace CybeRa.UIBlocks.Configuration.BTP06
{
    /// <summary>
    /// this class implements communication part, memory maps, writing and reading of global variables, methods etc.  
    /// </summary>
    public partial class FDeviceConfiguration : cCybeRaUserControl
    {
        #region Enums


        /// <summary>
        /// Kind of work handed to the background worker as its argument; DoWork copies it into the
        /// result so the completed handler knows which step ended.
        /// </summary>
        private enum eCommunicationRequest
        {
            LOADCFG = 0,
            SAVECFG,
            INITCFG
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the small map that is used only to read the device's memory map version. Its
        /// layout comes from an XML resource embedded in the assembly that defines
        /// cBTP06MemoryMapBasic. It is bound to the communication library through iBasicDevice and
        /// iMemoryManagement casts, so a library lacking either passes null for that argument.
        /// </summary>
        private void createVersionMemoryMap()
        {
            Assembly assembly;
            Stream stream;
            assembly = Assembly.GetAssembly(typeof(cBTP06MemoryMapBasic));
            stream = assembly.GetManifestResourceStream("SOLRITOR.Devices.BTP06.Configuration.memory_mapbasic.xml");
            versionMemoryMap = new cVersionMemoryMap(stream, assembly, device.CommunicationLibrary as iBasicDevice, device.CommunicationLibrary as iMemoryManagement);
        }

        /// <summary>
        /// Chooses the configuration map for the connected device and needs createVersionMemoryMap
        /// to have run first. On success errMessageShortCut stays null, otherwise it holds a
        /// message, and callers start loading only when it is null. Each error is a literal English
        /// text when no text engine is set, otherwise a text key.
        /// </summary>
        private void createMemoryMap()
        {
            errMessageShortCut = null;
            // check if device is connected
            if (!driver.Connected)
            {
                errMessageShortCut = (cResourceReader.Instance.TextEngine == null) ? "Offline mode." : "JT_CFE_OfflineMode";
                return;
            }
            // The version read holds the driver's communication lock so it does not interleave
            // with other traffic on the same driver.
            lock (driver.CommunicationLock)
            {
                if (!versionMemoryMap.GetDeviceConfigurationWait())
                {
                    errMessageShortCut = (cResourceReader.Instance.TextEngine == null) ? "Unable to get data from the device." : "CF0701";
                    return;
                }
            }

            // check memory map version
            sMemoryMapVersion mapVersion = (sMemoryMapVersion)versionMemoryMap["MemoryMapVersion"].Structure;

            // find appropriate memory map
            cConfigurationPlugInManager configurationPlugInManager = new cConfigurationPlugInManager(device.Type, mapVersion.VersionCheckerConfig);
            // The plug-in is picked by device type and by the version checker read from the
            // device; the argument array hands the driver to the new map.
            memoryMap = (cDeviceMemoryMap)configurationPlugInManager.GetPlugin(new Object[] { driver });
            if (memoryMap == null)
            {
                // find compatible memory map
                cGenericConfigurationPlugInManager genericConfigurationPlugInManager = new cGenericConfigurationPlugInManager("BTP-06");
                // With no exact match, a generic BTP-06 map is tried; if that is missing too, the
                // device cannot be configured.
                memoryMap = (cDeviceMemoryMap)genericConfigurationPlugInManager.GetPlugin(new Object[] { driver }); ;

                if (memoryMap == null)
                {
                    errMessageShortCut = (cResourceReader.Instance.TextEngine == null) ? "Your device can not be configured.\n\rPlease download latest version of your configuration software." : "CF0901";
                    return;
                }
            }
            else
            {
                // For these protocol versions only the main map is used: paired and line maps are
                // never created. errMessageShortCut was cleared at the start of this method, so
                // loading may go ahead.
                if (device.CommunicationProtocol == "XE407.1.2" ||
                    device.CommunicationProtocol == "XE407.1.1" ||
                    device.CommunicationProtocol == "XE407.1.0")
                {
                    return;
                }

                // One slot per paired device; the plug-ins get 1-based numbers, so slot 0 asks for
                // device 1 and slot 2 for device 3.
                pairedDevMemoryMap = new cDeviceMemoryMap[3];
                errMessageShortCut = null;

                //// get paired devices memory maps (this memory maps are used for paired device lines configurators).
                cConfigurationPlugInManager configurationPairedDevPlugInManager =
                    new cConfigurationPlugInManager(device.Type + "_ABS", mapVersion.VersionCheckerData);

                for (int i = 0; i < 3; i++)
                {
                    pairedDevMemoryMap[i] = (cDeviceMemoryMap)configurationPairedDevPlugInManager.GetPlugin
                        (new Object[] { driver, i + 1 });
                    if (pairedDevMemoryMap[i] == null)
                    {
                        // If any of the three maps is missing, the whole array is dropped, so
                        // later code sees either null or a full set; the load, save and discard
                        // loops still test each slot.
                        pairedDevMemoryMap = null;
                        break;
                    }
                }


                //Get the Lines Modules memory map
                cConfigurationPlugInManager configurationPairedLinesPlugInManager =
                                  new cConfigurationPlugInManager(device.Type + "_LINES", mapVersion.VersionCheckerData);

                // The line-module map may stay null when no plug-in matches; DoWork reads and
                // writes it only when it is present.
                memoryMapLines = (cDeviceMemoryMap)configurationPairedLinesPlugInManager.GetPlugin
                        (new Object[] { driver });

            }
        }

        /// <summary>
        /// Runs on the worker thread and touches only the memory maps, not the controls. The main
        /// map is handled first, then each paired map, then the line map, and each call waits for
        /// its transfer to end. An exception here reaches the completed handler as e.Error.
        /// </summary>
        private void BW_Communication_DoWork(object sender, DoWorkEventArgs e)
        {
            switch ((eCommunicationRequest)e.Argument)
            {
                case eCommunicationRequest.LOADCFG:
                    memoryMap.GetDeviceConfigurationWait();

                    // here we should get configuration of paired transceivers
                    for (int i = 0; i < 3; i++)
                    {
                        if (pairedDevMemoryMap != null && pairedDevMemoryMap[i] != null)
                        {
                            pairedDevMemoryMap[i].GetDeviceConfigurationWait();
                        }
                    }

                    // Get the Paired Lines config if avaible
                    if (memoryMapLines != null)
                    {
                        memoryMapLines.GetDeviceConfigurationWait();
                    }
                    break;

                case eCommunicationRequest.SAVECFG:
                    memoryMap.SetDeviceConfigurationWait();
                    // here we should write configuration to paired transceivers
                    for (int i = 0; i < 3; i++)
                    {
                        if (pairedDevMemoryMap != null && pairedDevMemoryMap[i] != null)
                        {
                            pairedDevMemoryMap[i].SetDeviceConfigurationWait();
                        }
                    }

                    // Save Device Paired Lines Config if avaible
                    if (memoryMapLines != null)
                    {
                        memoryMapLines.SetDeviceConfigurationWait();
                    }
                    break;

                case eCommunicationRequest.INITCFG:
                    // Both maps are rebuilt in this order because createMemoryMap reads the
                    // version map built just before.
                    createVersionMemoryMap();
                    createMemoryMap();
                    break;
            }
            // Passing the request back lets the completed handler branch on it.
            e.Result = e.Argument;
        }

        /// <summary>
        /// Runs when the worker ends, then updates the controls. Error is tested first because
        /// reading e.Result after a failed DoWork throws. On error, the read failure text CF0701 is
        /// shown and the controls are re-enabled.
        /// </summary>
        private void BW_Communication_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(this, getText("CF0701"), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                setBTApplyCorrectState();
                BT_Refresh.Enabled = true;
                TC_Configuration.Enabled = true;
                BEI_ProgressBar.Visibility = BarItemVisibility.Never;
                return;
            }
            eCommunicationRequest request = (eCommunicationRequest)e.Result;
            switch (request)
            {
                case eCommunicationRequest.LOADCFG:
                    // Only the main map's status decides the outcome. An aborted load closes the
                    // control quietly and a failed one closes it after an error message. A
                    // finished one fills the form and sets loaded, which lets SomeValueChanged
                    // start saving edits.
                    switch (memoryMap.ProcessingStatus)
                    {
                        case eProcessingStatus.ABORTED:
                            this.Close();
                            return;

                        case eProcessingStatus.ERROR:
                            MessageBox.Show(this, getText("CF0701"), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Close();
                            return;

                        case eProcessingStatus.FINISHED:
                            fillForm();
                            loaded = true;
                            break;
                    }
                    break;

                case eCommunicationRequest.SAVECFG:
                    // A finished save shows nothing; aborted and failed saves get their own
                    // messages, and the form is kept as it is.
                    switch (memoryMap.ProcessingStatus)
                    {
                        case eProcessingStatus.ABORTED:
                            MessageBox.Show(this, getText("CF0704"), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;

                        case eProcessingStatus.ERROR:
                            MessageBox.Show(this, getText("CF0705"), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    break;

                case eCommunicationRequest.INITCFG:
                    if (errMessageShortCut == null)
                    {
                        // Initialisation succeeded, so loading starts at once; returning here
                        // keeps Refresh and the tabs disabled until the load finishes.
                        startCommunication(eCommunicationRequest.LOADCFG);
                        return;
                    }
                    else
                    {
                        // On failure the form is filled with errMessageShortCut still set, and no
                        // load is started.
                        fillForm();
                    }
                    break;
            }
            // Common tail for every completed path that did not return: restore Apply's state,
            // re-enable Refresh and the tabs, and hide the progress bar.
            setBTApplyCorrectState();
            BT_Refresh.Enabled = true;
            TC_Configuration.Enabled = true;
            BEI_ProgressBar.Visibility = BarItemVisibility.Never;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Tells the host whether the control may be left. Without a connected, online device there
        /// is nothing to save, so it returns true. With pending changes (Apply enabled) the user
        /// chooses. Yes starts applying and leaves, and No discards changes in the main map and in
        /// each paired map present, then refills the form. Cancel returns false so the control
        /// stays, and No is the default button.
        /// </summary>
        public bool IsDeactivationEnabled()
        {
            if (device == null || device.ConnectionState != Interfaces.DeviceManager.eConnectionState.CONNECTED || device.LineState != Interfaces.DeviceManager.eLineState.ONLINE)
            {
                return true;
            }

            // apply changed configuration
            if (BT_Apply.Enabled)
            {
                switch (XtraMessageBox.Show(this, textManager.GetText("JT_CFE_APPLYCHANGES"), "CybeRa",
                                             MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    case DialogResult.Yes:
                        startApplyChanges();
                        return true;

                    case DialogResult.No:
                        if (memoryMap != null)
                        {
                            memoryMap.ClearChanges();
                        }

                        for (int i = 0; i < 3; i++)
                        {
                            if (pairedDevMemoryMap != null && pairedDevMemoryMap[i] != null)
                            {
                                pairedDevMemoryMap[i].ClearChanges();
                            }
                        }
                        fillForm();
                        return true;

                    case DialogResult.Cancel:
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Swaps in a map built elsewhere, together with its creation error, and lets
        /// reloadMemoryMapSafe refresh the control.
        /// </summary>
        public void ReloadMemoryMap(cDeviceMemoryMap _memMap, String _creatingError)
        {
            memoryMap = _memMap;
            errMessageShortCut = _creatingError;
            reloadMemoryMapSafe();
        }

        /// <summary>
        /// Write-only; setting the message also refreshes the control's texts so it shows at once.
        /// </summary>
        public String ErrorMessageShortCut
        {
            set
            {
                errMessageShortCut = value;
                this.fillTexts();
            }
        }

        #endregion

        #region Event Handlers

        private void uC_RuleList1_Changed(object sender, EventArgs e)
        {
            SomeValueChanged(sender, e);
        }

        /// <summary>
        /// On going online, the maps are rebuilt synchronously in this handler, and loading starts
        /// only if that succeeded. Going offline refills the form and disables Refresh, since no
        /// read is possible.
        /// </summary>
        private void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e)
        {
            if (device.LineState == Interfaces.DeviceManager.eLineState.ONLINE)
            {
                CheckTimeDiff = true;
                createVersionMemoryMap();
                createMemoryMap();
                if (errMessageShortCut == null)
                {
                    startLoadingData_threadSafe();
                }
            }
            else
            {
                this.fillForm_ThreadSafe();
                setBTApplyCorrectState();
                BT_Refresh.Enabled = false;
            }
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            fillForm_ThreadSafe();
        }

        /// <summary>
        /// Showing the control starts the INITCFG then LOADCFG chain on the worker.
        /// </summary>
        protected override void onShow()
        {
            startCommunication(eCommunicationRequest.INITCFG);
        }

        /// <summary>
        /// Blanks the device information labels until data is read.
        /// </summary>
        private void FPhoneConfiguration_Load(object sender, EventArgs e)
        {
            fillTexts();
            L_SoftwareV.Text = L_BootloaderV.Text = L_KeyboardV.Text = L_HardwareV.Text = L_IMEIV.Text = L_ComProtocolV.Text = L_LanguagesV.Text = "";
        }

        /// <summary>
        /// Stops any transfer the main map is still running when the form closes.
        /// </summary>
        private void FPhoneConfiguration_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (memoryMap != null)
            {
                memoryMap.StopCommunication();
            }
        }

        /// <summary>
        /// Shared handler for every editor. Changes are ignored before the first successful load
        /// and while fillingForm is set, so programmatic filling is not taken as a user edit.
        /// Otherwise the form is saved into the maps and Apply's state is refreshed.
        /// </summary>
        private void SomeValueChanged(object sender, EventArgs e)
        {
            if (!loaded || fillingForm) return;

            saveForm();

            setBTApplyCorrectState();
        }

        /// <summary>
        /// Returns true when the configuration may be applied. Re-entry while a check is running,
        /// and the wait-for-upgrade line state, both pass without checking. Only the call rule list
        /// syntax is checked; on an error its tab is selected and a format error shown. The finally
        /// block clears the flag even when an exception escapes.
        /// </summary>
        private bool validateChanges()
        {
            // prevent looping
            if (validatingChanges)
            {
                return true;
            }

            // ignore while the device waits for upgrade
            if (device.LineState == Interfaces.DeviceManager.eLineState.W4UPGRADE)
            {
                return true;
            }

            validatingChanges = true;
            try
            {
                XtraTabPage errorForm = null;

                // user tries to change somethinf while some error exists in config data
                if (!uC_RuleList1.CheckSyntax()) errorForm = TP_CallSettings;
                
                // if error occurs
                if (errorForm != null)
                {
                    TC_Configuration.SelectedTabPage = errorForm;
                    XtraMessageBox.Show(this, textManager.GetText("JT_CFE_FORMAT_ERROR"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return (errorForm == null);
            }
            finally
            {
                validatingChanges = false;
            }
        }

        private void BT_Apply_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (validateChanges())
            {
                startApplyChanges();
            }
        }

        /// <summary>
        /// Swallows every key that is not a digit, control keys such as Backspace included, so only
        /// digits reach the field.
        /// </summary>
        private void TB_SMSCentreNr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sets the clock picker to the PC's local time, then runs the same validate-and-apply path
        /// as the Apply button before refilling the form.
        /// </summary>
        private void BT_CurrentTime_Click(object sender, EventArgs e)
        {
            DT_RealTimeClock.Value = DateTime.Now;
            BT_Apply_ItemClick(null, null);
            fillForm();
        }

        /// <summary>
        /// Same steps as BT_CurrentTime_Click, for the second time button.
        /// </summary>
        private void BT_CurrentTimeDE_Click(object sender, EventArgs e)
        {
            DT_RealTimeClock.Value = DateTime.Now;
            BT_Apply_ItemClick(null, null);
            fillForm();
        }

        /// <summary>
        /// Each slider handler mirrors the slider value into its label and reports a change; the
        /// two microphone handlers below only report the change.
        /// </summary>
        private void TB_BackLightACMAC_ValueChanged(object sender, decimal value)
        {
            ACLbl.Text = TB_BackLightACMAC.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_BackLightDimmedACMAC_ValueChanged(object sender, decimal value)
        {
            DimmACLbl.Text = TB_BackLightDimmedACMAC.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_ContrastMAC_ValueChanged(object sender, decimal value)
        {
            ContrastLbl.Text = TB_ContrastMAC.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_RING_VOLUMEMAC_ValueChanged(object sender, decimal value)
        {
            RingVolumeLbl.Text = TB_RING_VOLUMEMAC.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_SMS_VOLUMEMAC_ValueChanged(object sender, decimal value)
        {
            SMSVolumeLbl.Text = TB_SMS_VOLUMEMAC.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_HANDSET_MICROPHONEMAC_ValueChanged(object sender, decimal value)
        {
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_HANDSET_SPEAKERMAC_ValueChanged(object sender, decimal value)
        {
            HandsetSpeakerLbl.Text = TB_HANDSET_SPEAKERMAC.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_HANDSET_TONESMAC_ValueChanged(object sender, decimal value)
        {
            HandsetToneLbl.Text = TB_HANDSET_TONESMAC.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_HANDSFREE_MICROPHONEMAC_ValueChanged(object sender, decimal value)
        {
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_HANDSFREE_SPEAKERMAC_ValueChanged(object sender, decimal value)
        {
            HandsfreeSpeakerLbl.Text = TB_HANDSFREE_SPEAKERMAC.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_HANDSFREE_TONESMAC_ValueChanged(object sender, decimal value)
        {
            HandsfreeToneLbl.Text = TB_HANDSFREE_TONESMAC.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_LL_Microphone_ValueChanged(object sender, decimal value)
        {
            L_LL_MicrophoneValue_Handy.Text = TB_LL_Microphone_Handy.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_LL_Speaker_ValueChanged(object sender, decimal value)
        {
            L_LL_SpeakerValue_Handy.Text = TB_LL_Speaker_Handy.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_LL_Microphone_HandsFree_ValueChanged(object sender, decimal value)
        {
            L_LL_MicrophoneValue_HandsFree.Text = TB_LL_Microphone_HandsFree.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void TB_LL_Speaker_HandsFree_ValueChanged(object sender, decimal value)
        {
            L_LL_SpeakerValue_HandsFree.Text = TB_LL_Speaker_HandsFree.Value.ToString();
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void NUD_RING_MELODYDX_ValueChanged(object sender, EventArgs e)
        {
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void NUD_SMS_MELODYDX_ValueChanged(object sender, EventArgs e)
        {
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void CB_KeyboardSoundsDX_SelectedIndexChanged(object sender, EventArgs e)
        {
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void CB_ValidityDX_SelectedIndexChanged(object sender, EventArgs e)
        {
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void CB_LanguagesDX_SelectedIndexChanged(object sender, EventArgs e)
        {
            SomeValueChanged(null, EventArgs.Empty);
        }

        private void CB_HideOwnNum_CheckedChanged(object sender, EventArgs e)
        {
            SomeValueChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// Refresh re-reads the device without rebuilding the maps.
        /// </summary>
        private void BT_Refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            startCommunication(eCommunicationRequest.LOADCFG);
        }

        /// <summary>
        /// Detaches the line state handler when the control closes.
        /// </summary>
        protected override void onClose()
        {
            device.DeviceLineStateChanged -= deviceLineStateChanged;
        }

        /// <summary>
        /// Picking a PSTN country copies its prefix into the national prefix field; the change is
        /// reported whatever was selected.
        /// </summary>
        private void CBE_CountrySetting_SelectedValueChanged(object sender, EventArgs e)
        {
            if (CBE_CountrySetting.SelectedItem != null && CBE_CountrySetting.SelectedItem is cDeviceConstants.sPSTNCountry)
            {
                cDeviceConstants.sPSTNCountry selectedCountry = (cDeviceConstants.sPSTNCountry)CBE_CountrySetting.SelectedItem;
                TB_NationalPrefix.Text = selectedCountry.Prefix;
            }
            SomeValueChanged(sender, e);
        }
        #endregion
    }
}
