/*
 * Applies edited device settings from this control. An Apply click first validates the form
 * fields, then checks the control panel state, and then queues requests on the configuration
 * interface. It sends the date and time first, when the communication library keeps a real-time
 * clock and the date was changed. Its finish handler then saves the changed configuration, or
 * reloads the data when nothing else changed. configurationPagesState enables the buttons and tab
 * pages from the line state and authorization level, re-posting itself to the UI thread when
 * needed. The constructor wires the control to the device, text manager, configuration interface
 * and a web service client, and small helpers estimate a guaranteed recording time and map alarm
 * counts to slider positions through a fixed table.
 */
using System;
using System.Windows.Forms;
using SOLRITOR.Utils;
using DevExpress.XtraEditors;
using SOLRITOR.Devices.EYE02;
using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.TextManager;
using DevExpress.XtraBars;
using SOLRITOR.Devices.EYE02.Configuration;
using DevExpress.XtraEditors.Controls;
using System.IO;
using UpdateTool.PackageObjectLibrary;
using CybeRa.UIBlocks.Interfaces.Log;
using System.Security.Cryptography;
using System.Security;
using System.Reflection;
using CybeRa.UIBlocks.Interfaces.UpdateTool;
using DevExpress.XtraEditors.Repository;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.IO.Ports;
using CybeRa.Components;
using SOLRITOR.Communication;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Configuration.EYE02.CybeRaServer.ConfigurationConnector;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings : cCybeRaUserControl
    {
        #region Form events

        //----------------------------------------------------------------------
        // TextManager events

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            // A language change relabels the controls first and then reruns the data load, in that
            // order.
            loadTexts();
            runLoadDataSafe(false);
        }

        //----------------------------------------------------------------------
        // BT_Apply events

        private void RICE_REPORT_LEVEL_MASK_EditValueChanged(object sender, EventArgs e)
        {
            // PostEditor writes the active cell editor's value into the grid's data source before
            // the editor is closed, so the shared change handler sees the new report level mask
            // instead of the one held before the edit.
            GV_ReportDetails.PostEditor();
            GV_ReportDetails.CloseEditor();
            ParameterChanged_EventHandler(sender, e);
        }

        /// <summary>
        /// Edits of the move mask go through the same parameter change handler as the other
        /// controls; the subscription is made in the constructor.
        /// </summary>
        void IM_MoveMask_MaskChanged(object sender, EventArgs e)
        {
            ParameterChanged_EventHandler(sender, e);
        }

        /// <summary>
        /// Nothing is sent unless validation passes and the control panel check also passes.
        /// validateChanges returns true without checking while offline, so offline the control
        /// panel check decides alone.
        /// </summary>
        private void BT_Apply_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (validateChanges())
            {
                if (!checkControlPanelState())
                {
                    return;
                }

                applyChanges();
            }
        }

        /// <summary>
        /// Returns true at once when a validation is already running or the device is offline.
        /// Otherwise every failing field is painted ERROR_COLOR and its tab is remembered; if any
        /// check failed, that tab is selected, a format error is shown and false is returned. The
        /// GSM character test only warns and never makes the result false.
        /// </summary>
        private bool validateChanges()
        {
            if (validatingChanges)
            {
                return true;
            }
            if (device.LineState == eLineState.OFFLINE)
            {
                return true;
            }

            // The guard flag is cleared in the finally block, so an exception thrown by a check or
            // the message box cannot leave later validations returning true without checking.
            validatingChanges = true;
            try
            {
                // Each failing check overwrites this page, so the tab finally shown belongs to the
                // last failure in check order: CMS fields, network fields, SMTP sender, auto-arm
                // list. For example, a bad CMS1 address plus a bad DNS entry selects
                // TP_GSMNetwork.
                DevExpress.XtraTab.XtraTabPage destinationpage = null;

                // Test for GSM chars
                bool nonGSMCharacters = true;
                if (cfgData != null && cfgData.ExternalDevices != null)
                {
                    foreach (cGroupExternalDevice_v2 dev in cfgData.ExternalDevices)
                    {
                        // Only non-empty devices whose name was changed are tested, so names that
                        // were already on the device never raise the warning.
                        if (!dev.IsEmpty && dev.PRM_NAME_Changed && !dev.PRM_NAME_IsGSMCompatible)
                        {
                            nonGSMCharacters = false;
                            break;
                        }
                    }
                    // The PGX and PGY names are tested only when the device supports them and they
                    // were changed.
                    if (cfgData.General.SUP_PGX_NAME && cfgData.General.PRM_PGX_NAME_Changed &&
                        !cCheck.IsGSMTextCompatible(cfgData.General.PRM_PGX_NAME))
                    {
                        nonGSMCharacters = false;
                    }
                    if (cfgData.General.SUP_PGY_NAME && cfgData.General.PRM_PGY_NAME_Changed &&
                        !cCheck.IsGSMTextCompatible(cfgData.General.PRM_PGY_NAME))
                    {
                        nonGSMCharacters = false;
                    }

                    // The warning is informational; validation carries on and the names are still
                    // saved.
                    if (!nonGSMCharacters)
                        XtraMessageBox.Show(this, textManager.GetText("JT_NON_GSM_CHARACTER_WARNING"), "CybeRa", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }

                // CMS1 Check
                if (CMS1_Enabled == eCMSState.ENABLED)
                {
                    // Address rules follow the selected protocol: CDC and CDC_Voice need phone
                    // numbers for main and backup, SIA needs IP address or URL plus port, FTP
                    // checks only the main address. The image server and system number are checked
                    // for CDC, CDC_Voice and SIA. Any other protocol gets no address checks.
                    switch (CMS1_CurrentlySelectedProtocol)
                    {
                        case eCMSProtocol.CDC:
                        case eCMSProtocol.CDC_Voice:
                            {
                                if (!cCheck.CheckPhoneNumber(TE_MAIN_ADDRESS1.Text))
                                {
                                    TE_MAIN_ADDRESS1.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                if (!cCheck.CheckPhoneNumber(TE_BACKUP_ADDRESS1.Text))
                                {
                                    TE_BACKUP_ADDRESS1.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }

                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_IMAGESVR_ADDRESS1.Text))
                                {
                                    TE_IMAGESVR_ADDRESS1.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                
                                if (!cCheck.CheckARCObjectId(TE_SYSTEM_NR1.Text))
                                {
                                    TE_SYSTEM_NR1.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                break;
                            }
                        case eCMSProtocol.SIA:
                            {
                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_MAIN_ADDRESS1.Text))
                                {
                                    TE_MAIN_ADDRESS1.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_BACKUP_ADDRESS1.Text))
                                {
                                    TE_BACKUP_ADDRESS1.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }

                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_IMAGESVR_ADDRESS1.Text))
                                {
                                    TE_IMAGESVR_ADDRESS1.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                if (!cCheck.CheckARCObjectId(TE_SYSTEM_NR1.Text))
                                {
                                    TE_SYSTEM_NR1.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }

                                break;
                            }
                        case eCMSProtocol.FTP:
                            {
                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_MAIN_ADDRESS1.Text))
                                {
                                    TE_MAIN_ADDRESS1.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                break;
                            }
                    }
                    // The periodic and block times are checked only when their fields are enabled,
                    // and a blank entry fails here in addition to the format test.
                    if (TE_PERIODIC1.Enabled)
                    {
                        if (!cCheck.CheckHHMM(TE_PERIODIC1.Text) || TE_PERIODIC1.Text.Trim().Length == 0)
                        {
                            TE_PERIODIC1.BackColor = ERROR_COLOR;
                            destinationpage = TP_CMS;
                        }
                    }
                    if (TE_TBLOCK1.Enabled)
                    {
                        if (!cCheck.CheckMMSS(TE_TBLOCK1.Text) || TE_TBLOCK1.Text.Trim().Length == 0)
                        {
                            TE_TBLOCK1.BackColor = ERROR_COLOR;
                            destinationpage = TP_CMS;
                        }
                    }
                }
                // The second CMS is validated both when it is enabled on its own and when it is
                // set as the backup for CMS1.
                if (CMS2_Enabled == eCMSState.ENABLED ||
                    CMS2_Enabled == eCMSState.BACKUP_FOR_CMS1)
                {
                    switch (CMS2_CurrentlySelectedProtocol)
                    {
                        case eCMSProtocol.CDC:
                        case eCMSProtocol.CDC_Voice:
                            {
                                if (!cCheck.CheckPhoneNumber(TE_MAIN_ADDRESS2.Text))
                                {
                                    TE_MAIN_ADDRESS2.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                if (!cCheck.CheckPhoneNumber(TE_BACKUP_ADDRESS2.Text))
                                {
                                    TE_BACKUP_ADDRESS2.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }

                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_IMAGESVR_ADDRESS2.Text))
                                {
                                    TE_IMAGESVR_ADDRESS2.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }

                                if (!cCheck.CheckARCObjectId(TE_SYSTEM_NR2.Text))
                                {
                                    TE_SYSTEM_NR2.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                break;
                            }
                        case eCMSProtocol.SIA:
                            {
                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_MAIN_ADDRESS2.Text))
                                {
                                    TE_MAIN_ADDRESS2.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_BACKUP_ADDRESS2.Text))
                                {
                                    TE_BACKUP_ADDRESS2.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }

                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_IMAGESVR_ADDRESS2.Text))
                                {
                                    TE_IMAGESVR_ADDRESS2.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }

                                if (!cCheck.CheckARCObjectId(TE_SYSTEM_NR2.Text))
                                {
                                    TE_SYSTEM_NR2.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                break;
                            }
                        case eCMSProtocol.FTP:
                            {
                                if (!cCheck.CheckIPAddressOrURLPlusPort(TE_MAIN_ADDRESS2.Text))
                                {
                                    TE_MAIN_ADDRESS2.BackColor = ERROR_COLOR;
                                    destinationpage = TP_CMS;
                                }
                                break;
                            }
                    }
                    // In this CMS2 branch the periodic time is tested whatever the field's Enabled
                    // state, while the block time is tested only when enabled.
                    if (!cCheck.CheckHHMM(TE_PERIODIC2.Text))
                    {
                        TE_PERIODIC2.BackColor = ERROR_COLOR;
                        destinationpage = TP_CMS;
                    }
                    if (TE_TBLOCK2.Enabled && !cCheck.CheckMMSS(TE_TBLOCK2.Text))
                    {
                        TE_TBLOCK2.BackColor = ERROR_COLOR;
                        destinationpage = TP_CMS;
                    }
                }

                // The MMS, DNS and SMTP server fields are checked on every validation, whatever
                // the CMS state, and failures lead to the GSM network tab.
                if (!cCheck.CheckPort(TE_MMS_PORT.Text))
                {
                    TE_MMS_PORT.BackColor = ERROR_COLOR;
                    destinationpage = TP_GSMNetwork;
                }
                if (!cCheck.CheckIPAddressOrURL(TE_MMS_SERVER_IP.Text))
                {
                    TE_MMS_SERVER_IP.BackColor = ERROR_COLOR;
                    destinationpage = TP_GSMNetwork;
                }
                if (!cCheck.CheckIPAddress(TE_MMSDNSServer.Text))
                {
                    TE_MMSDNSServer.BackColor = ERROR_COLOR;
                    destinationpage = TP_GSMNetwork;
                }
                if (!cCheck.CheckIPAddress(TE_DNS.Text))
                {
                    TE_DNS.BackColor = ERROR_COLOR;
                    destinationpage = TP_GSMNetwork;
                }

                if (!cCheck.CheckPort(TE_SMTPPort.Text))
                {
                    TE_SMTPPort.BackColor = ERROR_COLOR;
                    destinationpage = TP_GSMNetwork;
                }
                if (!cCheck.CheckIPAddressOrURL(TE_SMTP_SERVER.Text))
                {
                    TE_SMTP_SERVER.BackColor = ERROR_COLOR;
                    destinationpage = TP_GSMNetwork;
                }

                // An empty sender address is accepted; only a non-empty invalid one fails, and it
                // leads to the camera tab.
                if (!cCheck.CheckEmail(TE_SMTP_FROM.Text) && TE_SMTP_FROM.Text.Length > 0)
                {
                    TE_SMTP_FROM.BackColor = ERROR_COLOR;
                    destinationpage = TP_Camera;
                }

                // The auto-arm list is checked only when the configuration reports support for it.
                if (cfgData.AutoArmListSupported)
                {
                    if (!uC_AutoArmList1.CheckSyntax())
                    {
                        destinationpage = TP_ControlPanel;
                    }
                }

                // However many fields failed, one tab switch and one error box are shown.
                if (destinationpage != null)
                {
                    TC_EYE02.SelectedTabPage = destinationpage;
                    XtraMessageBox.Show(this, textManager.GetText("JT_CFE_FORMAT_ERROR"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return false;
                }

                return true;
            }
            finally
            {
                validatingChanges = false;
            }
        }

        #endregion

        #region Form initialization and configuration loading


        protected override void onCreate()
        {
            // The handle is made here, on the UI thread, so that the finish handlers of a driver
            // answering at once (the demo) are marshalled by InvokeRequired and never make the
            // controls' handles on the driver's thread.
            CreateControl();
            runLoadDataSafe(false);
        }

        #endregion

        #region Form initialization and disposing

        /// <summary>
        /// Set BT_Apply state according to actual data
        /// </summary>
        /// <returns>actual state = enabled / disabled</returns>
        private bool shouldBeBTApplyEnabled()
        {
            // Apply is enabled only when online, at authorization level 2 or higher, with data
            // loaded, and with the date-time or the configuration changed. For example, online at
            // level 1 with changes gives false.
            if (device.LineState == eLineState.OFFLINE)
            {
                return false;
            }
            if (device.AuthorizationLevel < 2)
            {
                return false;
            }
            if (cfgData == null)
            {
                return false;
            }

            return dateTimeChanged || cfgData.Changed;
        }

        /// <summary>
        /// Matches configurationPagesState's signature so the method can be re-posted to the UI
        /// thread through BeginInvoke.
        /// </summary>
        delegate void dConfigurationPagesState(bool _enabled);
        /// <summary>
        /// Set enabled state of configuration pages
        /// </summary>
        /// <param name="_enabled">true when enabled</param>
        private void configurationPagesState(bool _enabled)
        {
            // BeginInvoke queues the call on the UI thread and returns without waiting, so a
            // driver thread is never blocked. The disposal check then drops calls that arrive
            // after the control is gone.
            if (InvokeRequired)
            {
                BeginInvoke(new dConfigurationPagesState(configurationPagesState), _enabled);
                return;
            }
            if (IsDisposed || Disposing)
            {
                return;
            }

            // The tab updates are batched between BeginUpdate and EndUpdate, and EndUpdate runs in
            // finally so the control is never left in update mode.
            TC_EYE02.BeginUpdate();
            try
            {
                // setting of button availability
                if (device.LineState == eLineState.ONLINE)
                {
                    BT_Apply.Enabled = shouldBeBTApplyEnabled();

                    // Online below level 2, the pages are forced disabled whatever the caller
                    // passed; Refresh and Export stay usable and Import does not.
                    if (device.AuthorizationLevel < 2)
                    {
                        _enabled = false;
                    }

                    BT_Refresh.Enabled = true;
                    BT_Export.Enabled = true;
                    BT_Import.Enabled = device.AuthorizationLevel >= 2;

                }
                // unit is Offline
                else
                {
                    // Offline, the pages are disabled and Export is the only button left enabled.
                    _enabled = false;

                    BT_Apply.Enabled = false;
                    BT_Refresh.Enabled = false;
                    BT_Export.Enabled = true;
                    BT_Import.Enabled = false;
                }

                // tabs availability
                foreach (Control ctrl in TC_EYE02.TabPages)
                {
                    ctrl.Enabled = _enabled;
                }
                // The tab control itself stays enabled so the user can still switch between
                // disabled pages.
                TC_EYE02.Enabled = true; // Always enabled
            }
            finally
            {
                TC_EYE02.EndUpdate();
            }

            // The authorization prompt appears at most once per control instance. The flag is set
            // before the box opens, so a call that runs while the box is open does not ask again;
            // answering Yes requests level 2 from the device.
            if (!changeAuthorizationLevelAsked &&
                device.LineState == eLineState.ONLINE &&
                device.AuthorizationLevel < 2)
            {
                changeAuthorizationLevelAsked = true;

                if (XtraMessageBox.Show(this, textManager.GetText("JT_CFE_CONF_CHANGE_AUTH_LEVEL"), "CybeRa", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    device.Authorize(false, 2);
                }
            }
        }

        #endregion

        /// <summary>
        /// Picks a per-frame size from resolution and quality; later lines override earlier ones,
        /// so quality 0 takes the first value, 1 to 2 the second and above 2 the third. Any other
        /// resolution, or a negative quality, keeps 115. The result is
        /// floor(100*1024*snapshotdelay/1000/size). Example: 160x120, quality 1 (30) and a 500 ms
        /// delay give 102400*0.5/30 = 1706.67, returned as 1706.
        /// </summary>
        private double estimateMaximumPosibleRecordTime(double videocapture, double snapshotdelay, eResolution resolution, int quality)
        {
            double MaxSizeKiB = 100;
            double currentSizeB = 115;
            if (resolution == eResolution.SQUARE120_120 && quality == 0) currentSizeB = 8.0;
            if (resolution == eResolution.SQUARE120_120 && quality > 0) currentSizeB = 11.0;
            if (resolution == eResolution.SQUARE120_120 && quality > 2) currentSizeB = 14.0;

            if (resolution == eResolution._160_120 && quality == 0) currentSizeB = 20.0;
            if (resolution == eResolution._160_120 && quality > 0) currentSizeB = 30.0;
            if (resolution == eResolution._160_120 && quality > 2) currentSizeB = 40.0;

            if (resolution == eResolution._320_240 && quality == 0) currentSizeB = 60.0;
            if (resolution == eResolution._320_240 && quality > 0) currentSizeB = 75.0;
            if (resolution == eResolution._320_240 && quality > 2) currentSizeB = 115.0;

            double GuaranteedTimeS = Math.Floor(MaxSizeKiB * 1024 * snapshotdelay / 1000.0 / currentSizeB);
            return GuaranteedTimeS;
        }
        /// <summary>
        /// Compares the estimate with the post-alarm video length chosen on the slider. With no
        /// selection in the combo boxes it assumes 160x120 and quality 0.
        /// </summary>
        private void checkMaximumPosibleRecordTime()
        {            
            double GuaranteedTimeS = estimateMaximumPosibleRecordTime(CONVERT_TRACKBAR_VIDEO_LENGTH_VALUE2SECONDS(TB_CaptureVideoAfterAlarm.Value), convertTrackBarSnapshotRate2Miliseconds(TB_SNAPDELAY.Value),
                CBE_ImageSize.SelectedItem != null ? (eResolution)(CBE_ImageSize.SelectedItem as cComboBoxItem).Value : eResolution._160_120,
                CB_ImageQuality.SelectedItem != null ? (int)(CB_ImageQuality.SelectedItem as cComboBoxItem).Value : 0);
           
            double currentTimeS = CONVERT_TRACKBAR_VIDEO_LENGTH_VALUE2SECONDS(TB_CaptureVideoAfterAlarm.Value);
            if (GuaranteedTimeS < currentTimeS)
            {               
                string strTime;
                // Above 60 seconds the time is shown in whole minutes, rounded down (1706 s shows
                // as 28 minutes); 60 seconds or less is shown in seconds.
                if (GuaranteedTimeS>60)
                    strTime = "<color=255, 0, 0>" + Math.Floor(GuaranteedTimeS / 60).ToString() + " " + textManager.GetText("JT_CFE_OUTGOING_REPORTS_MINUTES");
                else
                    strTime = "<color=255, 0, 0>" + GuaranteedTimeS.ToString() + " " + textManager.GetText("JT_SECONDS");
                // The red color tag is placed inside the formatted guaranteed-time text, and the
                // label is shown only while the chosen length exceeds the estimate.
                LC_MaximumRecordTimeExceeded.Text = string.Format(textManager.GetText("JT_GUARANTEED_TIME"), strTime);
                LC_MaximumRecordTimeExceeded.Visible = true;
            }
            else
                LC_MaximumRecordTimeExceeded.Visible = false;
        }

        /// <summary>
        /// Returns 1 when no configuration or camera data is loaded, or when the image size is none
        /// of the three listed; otherwise the value fixed for that resolution.
        /// </summary>
        int checkMaximumPosibleFrameRate()
        {
            if (cfgData == null || cfgData.Camera == null)
                return 1;
            int frameRate = 1;
            switch (cfgData.Camera.PRM_IMG_SIZE)
            {
                case eResolution.SQUARE120_120:
                    frameRate = 1;
                    break;
                case eResolution._160_120:
                    frameRate = 125;
                    break;
                case eResolution._320_240:
                    frameRate = 500;
                    break;
            }
            return frameRate;
        }

        #region BT_Apply

        /// <summary>
        /// Switches to the working state before any request is queued. When the library has a
        /// real-time clock and the date changed, only the date request is queued here and its
        /// finish handler goes on to the save. Without a clock, a changed date is not sent and only
        /// the configuration changes count. An empty change string skips the save and just reloads.
        /// </summary>
        private void applyChanges()
        {
            setWorkingState();
            if (device.CommunicationLibrary is iRealTimeClock && dateTimeChanged)
            {
                cCommunicationRequest comRequest =
                    new cCommunicationRequest(cCommunicationRequest.eCommunicationType.SetDateTime, configurationRequestQueue_Finished_ChangeDateTime);
                comRequest.Data = DTP_DateTime.Value;
                configurationInterface.RegisterConfigurationRequest(comRequest);
            }
            else
            {
                if (cfgData.ToStringChangesOnly().Length > 0)
                {
                    configurationInterface.RegisterConfigurationRequest(
                        new cCommunicationRequest(cCommunicationRequest.eCommunicationType.Save, configurationRequestQueue_Finished_ApplyChanges, cfgData));
                }
                else
                {
                    startLoadingData();
                }
            }
        }

        /// <summary>
        /// configuration changed finished
        /// </summary>
        /// <param name="_comRequest">request</param>
        private void configurationRequestQueue_Finished_ChangeDateTime(cCommunicationRequest _comRequest)
        {
            // Re-posts itself to the UI thread before touching controls or the configuration.
            if (InvokeRequired)
            {
                BeginInvoke(new cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_ChangeDateTime), _comRequest);
                return;
            }

            // Only FailedComError stops the chain; any other result goes on to the save, or to a
            // reload when nothing else changed, just like the non-date branch of applyChanges.
            if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FailedComError)
            {
                processCommunicationError(_comRequest, "JT_CFE_SAVE_FAILURE");
            }
            else
            {
                if (cfgData.ToStringChangesOnly().Length > 0)
                {
                    configurationInterface.RegisterConfigurationRequest(
                        new cCommunicationRequest(cCommunicationRequest.eCommunicationType.Save, configurationRequestQueue_Finished_ApplyChanges, cfgData));
                }
                else
                {
                    startLoadingData();
                }
            }
        }

        private void processCommunicationError(cCommunicationRequest _comRequest, string _messageShortCut2Show)
        {
            // Acts only on FailedComError; the idle state is restored before any message or
            // rethrow.
            if (_comRequest.Result == cCommunicationRequest.eCommunicationResult.FailedComError)
            {
                setIdleState();

                // With no exception attached, or a driver that is not initialized, the given text
                // is shown; any other exception is rethrown on the UI thread.
                if (_comRequest.ErrorException != null)
                {
                    if (_comRequest.ErrorException is ComLibraryException)
                    {
                        if ((_comRequest.ErrorException as ComLibraryException).ErrorCode == ComLibraryException.eComLibraryErrorCode.DRIVER_NOT_INITIALIZED)
                        {
                            XtraMessageBox.Show(this, textManager.GetText(_messageShortCut2Show), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            throw (_comRequest.ErrorException);
                        }
                    }
                    else
                    {
                        throw (_comRequest.ErrorException);
                    }
                }
                else
                {
                    XtraMessageBox.Show(this, textManager.GetText(_messageShortCut2Show), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }



        #region Configuratio data checking
        /// <summary>
        /// Returns the index of the largest table entry not above the value. Values up to 1 give 0
        /// and anything from 65535 up gives 12. Example: 25 lies between 20 and 30, so it returns
        /// 7.
        /// </summary>
        private int ALARM_CONVERSION_DEV2FORM(int _value)
        {
            for (int i = 0; i < ALARM_CONVERSION_TABLE.Length; i++)
            {
                if (i == 0 && _value <= ALARM_CONVERSION_TABLE[i])
                    return i;
                else
                {
                    if (i == (ALARM_CONVERSION_TABLE.Length - 1))
                        return i;
                    if (_value >= ALARM_CONVERSION_TABLE[i] && _value < ALARM_CONVERSION_TABLE[i + 1])
                        return i;
                }
            }
            return 0;
        }
        /// <summary>
        /// Out-of-range indexes fall back to the first entry, 1. A round trip rounds down: 25
        /// becomes 7 and then 20.
        /// </summary>
        private int ALARM_CONVERSION_FORM2DEV(int _value)
        {
            if (_value < 0 || _value >= ALARM_CONVERSION_TABLE.Length)
            {
                return ALARM_CONVERSION_TABLE[0];
            }
            return ALARM_CONVERSION_TABLE[_value];
        }
        /// <summary>
        /// Entries must stay in ascending order, because the device-to-form search relies on each
        /// entry being below the next.
        /// </summary>
        private readonly int[] ALARM_CONVERSION_TABLE = { 1, 2, 3, 4, 5, 10, 15, 20, 30, 40, 50, 100, 65535 };
        /// <summary>
        /// Ascending exit delays in seconds, from 0 up to 3600.
        /// </summary>
        private readonly Int32[] EXIT_DELAY_SECONDS = { 0, 5, 10, 15, 20, 25, 30, 45, 60, 90, 120, 180, 240, 300, 600, 1200, 1800, 3600 };


       

        #endregion      

        #endregion

        
        private DateTime cameraDateTime = DateTime.MinValue;
        /// <summary>
        /// The web service client is created with the control; the constructor adds its client
        /// certificate, completion handler and address.
        /// </summary>
        private CybeRaServer.ConfigurationConnector.ConfigurationConnectorService configurationConnector = new CybeRaServer.ConfigurationConnector.ConfigurationConnectorService();

        public UCDeviceSettings(SOLRITOR.Communication.Interfaces.iConfigurationDEV _configurationInterface,
            iTextManager _textManager,
            CybeRa.UIBlocks.Interfaces.Video.iVideoInterface _videoInterface,
            CybeRa.UIBlocks.Interfaces.DeviceManager.iDevice _device,
            CybeRa.UIBlocks.Interfaces.Log.iLogInterface _logInterface, 
            CybeRa.UIBlocks.Interfaces.UpdateTool.iUpdateToolInterface _updateToolInterface,
            SOLRITOR.Communication.Interfaces.iControlPanelState _controlPanelState,
            SOLRITOR.Communication.Interfaces.iEventStore _eventStore,
            CybeRa.UIBlocks.Interfaces.iApplicationFrameInterface _appMainFrame,
            CybeRa.UIBlocks.Interfaces.Configuration.iConfigurationAPP _appConfig)
        {
            // Designer controls must exist before the handlers below are attached to them.
            InitializeComponent();

            device = _device;
            // The delegate instances are kept in fields, so the same instances are at hand for
            // removal from these events.
            device.DeviceLineStateChanged += deviceLineStateChangedHandler = new CybeRa.UIBlocks.Interfaces.DeviceManager.dDeviceLineStateChanged(device_DeviceLineStateChanged);
            device.AuthorizationSucceeded += deviceAuthorizationSucceededHandler = new CybeRa.UIBlocks.Interfaces.DeviceManager.dAuthorizationSucceeded(device_AuthorizationSucceeded);
            videoInterface = _videoInterface;
            appMainFrame = _appMainFrame;
            appConfig = _appConfig;
            textManager = _textManager;
            textManager.OnChanged += textManagerChangedHandler = new EventHandler(textManager_OnChanged);
            // The PGX/PGY handler is always created, but it is subscribed here only when the
            // device is online at construction and its library supports that control.
            pgxyChangedHandler = new EventHandler(device_pgxyChanged1);
            if (device.LineState == eLineState.ONLINE && device.CommunicationLibrary is iPGXYControl)
            {                
                (device.CommunicationLibrary as iPGXYControl).PGXStateChanged += pgxyChangedHandler;
                (device.CommunicationLibrary as iPGXYControl).PGYStateChanged += pgxyChangedHandler;                
            }
            log = _logInterface;
            updateTool = _updateToolInterface;

            configurationInterface = _configurationInterface;
            configurationChangedHandler =
                new SOLRITOR.Communication.Interfaces.dConfigurationChanged(configurationInterface_ConfigurationChanged);
            configurationInterface.ConfigurationChangedDEV += configurationChangedHandler;

            controlPanelState = _controlPanelState;

            eventStore = _eventStore;
            IM_MoveMask.Clearing = true;
            IM_MoveMask.MaskChanged += new EventHandler(IM_MoveMask_MaskChanged);

            RICE_REPORT_LEVEL_MASK.EditValueChanged += new EventHandler(RICE_REPORT_LEVEL_MASK_EditValueChanged);

            // Each reaction slider gets the text manager before loadTexts runs.
            TB_PIR_Reaction.Init(textManager);
            TB_MOTION_Reaction.Init(textManager);
            TB_SHOCK_Reaction.Init(textManager);
            TB_GLASS_Reaction.Init(textManager);
            TB_NOISE_Reaction.Init(textManager);
            TB_DOOR_Reaction.Init(textManager);
            TB_TOUCH_Reaction.Init(textManager);

            // The Advanced page is shown only when the application frame allows remote access
            // configuration.
            TP_Advanced.PageVisible = appMainFrame.ShowRemoteAccessConfig;

            loadTexts();

            uC_AutoArmList1.Init(textManager);
            uC_AutoArmList1.Changed += new EventHandler(uC_AutoArmList1_Changed);

            // init xml web service
            Stream certificate = Assembly.GetExecutingAssembly().GetManifestResourceStream("CybeRa.UIBlocks.Configuration.EYE02.Certificates.cc-client.p12");
            // Reads the embedded certificate resource into a buffer of the stream's length.
            // GetManifestResourceStream returns null for an unknown resource name, which makes
            // this line throw.
            byte[] certificateBytes = new byte[certificate.Length];
            certificate.Read(certificateBytes, 0, (int)certificate.Length);
            // The PKCS#12 bytes are opened with their password and the certificate is attached as
            // the client certificate for calls made through the service client.
            X509Certificate2 cert = new X509Certificate2(certificateBytes, "<certificate-password>");
            configurationConnector.ClientCertificates.Add(cert);
            configurationConnector.UploadConfiguration_EYE02Completed += new UploadConfiguration_EYE02CompletedEventHandler(configurationConnector_UploadConfiguration_EYE02Completed);
            // The service address comes from the application configuration; a missing parameter
            // makes ToString throw here, during construction.
            configurationConnector.Url = appConfig.GetParameter("CONFIGURATION_CONNECTOR", "CONFIGURATION_CONNECTOR_ADDRESS").ToString();
        }

        ~UCDeviceSettings()
        {
            
        }
    }
}
