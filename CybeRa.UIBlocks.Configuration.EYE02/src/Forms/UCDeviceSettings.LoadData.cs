using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices.EYE02;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings : cCybeRaUserControl
    {
        #region Loading data

        /// <summary>
        /// Handler of runLoadData prepared for use from any thread.
        /// </summary>
        /// <param name="_showConfigChangedMessageBox">Determinate if the configuration changed message box should be shown.</param>
        private void runLoadDataSafe(Object _showConfigChangedMessageBox)
        {
            // Device events arrive on communication threads, so the call is marshalled to the UI
            // thread before any control is touched.
            if (this.InvokeRequired)
            {
                dUniversalCallback handler = new dUniversalCallback(this.runLoadDataSafe);

                // Invoke is synchronous: the calling thread waits until the message box is closed
                // and loading has started.
                this.Invoke(handler, new Object[] { _showConfigChangedMessageBox });
            }
            else
            {
                // Configuration has been changed by another client, start reading actual configuration data and show info dialog.
                if ((Boolean)_showConfigChangedMessageBox)
                {
                    XtraMessageBox.Show(this, textManager.GetText("JT_CFE_DEVICE_CFG_CHANGED"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Set working state while we are waiting for data.
                setWorkingState();

                // Read data from device if it is connected, otherwise data has been read earlier and stored to an ini file.
                if (device.LineState == UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
                {
                    // The online path returns before the dirty-flag reset at the end of this
                    // method. That reset happens in configurationRequestQueue_Finished_LoadConfig
                    // once the device has answered, so the flags are not cleared while the read
                    // chain is still running.
                    startLoadingData();
                    return;
                }
                else
                {
                    // Offline, the form falls back to the copy of the configuration kept in
                    // config.ini in the device's data directory.
                    Boolean result = true;

                    // Any failure here (missing file, unreadable file, or data cConfig_v2 rejects)
                    // only clears result. The previous cfgData and the form content then stay as
                    // they were, with no message.
                    try
                    {
                        FileStream diskfile = new FileStream(device.DataStoreDirectory + @"\config.ini", FileMode.Open, FileAccess.Read, FileShare.Read);
                        Byte[] block = new Byte[diskfile.Length];
                        diskfile.Read(block, 0, (int)diskfile.Length);
                        // Reading the whole file into one buffer assumes a single Read call
                        // returns every byte. The int cast limits this to files under 2 GB.
                        cfgData = new cConfig_v2(block);
                        diskfile.Close();
                    }
                    catch
                    {
                        result = false;
                    }

                    if (result)
                    {
                        // The form is only refilled when the cached file was read and parsed
                        // completely.
                        showDataSafe();
                    }

                    // Offline the control is idle in either case. The pages are disabled so cached
                    // values can be viewed but not edited.
                    setIdleState();
                    configurationPagesState(false);
                }

                // Once the configuration is reloaded, events are fired as dirt by a designer.
                dateTimeChanged = false;
                // Filling the form fires change events as if the user had edited it, so the apply
                // state is reset after loading.
                BT_Apply.Enabled = false;
            }
        }

        /// <summary>
        /// Read data from device.
        /// </summary>
        private void startLoadingData()
        {
            // First read the event mask if present.
            if (eventMask == null)
            {
                // The event mask is read only while eventMask is null. After the first successful
                // read it is kept for the life of the control, and later reloads go straight to
                // the next step.
                configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_EVENT_MASK, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadEventMask)));
            }
            else
            {
                // The read chain runs in a fixed order, each step started by the previous step's
                // finish handler: event mask, PGX/PGY state, date/time, language list, audio menu
                // list, configuration. Steps the communication library does not support are
                // skipped.
                if (device.CommunicationLibrary is iPGXYControl)
                {
                    // If the device supports the PGX/PGY control, the PGX/PGY state shoult be read first.
                    configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_PGXY_STATE, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadPGXYState)));
                }
                else
                {
                    // The language and audio menu lists are only requested from the date/time
                    // handler, so a device without iRealTimeClock never gets them read, even if it
                    // supports iLanguageManagement.
                    if (device.CommunicationLibrary is iRealTimeClock)
                    {
                        // If the device supports RTC, the current date/time should be read.
                        configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_CURRENT_DATETIME, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadDateTime)));
                    }
                    else
                    {
                        // Otherwise the device configuration should be send.
                        configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_CONFIGURATION, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadConfig)));
                    }
                }
            }
        }

        /// <summary>
        /// Handler of a PGX/PGY state read request finish signal.
        /// After the state is successfully read, continues with current date/time read procedure if device supports the RTC or with the reading of device configuration.
        /// </summary>
        /// <param name="_comRequest">Pointer to a processed communication request.</param>
        private void configurationRequestQueue_Finished_LoadPGXYState(cCommunicationRequest _comRequest)
        {
            // Finish handlers are called on the communication thread. BeginInvoke queues this same
            // method on the UI thread and returns without waiting.
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished handler = new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_LoadPGXYState);

                this.BeginInvoke(handler, new Object[] { _comRequest });
            }
            else
            {
                // Request communication error.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
                {
                    // A failed step registers no further request, so the chain stops here and the
                    // remaining data is not read.
                    processCommunicationError(_comRequest, "JT_CFE_CONF_LOAD_FAILURE");
                }

                // Request processed successfully.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FINISHED)
                {
                    // The reply is expected to be a Boolean array with at least two items: index 0
                    // is the PGX output and index 1 the PGY output.
                    Boolean[] state = _comRequest.Data as Boolean[];
                    pgxState = state[0];
                    pgyState = state[1];

                    if (device.CommunicationLibrary is iRealTimeClock)
                    {
                        // If the device supports RTC, the current date/time should be read.
                        configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_CURRENT_DATETIME, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadDateTime)));
                    }
                    else
                    {
                        // Otherwise the device configuration should be send.
                        configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_CONFIGURATION, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadConfig)));
                    }
                }
            }
        }

        /// <summary>
        /// Handler of an event mask read request finish signal.
        /// After the event mask is successfully read, continues with a PGX/PGY state read procedure if device supports the PGX/PGY control or continues with current date/time read procedure if device supports the RTC or with the reading of device configuration.
        /// </summary>
        /// <param name="_comRequest">Pointer to a processed communication request.</param>
        private void configurationRequestQueue_Finished_LoadEventMask(cCommunicationRequest _comRequest)
        {
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished handler = new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_LoadEventMask);

                this.BeginInvoke(handler, new Object[] { _comRequest });
            }
            else
            {
                // Request communication error.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
                {
                    // A failed event mask read leaves eventMask null, so the next load tries it
                    // again.
                    processCommunicationError(_comRequest, "JT_CFE_CONF_LOAD_FAILURE");
                }

                // Request processed successfully.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FINISHED)
                {
                    // The "as" cast gives null if the reply is not an int array, and in that case
                    // the mask is requested again on the next load.
                    eventMask = _comRequest.Data as int[];

                    if (device.CommunicationLibrary is iPGXYControl)
                    {
                        // If the device supports the PGX/PGY control, the PGX/PGY state shoult be read first.
                        configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_PGXY_STATE, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadPGXYState)));
                    }
                    else
                    {
                        if (device.CommunicationLibrary is iRealTimeClock)
                        {
                            // If the device supports RTC, the current date/time should be read.
                            configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_CURRENT_DATETIME, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadDateTime)));
                        }
                        else
                        {
                            // Otherwise the device configuration should be send.
                            configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_CONFIGURATION, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadConfig)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler of a current date/time read request finish signal.
        /// After the current date/time is successfully read, continues with language list load procedure if supported, otherwise with device configuration load procedure.
        /// </summary>
        /// <param name="_comRequest">Pointer to a processed communication request.</param>
        private void configurationRequestQueue_Finished_LoadDateTime(cCommunicationRequest _comRequest)
        {
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished handler = new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_LoadDateTime);

                this.BeginInvoke(handler, new Object[] { _comRequest });
            }
            else
            {
                // Request communication error.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
                {
                    processCommunicationError(_comRequest, "JT_CFE_CONF_LOAD_FAILURE");
                }

                // Request processed successfully.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FINISHED)
                {
                    // The picker shows the device clock as it was read. It is not updated while
                    // the form stays open.
                    DTP_DateTime.Value = (DateTime)_comRequest.Data;

                    if (device.CommunicationLibrary is iLanguageManagement)
                    {
                        // Language management implies an audio menu list as well: the language
                        // handler always requests it next.
                        configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_LANGUAGE_LIST, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadLanguageList)));
                    }
                    else
                    {
                        configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_CONFIGURATION, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadConfig)));
                    }
                }
            }
        }

        /// <summary>
        /// Handler of a languages list read request finish signal.
        /// After the language list is successfully read, continues with audio message list load procedure.
        /// </summary>
        /// <param name="_comRequest">Pointer to a processed communication request.</param>
        private void configurationRequestQueue_Finished_LoadLanguageList(cCommunicationRequest _comRequest)
        {
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished handler = new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_LoadLanguageList);

                this.BeginInvoke(handler, new Object[] { _comRequest });
            }
            else
            {
                // Request communication error.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
                {
                    processCommunicationError(_comRequest, "JT_CFE_CONF_LOAD_FAILURE");
                }

                // Request processed successfully.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FINISHED)
                {
                    // The lists are only stored here. They are shown when the configuration read
                    // finishes and showDataSafe runs.
                    languageList = (cVLangArray)_comRequest.Data;

                    configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_AUDIO_MENU_LIST, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadAudioMenuList)));
                }
            }
        }

        /// <summary>
        /// Handler of an audio message list read request finish signal.
        /// After the audio message list is successfully read, continues with device configuration load procedure.
        /// </summary>
        /// <param name="_comRequest">Pointer to a processed communication request.</param>
        private void configurationRequestQueue_Finished_LoadAudioMenuList(cCommunicationRequest _comRequest)
        {
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished handler = new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_LoadAudioMenuList);

                this.BeginInvoke(handler, new Object[] { _comRequest });
            }
            else
            {
                // Request communication error.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
                {
                    processCommunicationError(_comRequest, "JT_CFE_CONF_LOAD_FAILURE");
                }

                // Request processed successfully.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FINISHED)
                {
                    audioMenuList = (cAudioMenuList)_comRequest.Data;

                    configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_CONFIGURATION, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadConfig)));
                }
            }
        }

        /// <summary>
        /// Handler of a configuration read request finish signal.
        /// After the configuration is successfully read, the configuration form should be filled with obtained data.
        /// </summary>
        /// <param name="_comRequest">Pointer to a processed communication request.</param>
        private void configurationRequestQueue_Finished_LoadConfig(cCommunicationRequest _comRequest)
        {
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished handler = new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_LoadConfig);

                this.BeginInvoke(handler, new Object[] { _comRequest });
            }
            else
            {
                // The result is logged before it is acted on, so failed loads show up in the
                // device log too.
                log.Write_DeviceRelated("Configuration load request fished with result:" + _comRequest.Result, device, UIBlocks.Interfaces.Log.eLogLevel.NORMAL);

                // Request communication error.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
                {
                    // Returning here skips the dirty-flag reset below, so the apply button keeps
                    // its previous state after a failed read.
                    processCommunicationError(_comRequest, "JT_CFE_CONF_LOAD_FAILURE");
                    return;
                }

                // Request processed successfully.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FINISHED)
                {
                    // The configuration comes from the request's Ini property, not from Data as in
                    // the other handlers. A failed cast leaves cfgData null.
                    cfgData = _comRequest.Ini as cConfig_v2;

                    showDataSafe();

                    setIdleState();
                    // The pages become editable only after a full online read. The offline path
                    // keeps them disabled.
                    configurationPagesState(true);
                }

                // Once the configuration is reloaded, events are fired as dirt by a designer.
                dateTimeChanged = false;
                BT_Apply.Enabled = false;
            }
        }

        #endregion

        #region Calculations

        /// <summary>
        /// Calculate a snapshot rate delay from a track bar position.
        /// </summary>
        private float snapShotDelay
        {
            get
            {
                // The track bar position goes through
                // convertMiliseconds2TrackBarSnapshotRateValue. TB_SNAPDELAY.Value is its only
                // input.
                return convertMiliseconds2TrackBarSnapshotRateValue(TB_SNAPDELAY.Value);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handler of set current time button click event.
        /// </summary>
        /// <param name="sender">Pointer to a sender.</param>
        /// <param name="e">Event arguments.</param>
        private void BT_SetCurrentTime_Click(object sender, EventArgs e)
        {
            // The local time of this computer is used. The device clock is not changed until the
            // settings are applied.
            DTP_DateTime.Value = System.DateTime.Now;
        }

        #endregion

        #region Toolbar actions

        /// <summary>
        /// Handler of toolbar refresh button.
        /// </summary>
        /// <param name="sender">Pointer to a sender.</param>
        /// <param name="e">Event arguments.</param>
        private void BT_Refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A manual refresh never shows the "changed by another client" message.
            runLoadDataSafe(false);
        }

        /// <summary>
        /// Handler of toolbar export button.
        /// </summary>
        /// <param name="sender">Pointer to a sender.</param>
        /// <param name="e">Event arguments.</param>
        private void BT_Export_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing can be exported before a configuration has been loaded from the device or
            // from the cache.
            if (cfgData == null)
            {
                return;
            }

            // Save configuration to a selected file.
            if (SFD_INI.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create overwrites an existing file of the same name.
                    using (FileStream fileStream = new FileStream(SFD_INI.FileName, FileMode.Create, FileAccess.Write, FileShare.Read))
                    {
                        // The whole configuration text is written as UTF-8, not only the changed
                        // values.
                        Byte[] values = System.Text.Encoding.UTF8.GetBytes(cfgData.ToString().ToCharArray());
                        fileStream.Write(values, 0, values.Length);
                    }
                }
                catch
                {
                    XtraMessageBox.Show(this, textManager.GetText("JT_CFE_FAILED_TO_SAVE_CFG_FILE"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Handler of toolbar import button.
        /// </summary>
        /// <param name="sender">Pointer to a sender.</param>
        /// <param name="e">Event arguments.</param>
        private void BT_Import_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Load configuration file and properly show the result.
            if (OFD_INI.ShowDialog(this) == DialogResult.OK)
            {
                Stream fileStream;

                // Open the selected file.
                try
                {
                    // OpenFile opens the chosen file read-only. Failures at this point get their
                    // own message, separate from parse errors.
                    fileStream = OFD_INI.OpenFile();
                }
                catch
                {
                    XtraMessageBox.Show(this, textManager.GetText("JT_CFE_FAILED_TO_OPEN_CFG_FILE"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    // Parse the file.
                    Byte[] values = new Byte[fileStream.Length];
                    // A single Read is assumed to fill the buffer, and the cast limits imports to
                    // files under 2 GB.
                    fileStream.Read(values, 0, (Int32)fileStream.Length);
                    cConfig_v2 comeFromDevice = new cConfig_v2(values, true);

                    // Create import dialog instance.
                    FImport fImport = new FImport(textManager);
                    // Cancelling the page selection dialog ends the import without writing
                    // anything.
                    if (fImport.ShowDialog() == DialogResult.OK)
                    {
                        // If no page is checked, nothing is imported and no message is shown.
                        if (fImport.CheckedPages.Length > 0)
                        {
                            // The import starts from an empty configuration and copies into it
                            // only the parameters of the checked pages. Values in the file that
                            // are not listed for those pages are never sent to the device.
                            cConfig_v2 newConfig = new cConfig_v2(new byte[0]);
                            // The map from pages to group/parameter pairs is the
                            // ConfigurationImport.xml resource embedded in the assembly that holds
                            // cEYE02Driver_JR425_1_1.
                            Assembly a = Assembly.GetAssembly(typeof(cEYE02Driver_JR425_1_1));
                            using (Stream xmlStream = a.GetManifestResourceStream("SOLRITOR.Devices.EYE02.Configuration.ConfigurationImport.xml"))
                            {
                                System.Xml.XPath.XPathDocument rootNode = new System.Xml.XPath.XPathDocument(xmlStream);
                                System.Xml.XPath.XPathNavigator rootNavigator = rootNode.CreateNavigator();
                                foreach (System.Xml.XPath.XPathNavigator page in rootNavigator.Select("ConfigurationPages/Page"))
                                {
                                    foreach (string pagToImport in fImport.CheckedPages)
                                    {
                                        // A page counts when its "value" attribute matches a
                                        // checked page name exactly.
                                        if (page.GetAttribute("value", "") == pagToImport)
                                        {
                                            foreach (System.Xml.XPath.XPathNavigator item in page.Select("Name/Item"))
                                            {
                                                String group = item.GetAttribute("group", "");
                                                String prm = item.GetAttribute("parameter", "");

                                                // A parameter missing from the file is skipped, so a
                                                // file for another firmware can be imported partly.
                                                // A file holding none of the parameters ends in the
                                                // parse error below.
                                                if (comeFromDevice.ExistGroup(group) && comeFromDevice[@group].ContainsPrm(prm))
                                                {
                                                    newConfig[group][prm].Value = comeFromDevice[group][prm].Value;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // If no parameter was copied, there are no changes, and this is
                            // reported as a file that could not be parsed.
                            if (newConfig.ToStringChangesOnly().Length == 0)
                            {
                                XtraMessageBox.Show(this, textManager.GetText("JT_CFE_FAILED_TO_PARSE_CFG_FILE"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // newConfig is written to the device. The finish handler then
                                // reads the configuration back.
                                configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.WRITE_CONFIGURATION, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_ImportSettings), newConfig));
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception from reading the stream, parsing, the resource or the XPath
                    // queries ends up with the same parse error message.
                    XtraMessageBox.Show(this, textManager.GetText("JT_CFE_FAILED_TO_PARSE_CFG_FILE"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Handler of an import settings request finish signal.
        /// After the configuration is successfully write, starts read procedure.
        /// </summary>
        /// <param name="_comRequest">Pointer to a processed communication request.</param>
        private void configurationRequestQueue_Finished_ImportSettings(cCommunicationRequest _comRequest)
        {
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished handler = new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_ImportSettings);

                this.BeginInvoke(handler, new Object[] { _comRequest });
            }
            else
            {
                // Request communication error.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
                {
                    // After a failed write the configuration is not read back, so the form keeps
                    // showing the values from before the import.
                    processCommunicationError(_comRequest, "JT_CFE_SAVE_FAILURE");
                }
                else
                {
                    // After a successful write only the configuration is read again, not the whole
                    // chain, so the form shows what the device now holds.
                    configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_CONFIGURATION, new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_LoadConfig)));
                }
            }
        }

        #endregion

        #region Device events handlers

        /// <summary>
        /// Set password changed.
        /// </summary>
        /// <param name="_device">Pointer to a device.</param>
        /// <param name="_password">New password.</param>
        private void device_AuthorizationSucceeded(UIBlocks.Interfaces.DeviceManager.iDevice _device, String _password)
        {
            // The apply button's state is recalculated because the new authorization level can
            // change what the user may write.
            BT_Apply.Enabled = shouldBeBTApplyEnabled();
            // Importing writes to the device, so it needs authorization level 2 or higher. This is
            // the same threshold used for enabling the pages below.
            BT_Import.Enabled = _device.AuthorizationLevel >= 2;

            // Pages are only enabled here, never disabled. A lower level leaves them as they were.
            if (_device.AuthorizationLevel > 1)
            {
                configurationPagesState(true);
            }
        }

        /// <summary>
        /// Start Set PGX/PGY output procedure.
        /// </summary>
        /// <param name="pgx">PGX output should be changed if true</param>
        /// <param name="state">Desired output status.</param>
        private void startSetPGXY(Boolean pgx, Boolean state)
        {
            // On devices without iPGXYControl the call does nothing.
            if (device.CommunicationLibrary is iPGXYControl)
            {
                cCommunicationRequest request = new cCommunicationRequest(cCommunicationRequest.eCommunicationType.WRITE_PGXY_STATE, new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_SetPGXYStateStandalone));
                // Request data layout: index 0 selects the output (true for PGX, false for PGY),
                // index 1 is the state to set.
                request.Data = new Boolean[] { pgx, state };
                configurationInterface.RegisterConfigurationRequest(request);
            }
        }

        /// <summary>
        /// Handler of PGX/PGY SET request finish signal.
        /// Starts a delayed read of the PGX/PGY state.
        /// </summary>
        /// <param name="_comRequest">Pointer to a processed communication request.</param>
        private void configurationRequestQueue_Finished_SetPGXYStateStandalone(cCommunicationRequest _comRequest)
        {
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished handler = new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_SetPGXYStateStandalone);

                this.BeginInvoke(handler, new Object[] { _comRequest });

                // This runs on the communication thread. A delayed read is started only if no
                // earlier delayed-read thread is still running, so repeated switching does not
                // pile up reads.
                if (this.getPGXYStateDelayedThread == null || this.getPGXYStateDelayedThread.ThreadState == ThreadState.Stopped)
                {
                    // A separate thread is used so the five-second wait blocks neither the UI nor
                    // the communication thread.
                    this.getPGXYStateDelayedThread = new Thread(new ThreadStart(this.getPGXYStateDelayed));
                    this.getPGXYStateDelayedThread.Start();
                }
            }
            else
            {
                // Request communication error.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
                {
                    XtraMessageBox.Show(this, String.Format(textManager.GetText("JT_CFE_COMMUNICATION_FAILURE"), "SET PGX/PGY"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void getPGXYStateDelayed()
        {
            // The state is read back 5000 ms after a set. This gives the device time to switch the
            // output before the result is shown.
            getPGXYState(5000);
        }

        /// <summary>
        /// Start Get PGX/PGY output procedure.
        /// </summary>
        private void getPGXYState(Int32 readDelay)
        {
            // With no line, or without iPGXYControl, nothing is read and the sleep is skipped as
            // well.
            if (device.CommunicationLibrary is iPGXYControl && device.LineState == UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
            {
                // The sleep blocks whichever thread calls this. With a delay of 0, used by the
                // device event handler, there is no wait.
                Thread.Sleep(readDelay);
                configurationInterface.RegisterConfigurationRequest(new cCommunicationRequest(cCommunicationRequest.eCommunicationType.READ_PGXY_STATE, new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_GetPGXYStateStandalone)));
            }
        }

        /// <summary>
        /// Handler of PGX/PGY state changed event triggered from a device protocol handler.
        /// </summary>
        /// <param name="_sender">Pointer to a sender.</param>
        /// <param name="_e">Event arguments.</param>
        private void device_pgxyChanged1(object _sender, EventArgs _e)
        {
            // An output change reported by the device is read back at once.
            getPGXYState(0);
        }

        /// <summary>
        /// Handler of PGX/PGY read request finish signal.
        /// After the PGX/PGY state is successfully read, the current state should be displayed.
        /// </summary>
        /// <param name="_comRequest">Pointer to a processed communication request.</param>
        private void configurationRequestQueue_Finished_GetPGXYStateStandalone(cCommunicationRequest _comRequest)
        {
            if (this.InvokeRequired)
            {
                cCommunicationRequest.dCommunicationRequestFinished handler = new cCommunicationRequest.dCommunicationRequestFinished(this.configurationRequestQueue_Finished_GetPGXYStateStandalone);

                this.BeginInvoke(handler, new Object[] { _comRequest });
            }
            else
            {
                // Request communication error.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FAILED)
                {
                    // Background state reads fail silently. The previously shown state stays as it
                    // was.
                    return;
                }

                // Request processed successfully.
                if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FINISHED)
                {
                    // Same reply layout as the chain read: index 0 is PGX and index 1 is PGY.
                    Boolean[] state = _comRequest.Data as Boolean[];
                    pgxState = state[0];
                    pgyState = state[1];
                    
                    showPGXYState();

                    // An output can be switched by hand only when its configured mode is
                    // MANUAL_CONTROL or PROG_OUT_B. Without a loaded configuration both buttons
                    // stay disabled.
                    SB_PGXOnOff.Enabled = cfgData != null && (cfgData.General.PRM_PGX == ePG.PG_ONOFF || cfgData.General.PRM_PGX == ePG.PROG_OUT_B);
                    SB_PGYOnOff.Enabled = cfgData != null && (cfgData.General.PRM_PGY == ePG.PG_ONOFF || cfgData.General.PRM_PGY == ePG.PROG_OUT_B);
                }
            }
        }

        #endregion

        #region Connected events

        /// <summary>
        /// Handler of device attach/detach a line (protocol handler).
        /// </summary>
        /// <param name="_sender">Pointer to a sender.</param>
        /// <param name="_e">Event handler.</param>
        private void device_DeviceLineStateChanged(object _sender, UIBlocks.Interfaces.DeviceManager.cDeviceEventArgs _e)
        {
            // Line state events can arrive while or after the control is being disposed, and
            // touching controls then would throw.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }

            // Line changes are only handled while the device is connected.
            if (device.Connected)
            {
                if (_e.Device.LineState == UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
                {
                    // In theory device should not be connected and be not authorized.
                    changeAuthorizationLevelAsked = false;

                    // Background loading is started only when the control is active and the
                    // internal detectors tab is selected.
                    if (activated && TC_EYE02.SelectedTabPage.Name == "TP_InternalDetectors")
                    {
                        startLoadingBackround();
                    }

                    // Get pointer to control panel (main panel).
                    controlPanelState = _e.Device.CommunicationLibrary as iControlPanelState;
                    // Handlers are attached on every CONNECTED event and detached when the line is
                    // lost. This keeps subscriptions to the current line only, so a detached
                    // library does not call into the form.
                    if (device.CommunicationLibrary is iPGXYControl)
                    {
                        (device.CommunicationLibrary as iPGXYControl).PGXStateChanged += pgxyChangedHandler;
                        (device.CommunicationLibrary as iPGXYControl).PGYStateChanged += pgxyChangedHandler;
                    }

                    (device.CommunicationLibrary as iConfigurationDEV).ConfigurationChangedDEV += configurationChangedHandler;

                    // Device has been connected, reload configuration data.
                    runLoadDataSafe(false);
                }
                else
                {
                    // Device lost the line, stop waiting for events.
                    if (device.CommunicationLibrary is iPGXYControl)
                    {
                        (device.CommunicationLibrary as iPGXYControl).PGXStateChanged -= pgxyChangedHandler;
                        (device.CommunicationLibrary as iPGXYControl).PGYStateChanged -= pgxyChangedHandler;
                    }

                    (device.CommunicationLibrary as iConfigurationDEV).ConfigurationChangedDEV -= configurationChangedHandler;

                    // Without a line the pages become read-only and background loading stops.
                    configurationPagesState(false);
                    stopLoadingBackround();
                }
            }
        }

        #endregion

        /// <summary>
        /// Show message signalizing that user settings has been changed using thread safe call.
        /// </summary>
        private void showConfigurationChangedMessageBoxThreadSafe()
        {
            if (this.InvokeRequired)
            {
                dBasicCallback handler = new dBasicCallback(this.showConfigurationChangedMessageBoxThreadSafe);

                // Invoke is synchronous, so the calling thread waits until the user closes the
                // message box.
                this.Invoke(handler);
            }
            else
            {
                XtraMessageBox.Show(this, textManager.GetText("JT_CFE_DEVICE_USERS_CFG_CHANGED"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The configuration is taken from the interface's current copy without a new
                // device read.
                cfgData = configurationInterface.Configuration as cConfig_v2;

                showDataSafe();
            }
        }

        /// <summary>
        /// Handler of device configuration changed event triggered from device protocol.
        /// </summary>
        private void configurationInterface_ConfigurationChanged(eConfigurationChangedSource _source)
        {
            // The configuration is uploaded to the server only when its hash differs from the hash
            // last stored for this device in the application settings.
            String configHash = appConfig.GetParameter(device, "CONFIGURATION_CONNECTOR", "CONFIGURATION_CONNECTOR_HASH").ToString();
            String currentHash = (configurationInterface.Configuration as cConfig_v2).GetConfigHash();
            // The text of every configuration change is kept in lastStoredCfg, whether it is
            // uploaded or not.
            lastStoredCfg = configurationInterface.Configuration.ToString();
            if (currentHash != configHash)
            {
                String base64 = "";
                using (MemoryStream mem = new MemoryStream())
                {
                    // The device identificators are serialized and sent as Base64 together with
                    // the configuration text and its hash.
                    device.Identificators.Serialize(mem);
                    mem.Flush(); mem.Position = 0;
                    base64 = Convert.ToBase64String(mem.ToArray());
                }
                // The upload is asynchronous. This method does not wait for it, and the form is
                // refreshed below right away.
                configurationConnector.UploadConfiguration_EYE02Async(device.SerialNumber, configurationInterface.Configuration.ToString(), base64, currentHash);
            }

            // The form is refreshed on every change event, uploaded or not.
            cfgData = configurationInterface.Configuration as cConfig_v2;

            showDataSafe();
        }
    }
}
