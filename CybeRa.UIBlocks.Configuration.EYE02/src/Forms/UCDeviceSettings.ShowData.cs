/*
 * Copies the device configuration held in cfgData into the settings form's controls: combo boxes,
 * check boxes, track bars, text fields, a list of external device editors and an event-report
 * grid. The single method first moves itself onto the UI thread, then raises loadingData and fills
 * one control group after another from the matching cfgData sections. A few steps also change
 * cfgData itself: they clamp the e-mail and MMS size limits, and when the first monitoring channel
 * is disabled they replace one protocol value. A failure in the external device list is logged and
 * reported on its own, and the fill goes on. Any other exception ends the fill, is logged with its
 * stack trace and shown in a message box, and the tab control is made visible in every case.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using SOLRITOR.Devices.EYE02;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Utils;

using CybeRa.Components;
using CybeRa.UIBlocks.Interfaces;
using UpdateTool.PackageObjectLibrary;
using DevExpress.LookAndFeel;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings : cCybeRaUserControl
    {
        /// <summary>
        /// Fills every page of the form from cfgData, so cfgData, device, textManager, eventStore
        /// and the combo boxes whose item lists are built elsewhere must be ready before it runs.
        /// Calling it again rebuilds the period list and the external device list instead of adding
        /// to them.
        /// </summary>
        private void showDataSafe()
        {
            // When called from a worker thread, the method passes itself to Invoke and runs again
            // on the thread that owns the control; the second run takes the else branch. Invoke
            // waits, so the caller returns only after the form is filled.
            if (InvokeRequired)
            {
                SOLRITOR.Utils.dBasicCallback d = new dBasicCallback(showDataSafe);
                Invoke(d);
            }
            else
            {
                // Stays true for the whole fill and is cleared in the finally block, so it is
                // reset even when a step throws part way through.
                loadingData = true;
                try
                {
                    #region GRUPA - PARAMETRY OGOLNE

                    // SELECTION OF REPORTING TYPE
                    CB_PeriodicalReportsPeriod.Properties.Items.Clear();

                    #region Reporting Period Selection
                    // Two different option sets are offered. When PRM_PMREPORTS_SUPPORTED is true
                    // the item values count minutes: 60 is shown with the hour text and argument
                    // 1, and 1440 with the day text and argument 1. Otherwise the values count
                    // hours: 24 is shown with the day text and argument 1. The list is cleared
                    // first, so repeated calls never duplicate entries.
                    if(cfgData.General.PRM_PMREPORTS_SUPPORTED)
                    {
                        // Value 0 is the "off" entry in both sets. The loop further down matches
                        // the stored period against these values, so a stored period that is not
                        // in this list leaves the combo box with no match.
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(0, textManager.GetText("JT_CFE_PeriodicReportOFF")));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(1, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_M_KORB"), 1)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(2, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_M_KORB"), 2)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(5, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_M_KORB"), 5)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(10, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_M_KORB"), 10)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(15, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_M_KORB"), 15)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(30, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_M_KORB"), 30)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(45, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_M_KORB"), 45)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(60, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_H_KORB"), 1)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(240, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_H_KORB"), 4)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(480, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_H_KORB"), 8)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(720, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_H_KORB"), 12)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(1440, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D_KORB"), 1)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(2880, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D_KORB"), 2)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(4320, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D_KORB"), 3)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(7200, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D_KORB"), 5)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(10080, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D_KORB"), 7)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(20160, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D_KORB"), 14)));
                    }
                    else
                    {
                        // Older set, in hours: 1, 4, 8 and 12 use the hour text, then 24, 48, 72,
                        // 120, 168 and 384 use the day text with 1, 2, 3, 5, 7 and 16.
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(0, textManager.GetText("JT_CFE_PeriodicReportOFF")));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(1, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_H"), 1)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(4, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_H"), 4)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(8, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_H"), 8)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(12, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_H"), 12)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(24, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D"), 1)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(48, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D"), 2)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(72, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D"), 3)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(120, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D"), 5)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(168, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D"), 7)));
                        CB_PeriodicalReportsPeriod.Properties.Items.Add(new cComboBoxItem(384, string.Format(textManager.GetText("JT_CFE_PeriodicReport_X_D"), 16)));
                    }
                    #endregion

                    // Seconds are turned into a track bar position by the exit delay converter.
                    // The bar holds positions, not seconds.
                    int value = convertSeconds2TrackBarExitDelayValue(this.cfgData.General.PRM_EXIT_DELAY);
                    TB_ExitDelay.Value = value;

                    int iDevAlarms = ALARM_CONVERSION_DEV2FORM(cfgData.General.PRM_MAX_ALARMS);
                    TB_MaximumAlarms.Value = iDevAlarms;

                    // The reaction converter result is shifted down by 2 for these two bars. The
                    // detector reaction bars further down use the same converter without the
                    // shift, so these bars count from two steps lower on the same scale.
                    int iReactionDevice = convertSeconds2TrackBarReactionValue(cfgData.General.PRM_ALERT_ACTIVIVY_DURATION) - 2;
                    TB_AlertActivityDuration.Value = iReactionDevice;

                    int iReactionDevice2 = convertSeconds2TrackBarReactionValue(cfgData.General.PRM_BLOCK_OUTGOING_REPORTS) - 2;
                    TB_BlockOutgoingReports.Value = iReactionDevice2;

                    CB_GreenLEDBlinks.Checked = cfgData.General.PRM_GREEN_LED_BLINKS;

                    #region PeriodicalReport
                    // Selects the entry whose integer value equals the stored period.
                    // PRM_PMREPORTS is compared when the minutes list was built, and PRM_REPORTS
                    // otherwise. There is no break, so if two items shared a value the last one
                    // would win.
                    for(int i = 0; i < CB_PeriodicalReportsPeriod.Properties.Items.Count; i++)
                    {
                        if(CB_PeriodicalReportsPeriod.Properties.Items[i] is cComboBoxItem)
                        {
                            cComboBoxItem item = CB_PeriodicalReportsPeriod.Properties.Items[i] as cComboBoxItem;
                            if(cfgData.General.PRM_PMREPORTS_SUPPORTED)
                            {
                                if((int)item.Value == cfgData.General.PRM_PMREPORTS)
                                {
                                    CB_PeriodicalReportsPeriod.SelectedItem = item;
                                }
                            }
                            else
                            {
                                if((int)item.Value == cfgData.General.PRM_REPORTS)
                                {
                                    CB_PeriodicalReportsPeriod.SelectedItem = item;
                                }
                            }
                        }
                    }

                    // PRM_TMREPORT is shown as text through cCfgConversion.ConvertTime2String. It
                    // is separate from the period chosen above.
                    TE_PeriodicTime.Text = cCfgConversion.ConvertTime2String(cfgData.General.PRM_TMREPORT);
                    #endregion

                    // Both radio buttons are set from the same enum value. If PRM_POWER_MODE is
                    // neither NORMAL nor BATERY, both end up unchecked.
                    RB_PowerModeNormal.Checked = cfgData.General.PRM_POWER_MODE == ePowerMode.NORMAL;
                    RB_PowerModeBattery.Checked = cfgData.General.PRM_POWER_MODE == ePowerMode.BATERY;

                    CB_DOUBLE_ALERT_ALARM.Checked = cfgData.General.PRM_DOUBLE_ALERT_INVOKES_ALARM;
                    CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.Checked = cfgData.General.PRM_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT;
                    CB_WRITE_ALERTS_TO_EVENT_LOG.Checked = cfgData.General.PRM_WRITE_ALERTS_TO_EVENT_LOG;
                    #endregion GRUPA 1

                    #region GRUPA - PRZYCISKI
                    // The standard inputs group is used only when both PGX and PGY are supported.
                    // Each combo box selects the item whose ePG value matches the stored setting,
                    // and the last match wins.
                    if(cfgData.General.SUP_PGX && cfgData.General.SUP_PGY)
                    {
                        GC_SystemStandardInputs.Enabled = true;

                        for(int i = 0; i < CB_PGX.Properties.Items.Count; i++)
                        {
                            if(CB_PGX.Properties.Items[i] is cComboBoxItem)
                            {
                                cComboBoxItem item = CB_PGX.Properties.Items[i] as cComboBoxItem;
                                if((ePG)item.Value == cfgData.General.PRM_PGX)
                                {
                                    CB_PGX.SelectedItem = item;
                                }
                            }
                        }

                        for(int i = 0; i < CB_PGY.Properties.Items.Count; i++)
                        {
                            if(CB_PGY.Properties.Items[i] is cComboBoxItem)
                            {
                                cComboBoxItem item = CB_PGY.Properties.Items[i] as cComboBoxItem;
                                if((ePG)item.Value == cfgData.General.PRM_PGY)
                                {
                                    CB_PGY.SelectedItem = item;
                                }
                            }
                        }

                        // A name text box is filled only if the device supports names for that
                        // input; otherwise the box is disabled and its text is left as it was.
                        if (cfgData.General.SUP_PGX_NAME)
                        {
                            TB_PGX.Text = cfgData.General.PRM_PGX_NAME;
                        }
                        else
                        {
                            TB_PGX.Enabled = false;
                        }
                        if (cfgData.General.SUP_PGY_NAME)
                        {
                            TB_PGY.Text = cfgData.General.PRM_PGY_NAME;
                        }
                        else
                        {
                            TB_PGY.Enabled = false;
                        }
                    }
                    else
                    {
                        // With either input unsupported, both combo boxes show their first item
                        // and the whole group is disabled, so the stored PRM_PGX and PRM_PGY
                        // values are not shown.
                        CB_PGX.SelectedIndex = 0;
                        CB_PGY.SelectedIndex = 0;
                        GC_SystemStandardInputs.Enabled = false;
                    }
                    #endregion

                    #region GRUPA - INNE
                    showLanguageControls();
                    #endregion

                    #region GRUPA - AUDIO
                    // These check boxes show the inverse of the sound flags: a false PRM_CONTROL
                    // or PRM_EXIT_DELAY leaves the box checked.
                    CB_AcusticSignalizationControl.Checked = (!cfgData.Sounds.PRM_CONTROL);
                    CB_AcusticSignalizationExitDelay.Checked = (!cfgData.Sounds.PRM_EXIT_DELAY);
                    #endregion

                    #region GRUPA - KONFIGURACJA SIM

                    #region APN
                    // Checked only when automatic e-mail and MMS configuration are both on, and
                    // automatic APN configuration is either on or not supported. For example,
                    // e-mail on, MMS on and APN unsupported gives checked, while e-mail on, MMS on
                    // and APN supported but off gives unchecked.
                    CB_AutomaticConfiguration.Checked = cfgData.SIM.PRM_AUTOMATIC_EMAIL_CONFIGURATION && cfgData.SIM.PRM_AUTOMATIC_MMS_CONFIGURATION
                        && ((!cfgData.SIM.PRM_AUTOMATIC_APN_CONFIGURATION_SUPPORTED) || cfgData.SIM.PRM_AUTOMATIC_APN_CONFIGURATION);
                    TE_APN.Text = cfgData.APNINET.Name;
                    TE_User.Text = cfgData.APNINET.User;
                    TE_Password.Text = cfgData.APNINET.Password;
                    TE_DNS.Text = cfgData.APNINET.DNS;
                    // After each address, server or port value is loaded, its BackColor is set
                    // back to Transparent, which replaces any colour left on that control from an
                    // earlier load.
                    TE_DNS.BackColor = Color.Transparent;
                    #endregion

                    #region SMTP
                    TE_SMTP_USER.Text = cfgData.Email.PRM_NAME;
                    TE_SMTP_PASSW.Text = cfgData.Email.PRM_PASSWORD;
                    TE_SMTP_FROM.Text = cfgData.Email.PRM_FROM_EMAIL_ADDRESS;
                    TE_SMTP_FROM.BackColor = Color.Transparent;

                    TE_SMTP_SERVER.Text = cfgData.Email.PRM_SERVER;
                    TE_SMTP_SERVER.BackColor = Color.Transparent;

                    TE_SMTPPort.Text = Convert.ToString(cfgData.Email.PRM_PORT);
                    TE_SMTPPort.BackColor = Color.Transparent;


                    // Checked unless both e-mail and MMS have PRM_USE_IN_ROAMING set. If either
                    // one is false, the box is checked.
                    CB_Roaming.Checked = (!(((cfgData.Email.PRM_USE_IN_ROAMING) && (cfgData.MMS.PRM_USE_IN_ROAMING))));

                    // Clamps the stored size in cfgData itself, not only in the editor, so the
                    // clamped value stays in the configuration. Values from 1 to 999 become 1000
                    // and values above 1000000 become 1000000; 0 is left unchanged.
                    if((cfgData.Email.PRM_MAX_EMAIL_SIZE < 1000) && (cfgData.Email.PRM_MAX_EMAIL_SIZE > 0))
                    { cfgData.Email.PRM_MAX_EMAIL_SIZE = 1000; }
                    if(cfgData.Email.PRM_MAX_EMAIL_SIZE > 1000000)
                    { cfgData.Email.PRM_MAX_EMAIL_SIZE = 1000000; }

                    // The byte value is divided by 1000 for the spin editor. For example, 2500
                    // gives 2, a clamped 500 gives 1, and 1000000 gives 1000.
                    int iMaxEmail = (int)(cfgData.Email.PRM_MAX_EMAIL_SIZE / 1000);

                    // A result of 0 or less is replaced by 300. This happens when the stored size
                    // is 0, so an unset size is shown as 300 and not as 0.
                    SE_MAX_EMAIL.Value = (iMaxEmail > 0) ? iMaxEmail : 300;
                    #endregion

                    #region MMS
                    TE_MMS_APN.Text = cfgData.APNMMS.Name;
                    TE_MMS_APN_USER.Text = cfgData.APNMMS.User;
                    TE_MMS_APN_PASSW.Text = cfgData.APNMMS.Password;
                    TE_MMSDNSServer.Text = cfgData.APNMMS.DNS;
                    TE_MMSDNSServer.BackColor = Color.Transparent;

                    TE_MMS_SERVER_IP.Text = cfgData.MMS.PRM_SERVER;
                    TE_MMS_SERVER_IP.BackColor = Color.Transparent;
                    TE_MMS_URL.Text = cfgData.MMS.PRM_URL;
                    TE_MMS_URL.BackColor = Color.Transparent;

                    TE_MMS_PORT.Text = Convert.ToString(cfgData.MMS.PRM_PORT);
                    TE_MMS_PORT.BackColor = Color.Transparent;

                    // Same clamping and scaling as the e-mail size: 1 to 999 becomes 1000,
                    // anything above 1000000 becomes 1000000, and the value is written back to
                    // cfgData before it is divided by 1000.
                    if((cfgData.MMS.PRM_MAX_MMS_SIZE < 1000) && (cfgData.MMS.PRM_MAX_MMS_SIZE > 0))
                    { cfgData.MMS.PRM_MAX_MMS_SIZE = 1000; }
                    if(cfgData.MMS.PRM_MAX_MMS_SIZE > 1000000)
                    { cfgData.MMS.PRM_MAX_MMS_SIZE = 1000000; }

                    int iMaxMMS = (int)(cfgData.MMS.PRM_MAX_MMS_SIZE / 1000);

                    // As for e-mail, a stored 0 gives 0 after the division and the editor shows
                    // 300.
                    SE_MAX_MMS.Value = (iMaxMMS > 0) ? iMaxMMS : 300;
                    #endregion

                    #endregion

                    #region GRUPA - KAMERA
                    CB_OnlySnapshots.Checked = cfgData.Camera.PRM_MOTION_ONLY;
                    // The snapshot delay in milliseconds becomes a track bar position. The bar's
                    // limits are set further down from the maximum frame rate.
                    TB_SNAPDELAY.Value = convertMiliseconds2TrackBarSnapshotRateValue(cfgData.Camera.PRM_SNAP_DELAY);

                    // Size
                    for(int i = 0; i < CBE_ImageSize.Properties.Items.Count; i++)
                    {
                        // Selects the first item whose eResolution matches PRM_IMG_SIZE and stops.
                        // With no match, SelectedIndex stays where it was.
                        if((eResolution)((CBE_ImageSize.Properties.Items[i] as cComboBoxItem).Value) == cfgData.Camera.PRM_IMG_SIZE)
                        {
                            CBE_ImageSize.SelectedIndex = i;
                            break;
                        }
                    }

                    // QUALITY
                    int iQuality = 0;
                    // Five stored quality levels are folded onto three combo values: 0 and 1
                    // become 0, 2 stays 2, and 3 and 4 become 4. Any other stored value leaves
                    // iQuality at 0 and selects the lowest entry.
                    switch(cfgData.Camera.PRM_IMG_QUALITY)
                    {
                        case 0:
                        case 1:
                            iQuality = 0;
                            break;
                        case 2:
                            iQuality = 2;
                            break;
                        case 3:
                        case 4:
                            iQuality = 4;
                            break;
                    }
                    // Picks the first quality item whose integer value equals the folded level.
                    // The combo box is therefore expected to hold items valued 0, 2 and 4.
                    for(int i = 0; i < CB_ImageQuality.Properties.Items.Count; i++)
                    {
                        if((int)(CB_ImageQuality.Properties.Items[i] as cComboBoxItem).Value == iQuality)
                        {
                            CB_ImageQuality.SelectedIndex = i;
                            break;
                        }
                    }

                    // SNAP DELAY
                    int iMaxFrameRate = checkMaximumPosibleFrameRate();

                    TB_SNAPDELAY.MaximumLimit = TB_SNAPDELAY.Maximum;
                    TB_SNAPDELAY.MinimumLimit = convertMiliseconds2TrackBarSnapshotRateValue(iMaxFrameRate);

                    // The night vision box shows the inverse of PRM_IR: IR false means checked.
                    CB_NightVision.Checked = (!cfgData.Camera.PRM_IR);

                    CE_InsertTimeStamp.Checked = cfgData.Camera.PRM_INSERT_TIME_STAMP;
                    CE_RecordVideoInSleep.Checked = cfgData.Camera.PRM_RECORD_VIDEO_DURING_SLEEP;
                    TB_CaptureVideoAfterAlarm.Value = convertSeconds2TrackBarVideoLengthValue(this.cfgData.Camera.PRM_CAPTURE_VIDEO_AFTER_ALARM);

                    // When the device cannot send video as separate pictures, the box is forced
                    // checked and disabled, so it no longer shows
                    // PRM_SEND_VIDEO_IN_SEPARATE_PICTURES.
                    if(cfgData.Camera.SUP_SEND_VIDEO_IN_SEPARATE_PICTURES)
                    {
                        CB_SEND_VIDEO_AS_SEPARETE_JPEG.Enabled = true;
                        CB_SEND_VIDEO_AS_SEPARETE_JPEG.Checked = cfgData.Camera.PRM_SEND_VIDEO_IN_SEPARATE_PICTURES;
                    }
                    else
                    {
                        CB_SEND_VIDEO_AS_SEPARETE_JPEG.Checked = true;
                        CB_SEND_VIDEO_AS_SEPARETE_JPEG.Enabled = false;
                    }
                    // If looping is supported, the protection box shows the inverse of PRM_LOOP
                    // and can be edited. If not, it is fixed checked and disabled.
                    if(cfgData.Camera.PRM_LOOP_SUPPORTED)
                    {
                        CE_LastWATCHDataProtection.Checked = (!cfgData.Camera.PRM_LOOP);
                        CE_LastWATCHDataProtection.Enabled = true;
                    }
                    else
                    {
                        CE_LastWATCHDataProtection.Checked = true;
                        CE_LastWATCHDataProtection.Enabled = false;
                    }

                    // Pre-trigger snapshots are matched by integer value to PRM_PRE_SNAP. When the
                    // feature is unsupported, the first item is shown and the combo box is
                    // disabled.
                    if(cfgData.Camera.PRM_PRE_SNAP_SUPPORTED)
                    {
                        for(int i = 0; i < CBE_Pregriger.Properties.Items.Count; i++)
                        {
                            if((int)(CBE_Pregriger.Properties.Items[i] as cComboBoxItem).Value == cfgData.Camera.PRM_PRE_SNAP)
                            {
                                CBE_Pregriger.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    else
                    {
                        CBE_Pregriger.SelectedIndex = 0;
                        CBE_Pregriger.Enabled = false;
                    }
                    #endregion

                    #region GRUPA - PIR
                    // foreach casts every item to cComboBoxItem, so any other item type throws
                    // InvalidCastException, which the outer catch handles. The first item whose
                    // eDetectorActivity equals the detector's PRM_ACTIVITY is selected.
                    foreach(cComboBoxItem cbItem in CB_PIR_Active.Properties.Items)
                    {
                        if((eDetectorActivity)cbItem.Value == ((cGroupDetector_v2)cfgData.DETECTOR_PIR).PRM_ACTIVITY)
                        {
                            CB_PIR_Active.SelectedItem = cbItem;
                            break;
                        }
                    }

                    // Activity, sensitivity, analysis and reaction are read through a cast to
                    // cGroupDetector_v2. If the detector object is not of that type, the cast
                    // throws and the remaining groups are not filled. The EMI and sun filters are
                    // read on the base type without the cast.
                    TB_PIR_Sensitivity.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_PIR).PRM_SENSITIVITY;
                    TB_PIR_Analysis.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_PIR).PRM_ANALYSIS;
                    // Detector reactions use the reaction converter directly, without the minus-2
                    // shift applied to the general alert bars.
                    TB_PIR_Reaction.Value = convertSeconds2TrackBarReactionValue((int)((cGroupDetector_v2)cfgData.DETECTOR_PIR).PRM_REACTION);
                    CE_EMIFilter.Checked = cfgData.DETECTOR_PIR.PRM_EMI;
                    CE_SunFilter.Checked = cfgData.DETECTOR_PIR.PRM_SUN;
                    #endregion

                    #region GRUPA - P²YTKA
                    foreach(cComboBoxItem cbItem in CB_MOTION_Active.Properties.Items)
                    {
                        if((eDetectorActivity)cbItem.Value == ((cGroupDetector_v2)cfgData.DETECTOR_MOVE).PRM_ACTIVITY)
                        {
                            CB_MOTION_Active.SelectedItem = cbItem;
                            break;
                        }
                    }

                    TB_MOTION_Sensitivity.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_MOVE).PRM_SENSITIVITY;
                    TB_MOTION_Analysis.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_MOVE).PRM_ANALYSIS;
                    TB_MOTION_Reaction.Value = convertSeconds2TrackBarReactionValue((int)((cGroupDetector_v2)cfgData.DETECTOR_MOVE).PRM_REACTION);


                    // The motion zone is handed to the mask editor as stored, with no conversion.
                    IM_MoveMask.Mask = cfgData.DETECTOR_MOVE.PRM_ZONE;
                    #endregion

                    #region GRUPA - GL
                    foreach(cComboBoxItem cbItem in CB_GLASS_Active.Properties.Items)
                    {
                        if((eDetectorActivity)cbItem.Value == ((cGroupDetector_v2)cfgData.DETECTOR_GB).PRM_ACTIVITY)
                        {
                            CB_GLASS_Active.SelectedItem = cbItem;
                            break;
                        }
                    }

                    TB_GLASS_Sensitivity.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_GB).PRM_SENSITIVITY;
                    TB_GLASS_Analysis.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_GB).PRM_ANALYSIS;
                    TB_GLASS_Reaction.Value = convertSeconds2TrackBarReactionValue((int)((cGroupDetector_v2)cfgData.DETECTOR_GB).PRM_REACTION);
                    CE_GLASSBREAKDOOR.Checked = (cfgData.DETECTOR_GB.PRM_DOOR);
                    #endregion

                    #region GRUPA - HA£AS
                    // The noise group is shown only when the configuration supports a noise
                    // detector, the device has a PRODUCT_HW_MANUFACTURER identificator, and the
                    // serial number, upper-cased, does not start with "JR601". The upper-casing
                    // makes the prefix test case-insensitive.
                    if(cfgData.SUP_DETECTOR_NOISE && (device.Identificators[eIdentId.PRODUCT_HW_MANUFACTURER] != null &&
                        !device.Identificators[eIdentId.PRODUCT_SERIAL_NR].Value2Show.ToUpper().StartsWith("JR601")))
                    {

                        foreach(cComboBoxItem cbItem in CB_NOISE_Active.Properties.Items)
                        {
                            if((eDetectorActivity)cbItem.Value == cfgData.DETECTOR_NOISE.PRM_ACTIVITY)
                            {
                                CB_NOISE_Active.SelectedItem = cbItem;
                                break;
                            }
                        }

                        TB_NOISE_Sensitivity.Value = (int)cfgData.DETECTOR_NOISE.PRM_SENSITIVITY;
                        TB_NOISE_Analysis.Value = (int)cfgData.DETECTOR_NOISE.PRM_ANALYSIS;
                        TB_NOISE_Reaction.Value = convertSeconds2TrackBarReactionValue((int)cfgData.DETECTOR_NOISE.PRM_REACTION);

                        GC_NOISEDetector.Visible = true;
                    }
                    else
                    {
                        // When hidden, the noise controls keep whatever values they had before.
                        GC_NOISEDetector.Visible = false;
                    }
                    #endregion

                    #region GRUPA - UDERZENIE
                    foreach(cComboBoxItem cbItem in CB_SHOCK_Active.Properties.Items)
                    {
                        if((eDetectorActivity)cbItem.Value == ((cGroupDetector_v2)cfgData.DETECTOR_SHOCK).PRM_ACTIVITY)
                        {
                            CB_SHOCK_Active.SelectedItem = cbItem;
                            break;
                        }
                    }

                    TB_SHOCK_Sensitivity.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_SHOCK).PRM_SENSITIVITY;
                    TB_SHOCK_Analysis.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_SHOCK).PRM_ANALYSIS;
                    TB_SHOCK_Reaction.Value = convertSeconds2TrackBarReactionValue((int)((cGroupDetector_v2)cfgData.DETECTOR_SHOCK).PRM_REACTION);
                    // When vibration detection cannot be switched, the box is fixed checked and
                    // disabled instead of showing PRM_VIBRATION_DETECTION_ENABLED.
                    if(cfgData.DETECTOR_SHOCK.SUP_VIBRATION_DETECTION_ENABLED)
                    {
                        CE_VibrationDetectorEnabled.Checked = cfgData.DETECTOR_SHOCK.PRM_VIBRATION_DETECTION_ENABLED;
                        CE_VibrationDetectorEnabled.Enabled = true;
                    }
                    else
                    {
                        CE_VibrationDetectorEnabled.Checked = true;
                        CE_VibrationDetectorEnabled.Enabled = false;
                    }

                    {bool bDisarmedInactive = false;
                        // The disarmed-mode box is checked only when every detector that takes
                        // part has PRM_ACTIVITY_DISARMED set to ON. With door and touch support
                        // this means both touch and shock, and only if touch has
                        // SUP_ACTIVITY_DISARMED; without that support flag the box stays false.
                        // Without door and touch support, only shock decides.
                        if(cfgData.DetectorDoorTouchSupported)
                        {
                            if(cfgData.DETECTOR_TOUCH.SUP_ACTIVITY_DISARMED)
                            {
                                bDisarmedInactive = ((cfgData.DETECTOR_TOUCH.PRM_ACTIVITY_DISARMED == eDetectorActivity.ON) &&
                                    ((cfgData.DETECTOR_SHOCK.PRM_ACTIVITY_DISARMED == eDetectorActivity.ON)));
                            }
                        }
                        else
                        {
                            bDisarmedInactive = ((cfgData.DETECTOR_SHOCK.PRM_ACTIVITY_DISARMED == eDetectorActivity.ON));
                        }

                        CE_TiltTouchDetectorInDisarmedMode.Checked = bDisarmedInactive;
                    }
                    // Door and touch support swaps two sets of controls: the touch and door groups
                    // are shown, and the glass-break door box and the vibration box are hidden.
                    // Without it the opposite set is visible. The door and touch values are loaded
                    // only in the supported branch.
                    if(cfgData.DetectorDoorTouchSupported)
                    {
                        GC_TouchDetector.Visible = GC_DoorDetector.Visible = true;
                        CE_GLASSBREAKDOOR.Visible = CE_VibrationDetectorEnabled.Visible = false;

                        foreach(cComboBoxItem cbItem in CB_DOOR_Active.Properties.Items)
                        {
                            if((eDetectorActivity)cbItem.Value == cfgData.DETECTOR_DOOR.PRM_ACTIVITY)
                            {
                                CB_DOOR_Active.SelectedItem = cbItem;
                                break;
                            }
                        }

                        TB_DOOR_Sensitivity.Value = (int)cfgData.DETECTOR_DOOR.PRM_SENSITIVITY;
                        TB_DOOR_Analysis.Value = (int)cfgData.DETECTOR_DOOR.PRM_ANALYSIS;
                        // Door reaction uses the plain converter like the other detectors. Door
                        // values are read from DETECTOR_DOOR directly, while touch values go
                        // through the cGroupDetector_v2 cast.
                        TB_DOOR_Reaction.Value = convertSeconds2TrackBarReactionValue((int)cfgData.DETECTOR_DOOR.PRM_REACTION);

                        foreach(cComboBoxItem cbItem in CB_TOUCH_Active.Properties.Items)
                        {
                            if((eDetectorActivity)cbItem.Value == ((cGroupDetector_v2)cfgData.DETECTOR_TOUCH).PRM_ACTIVITY)
                            {
                                CB_TOUCH_Active.SelectedItem = cbItem;
                                break;
                            }
                        }

                        TB_TOUCH_Sensitivity.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_TOUCH).PRM_SENSITIVITY;
                        TB_TOUCH_Analysis.Value = (int)((cGroupDetector_v2)cfgData.DETECTOR_TOUCH).PRM_ANALYSIS;
                        TB_TOUCH_Reaction.Value = convertSeconds2TrackBarReactionValue((int)((cGroupDetector_v2)cfgData.DETECTOR_TOUCH).PRM_REACTION);
                    }
                    else
                    {
                        GC_TouchDetector.Visible = GC_DoorDetector.Visible = false;
                        CE_GLASSBREAKDOOR.Visible = CE_VibrationDetectorEnabled.Visible = true;
                    }

                    // Called after the PGX, PGY and detector controls are set, so it works on the
                    // values loaded above.
                    showPGXYState();
                    #endregion

                    #region EXTERNAL DEVICES
                    // This block has its own catch: a failure while building the device list is
                    // logged and reported, and the fill then goes on with the event table and the
                    // monitoring settings.
                    try
                    {
                        // Layout is suspended while editors are removed and added. The inner
                        // finally resumes it even if building an editor throws.
                        SC_ExternalDevicesList.SuspendLayout();
                        try
                        {
                            // REMOVE LOADED CONTROLS
                            for(int i = 0; i < this.SC_ExternalDevicesList.Controls.Count; )
                            {
                                // Removes only earlier UC_RFEditNew editors and keeps other
                                // children of the scroll container. The index moves on only when
                                // nothing was removed, because RemoveAt shifts the next control
                                // into the current slot.
                                if(SC_ExternalDevicesList.Controls[i] is UC_RFEditNew)
                                { SC_ExternalDevicesList.Controls.RemoveAt(i); }
                                else
                                {
                                    i++;
                                }
                            }
                            // Stays -1 when no non-empty slot holds a siren, and then no editor
                            // gets FirstSiren.
                            int iFirstSirenId = -1;

                            for(int i = 0; i < cfgData.ExternalDevices.Count; i++)
                            {
                                // Finds the lowest non-empty slot whose device reports IsSiren.
                                // The cast to cGroupExternalDevice_v2 is made only on non-empty
                                // slots.
                                if((cfgData.ExternalDevices[i].IsEmpty == false) && ((cfgData.ExternalDevices[i] as cGroupExternalDevice_v2).IsSiren() == true))
                                {
                                    iFirstSirenId = i;
                                    break;
                                }

                            }
                            // Goes from the last slot down to the first. With DockStyle.Top, the
                            // most recently added control takes the top position, so adding in
                            // reverse leaves slot 0 at the top of the list.
                            for(int i = cfgData.ExternalDevices.Count - 1; i >= 0; i--)
                            {

                                if(cfgData.ExternalDevices[i].IsEmpty == false)
                                {
                                    UC_RFEditNew ce = new UC_RFEditNew(textManager, cfgData);
                                    // Tag, TabIndex and Id all take the slot index in
                                    // ExternalDevices, not the position among visible editors.
                                    // Empty slots leave gaps: with slots 0 and 3 filled, the
                                    // editors carry 0 and 3.
                                    ce.Tag = i;
                                    ce.TabIndex = i;
                                    ce.Dock = DockStyle.Top;
                                    ce.Id = i;
                                    ce.ExternalDevice = cfgData.ExternalDevices[i];
                                    // Exactly one editor is marked as first siren, the one whose
                                    // slot matched the search above. For example, sirens in slots
                                    // 2 and 5 mark only slot 2.
                                    ce.FirstSiren = (i == iFirstSirenId);

                                    // Editor changes go to the form's shared ParameterChanged
                                    // handler. Delete requests are handled by ce_DeletePressed.
                                    ce.ValueChanged += new EventHandler(ParameterChanged_EventHandler);
                                    ce.DeletePressed += new EventHandler(ce_DeletePressed);

                                    SC_ExternalDevicesList.Controls.Add(ce);
                                }
                            }
                        }
                        finally
                        {
                            SC_ExternalDevicesList.ResumeLayout();
                        }
                    }
                    catch(Exception exc)
                    {
                        // Logs the message and shows the shared load-failure text in a message
                        // box. The list may be left partly built.
                        log.Write_DeviceRelated("Loading external devices format error: " + exc.Message, device, CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Error);
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, textManager.GetText("JT_CFE_CONF_LOAD_FAILURE"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion

                    #region DANE TABELARYCZNE - zdarzenia

                    // The grid gets a new list on every call. When eventMask is null, no list is
                    // assigned and the grid keeps its previous data source.
                    cReportLevelList reportLevels = new cReportLevelList();

                    if(eventMask != null)
                    {
                        int size = eventMask.Length;
                        for(byte index = 0; index < size; index++)
                        {
                            // A zero byte in the mask leaves out that event. The byte itself is
                            // the key into EventShortcuts, while the event id comes from the
                            // position.
                            if(eventMask[index] != 0)
                            {
                                // A shortcut that is null or empty falls back to "Event id"
                                // followed by the mask value, so events without text still get a
                                // row.
                                string shortcut = eventStore.EventShortcuts[eventMask[index]];
                                string eventText;
                                if((shortcut != null) && (shortcut.Length > 0))
                                    eventText = textManager.GetText(shortcut);
                                else
                                    eventText = string.Format("Event id {0}", eventMask[index]);
                                // The event id is the mask position plus one. For example,
                                // eventMask[0] = 7 gives a row with EventId 1 and text from
                                // shortcut 7.
                                byte eventId = (byte)(index + 1);
                                cReportLevel reportLevel = new cReportLevel();
                                reportLevel.EventId = eventId;
                                reportLevel.EventText = eventText;
                                // Each of the twelve level and channel flags is true when that
                                // ReportLevelDetails list contains the event id.
                                reportLevel.HighCall = cfgData.ReportLevelDetails.HighCall.Contains(eventId);
                                reportLevel.HighEmail = cfgData.ReportLevelDetails.HighEmail.Contains(eventId);
                                reportLevel.HighSMS = cfgData.ReportLevelDetails.HighSMS.Contains(eventId);
                                reportLevel.HighMMS = cfgData.ReportLevelDetails.HighMMS.Contains(eventId);

                                reportLevel.MiddleCall = cfgData.ReportLevelDetails.MiddleCall.Contains(eventId);
                                reportLevel.MiddleEmail = cfgData.ReportLevelDetails.MiddleEmail.Contains(eventId);
                                reportLevel.MiddleSMS = cfgData.ReportLevelDetails.MiddleSMS.Contains(eventId);
                                reportLevel.MiddleMMS = cfgData.ReportLevelDetails.MiddleMMS.Contains(eventId);

                                reportLevel.LowCall = cfgData.ReportLevelDetails.LowCall.Contains(eventId);
                                reportLevel.LowEmail = cfgData.ReportLevelDetails.LowEmail.Contains(eventId);
                                reportLevel.LowSMS = cfgData.ReportLevelDetails.LowSMS.Contains(eventId);
                                reportLevel.LowMMS = cfgData.ReportLevelDetails.LowMMS.Contains(eventId);

                                // Each monitoring channel uses PRM_REPORT_DETAIL2 when it reports
                                // SUP_REPORT_DETAIL2, and PRM_REPORT_DETAIL otherwise. The choice
                                // is made separately for CMS1 and CMS2.
                                if(cfgData.CMS1.SUP_REPORT_DETAIL2)
                                { reportLevel.CMS1 = cfgData.CMS1.PRM_REPORT_DETAIL2.Contains(eventId); }
                                else
                                { reportLevel.CMS1 = cfgData.CMS1.PRM_REPORT_DETAIL.Contains(eventId); }

                                if(cfgData.CMS2.SUP_REPORT_DETAIL2)
                                { reportLevel.CMS2 = cfgData.CMS2.PRM_REPORT_DETAIL2.Contains(eventId); }
                                else
                                { reportLevel.CMS2 = cfgData.CMS2.PRM_REPORT_DETAIL.Contains(eventId); }

                                reportLevels.Add(reportLevel);
                            }
                        }

                        GC_Events.DataSource = reportLevels;
                    }

                    #endregion

                    #region PARAMETRY TRANSMISJI - ARC

                    // This notice is shown only when CMS1 is in the BACKUP_FOR_CMS1 state and uses
                    // the ACCESS_AND_BACKUP protocol. In that case the monitoring panel is visible
                    // only if appMainFrame.EnableARCEdit allows it; in every other case the panel
                    // is always shown.
                    if(cfgData.CMS1.PRM_STATE == eCMSState.BACKUP_FOR_CMS1 && cfgData.CMS1.PRM_PROTOCOL == eCMSProtocol.ACCESS_AND_BACKUP)
                    {
                        // The ampersand is doubled because a Windows Forms label would otherwise
                        // read a single "&" as a mnemonic marker and not show it. The two texts
                        // are separated by a blank line.
                        L_ALARMMONITORARC_ACTIVE.Text = string.Format(textManager.GetText("JT_BACKUP_ACCESS_ACTIVATED"), "Access & Back-up".Replace("&", "&&")) + "\r\n\r\n" + string.Format(textManager.GetText("JT_BACKUP_ACCESS_HELP"), "Access & Back-up".Replace("&", "&&"));
                        L_ALARMMONITORARC_ACTIVE.Visible = true;

                        P_ARC.Visible = appMainFrame.EnableARCEdit;
                    }
                    else
                    {
                        L_ALARMMONITORARC_ACTIVE.Visible = false;
                        P_ARC.Visible = true;
                    }


                    #region STATES
                    // Selects the CMS1 state item matching PRM_STATE without breaking, so the last
                    // match wins. With no match, SelectedItem keeps its earlier value.
                    for(int i = 0; i < CBE_STATE1.Properties.Items.Count; i++)
                    {
                        if(CBE_STATE1.Properties.Items[i] is cComboBoxItem)
                        {
                            cComboBoxItem item = CBE_STATE1.Properties.Items[i] as cComboBoxItem;
                            if((eCMSState)item.Value == cfgData.CMS1.PRM_STATE)
                            {
                                CBE_STATE1.SelectedItem = item;
                            }
                        }
                    }
                    // Must run before the protocol combo boxes are filled. A disabled CMS1 with
                    // ACCESS_AND_BACKUP is changed to MONITORING in cfgData, so the protocol combo
                    // box shows MONITORING and the changed value stays in the configuration.
                    if((CBE_STATE1.SelectedItem != null) && (eCMSState)(CBE_STATE1.SelectedItem as cComboBoxItem).Value == eCMSState.DISABLED && cfgData.CMS1.PRM_PROTOCOL == eCMSProtocol.ACCESS_AND_BACKUP)
                    {
                        cfgData.CMS1.PRM_PROTOCOL = eCMSProtocol.MONITORING;
                    }

                    for(int i = 0; i < CBE_STATE2.Properties.Items.Count; i++)
                    {
                        if(CBE_STATE2.Properties.Items[i] is cComboBoxItem)
                        {
                            cComboBoxItem item = CBE_STATE2.Properties.Items[i] as cComboBoxItem;
                            if((eCMSState)item.Value == cfgData.CMS2.PRM_STATE)
                            {
                                CBE_STATE2.SelectedItem = item;
                            }
                        }
                    }
                    #endregion

                    #region PROTOCOLS

                    // The protocol combo boxes are matched by eCMSProtocol value. For CMS1 this
                    // uses the value that may have just been replaced.
                    for(int i = 0; i < CBE_PROTOCOL1.Properties.Items.Count; i++)
                    {
                        if(CBE_PROTOCOL1.Properties.Items[i] is cComboBoxItem)
                        {
                            cComboBoxItem item = CBE_PROTOCOL1.Properties.Items[i] as cComboBoxItem;
                            if((eCMSProtocol)item.Value == cfgData.CMS1.PRM_PROTOCOL)
                            {
                                CBE_PROTOCOL1.SelectedItem = item;
                            }
                        }
                    }

                    for(int i = 0; i < CBE_PROTOCOL2.Properties.Items.Count; i++)
                    {
                        if(CBE_PROTOCOL2.Properties.Items[i] is cComboBoxItem)
                        {
                            cComboBoxItem item = CBE_PROTOCOL2.Properties.Items[i] as cComboBoxItem;
                            if((eCMSProtocol)item.Value == cfgData.CMS2.PRM_PROTOCOL)
                            {
                                CBE_PROTOCOL2.SelectedItem = item;
                            }
                        }
                    }
                    #endregion

                    #region ADDRESS

                    // PRM_ADDRESS1 of each channel goes to its main address field and PRM_ADDRESS2
                    // to its backup field. Channel 1 feeds the "1" controls and channel 2 the "2"
                    // controls.
                    TE_MAIN_ADDRESS1.Text = cfgData.CMS1.PRM_ADDRESS1;
                    TE_MAIN_ADDRESS1.BackColor = Color.Transparent;

                    TE_MAIN_ADDRESS2.Text = cfgData.CMS2.PRM_ADDRESS1;
                    TE_MAIN_ADDRESS2.BackColor = Color.Transparent;

                    TE_BACKUP_ADDRESS1.Text = cfgData.CMS1.PRM_ADDRESS2;
                    TE_BACKUP_ADDRESS1.BackColor = Color.Transparent;

                    TE_BACKUP_ADDRESS2.Text = cfgData.CMS2.PRM_ADDRESS2;
                    TE_BACKUP_ADDRESS2.BackColor = Color.Transparent;

                    TE_SYSTEM_NR1.Text = cfgData.CMS1.PRM_OBJECTNAME;
                    TE_SYSTEM_NR1.BackColor = Color.Transparent;

                    TE_SYSTEM_NR2.Text = cfgData.CMS2.PRM_OBJECTNAME;
                    TE_SYSTEM_NR2.BackColor = Color.Transparent;

                    // When a channel does not support a picture server address, its field is
                    // cleared instead of keeping an older value.
                    if(cfgData.CMS1.SUP_ADDRESS_PICSERVER)
                    { TE_IMAGESVR_ADDRESS1.Text = cfgData.CMS1.PRM_ADDRESS_PICSERVER; }
                    else
                    { TE_IMAGESVR_ADDRESS1.Text = ""; }
                    TE_IMAGESVR_ADDRESS1.BackColor = Color.Transparent;

                    if(cfgData.CMS2.SUP_ADDRESS_PICSERVER)
                    { TE_IMAGESVR_ADDRESS2.Text = cfgData.CMS2.PRM_ADDRESS_PICSERVER; }
                    else
                    { TE_IMAGESVR_ADDRESS2.Text = ""; }
                    TE_IMAGESVR_ADDRESS2.BackColor = Color.Transparent;
                    #endregion

                    #region OPÓ¬NIENIE MIÊDZY WYSY£KAMI
                    // The delay combo boxes are matched by integer value to each channel's
                    // PRM_DELAY. The last match wins, and with no match the earlier selection
                    // stays.
                    for(int i = 0; i < CBE_REPEATE_DATA1.Properties.Items.Count; i++)
                    {
                        if(CBE_REPEATE_DATA1.Properties.Items[i] is cComboBoxItem)
                        {
                            cComboBoxItem item = CBE_REPEATE_DATA1.Properties.Items[i] as cComboBoxItem;
                            if((int)item.Value == cfgData.CMS1.PRM_DELAY)
                            {
                                CBE_REPEATE_DATA1.SelectedItem = item;
                            }
                        }
                    }

                    for(int i = 0; i < CBE_REPEATE_DATA2.Properties.Items.Count; i++)
                    {
                        if(CBE_REPEATE_DATA2.Properties.Items[i] is cComboBoxItem)
                        {
                            cComboBoxItem item = CBE_REPEATE_DATA2.Properties.Items[i] as cComboBoxItem;
                            if((int)item.Value == cfgData.CMS2.PRM_DELAY)
                            {
                                CBE_REPEATE_DATA2.SelectedItem = item;
                            }
                        }
                    }
                    #endregion

                    #region OKRESOWY RAPORT TESTOWY
                    // The periodic report interval is stored in minutes and shown as hours and
                    // minutes through cConversion.ConvertMinutes2HHMM.
                    TE_PERIODIC1.Text = cConversion.ConvertMinutes2HHMM(cfgData.CMS1.PRM_PERIODICALREPORT);
                    TE_PERIODIC1.BackColor = Color.Transparent;

                    TE_PERIODIC2.Text = cConversion.ConvertMinutes2HHMM(cfgData.CMS2.PRM_PERIODICALREPORT);
                    TE_PERIODIC2.BackColor = Color.Transparent;

                    // The block time, in seconds, is shown as minutes and seconds only where the
                    // channel supports it. An unsupported channel's field keeps its earlier text
                    // and colour.
                    if(cfgData.CMS1.SUP_TBLOCK)
                    {
                        TE_TBLOCK1.Text = cConversion.ConvertSeconds2MMSS(cfgData.CMS1.PRM_TBLOCK);
                        TE_TBLOCK1.BackColor = Color.Transparent;
                    }
                    if(cfgData.CMS2.SUP_TBLOCK)
                    {
                        TE_TBLOCK2.Text = cConversion.ConvertSeconds2MMSS(cfgData.CMS2.PRM_TBLOCK);
                        TE_TBLOCK2.BackColor = Color.Transparent;
                    }
                    CB_CMS1_RECORD2EVENTMEMORY.Checked = cfgData.CMS1.PRM_RECORD_TRANSFERS_TO_EVENT_MEMORY;
                    CB_CMS2_RECORD2EVENTMEMORY.Checked = cfgData.CMS2.PRM_RECORD_TRANSFERS_TO_EVENT_MEMORY;
                    #endregion

                    #region REMOTE ACCESS
                    // The remote access port is shown as plain text with Convert.ToString, with no
                    // formatting.
                    TE_JT_IPAddress.Text = cfgData.RemoteAccess.PRM_SERVER;
                    TE_JT_Port.Text = Convert.ToString(cfgData.RemoteAccess.PRM_PORT);
                    #endregion

                    #endregion

                    #region TRANSMISSION COUNTERS
                    // The counters page is visible only when level-2 counters, Comm support and
                    // Comm limits are all present. The same three checks guard the fill below, so
                    // a hidden page keeps its old values.
                    TP_DataCounters.PageVisible = cfgData.Info.PRM_COUNTERS_LEVEL2_SUPPORTED &&
                                                    cfgData.SupportsComm &&
                                                    cfgData.Comm.SUP_LIMITS;

                    if(cfgData.Info.PRM_COUNTERS_LEVEL2_SUPPORTED &&
                        (cfgData.SupportsComm) &&
                        (cfgData.Comm.SUP_LIMITS))
                    {
                        LC_CNTTotalSMS.Text = Convert.ToString(cfgData.Info.PRM_TOTSMS);
                        LC_CNTTotalMMS.Text = Convert.ToString(cfgData.Info.PRM_TOTMMS);
                        // The call counter is divided by 60 and rounded to one decimal place for
                        // display.
                        LC_CNTTotalCalls.Text = Convert.ToString(System.Math.Round((decimal)(cfgData.Info.PRM_TOTCALL / 60), 1));
                        // Data counters are divided by 1048576 (2^20) and shown with two decimals.
                        // For example, 3145728 shows as 3.00.
                        LC_CNTTotalData.Text = string.Format("{0:0.00}", System.Math.Round((double)(cfgData.Info.PRM_TOTDATA / 1048576.0), 2));

                        // Three colours mark each current counter against its limit: Transparent
                        // at half the limit or below, Orange above half, Red above the limit.
                        Color clUNDEF = Color.Transparent;
                        Color clWARN = Color.Orange;
                        Color clERR = Color.Red;

                        LC_CNTCurSMS.Text = Convert.ToString(cfgData.Info.PRM_CNTSMS);
                        // A limit of 0 leaves the counter uncoloured. Half the limit is rounded
                        // with Math.Round, which rounds halves to even. With a limit of 100, a
                        // count of 51 turns orange; with a limit of 5, half is 2.5, which rounds
                        // to 2, so a count of 3 is already orange.
                        if((cfgData.Info.PRM_CNTSMS > System.Math.Round((double)(cfgData.Comm.PRM_LIMITSMS / 2.0), 0)) && (cfgData.Comm.PRM_LIMITSMS != 0))
                        {
                            LC_CNTCurSMS.BackColor = clWARN;
                        }
                        else
                        {
                            LC_CNTCurSMS.BackColor = clUNDEF;
                        }
                        // Checked after the half-limit test, so it overrides orange. With a limit
                        // of 100, a count of 101 ends up red.
                        if((cfgData.Info.PRM_CNTSMS > cfgData.Comm.PRM_LIMITSMS) && (cfgData.Comm.PRM_LIMITSMS != 0))
                        {
                            LC_CNTCurSMS.BackColor = clERR;
                        }

                        LC_CNTCurMMS.Text = Convert.ToString(cfgData.Info.PRM_CNTMMS);
                        if((cfgData.Info.PRM_CNTMMS > System.Math.Round((double)(cfgData.Comm.PRM_LIMITMMS / 2.0), 0)) && (cfgData.Comm.PRM_LIMITMMS != 0))
                        {
                            LC_CNTCurMMS.BackColor = clWARN;
                        }
                        else
                        {
                            LC_CNTCurMMS.BackColor = clUNDEF;
                        }
                        if((cfgData.Info.PRM_CNTMMS > cfgData.Comm.PRM_LIMITMMS) && (cfgData.Comm.PRM_LIMITMMS != 0))
                        {
                            LC_CNTCurMMS.BackColor = clERR;
                        }

                        // Current data uses the same scaling and the same three colours as SMS and
                        // MMS. Its thresholds compare the raw counter with the raw limit, before
                        // any division.
                        LC_CNTCurData.Text = string.Format("{0:0.00}", System.Math.Round((double)(cfgData.Info.PRM_CNTDATA / 1048576.0), 2));
                        if((cfgData.Info.PRM_CNTDATA > System.Math.Round((double)(cfgData.Comm.PRM_LIMITDATA / 2.0), 0)) && (cfgData.Comm.PRM_LIMITDATA != 0))
                        {
                            LC_CNTCurData.BackColor = clWARN;
                        }
                        else
                        {
                            LC_CNTCurData.BackColor = clUNDEF;
                        }
                        if((cfgData.Info.PRM_CNTDATA > cfgData.Comm.PRM_LIMITDATA) && (cfgData.Comm.PRM_LIMITDATA != 0))
                        {
                            LC_CNTCurData.BackColor = clERR;
                        }

                        LC_CNTCurCalls.Text = Convert.ToString(System.Math.Round((decimal)(cfgData.Info.PRM_CNTCALL / 60), 1));

                        LC_CNTPrevSMS.Text = Convert.ToString(cfgData.Info.PRM_PRESMS);
                        LC_CNTPrevMMS.Text = Convert.ToString(cfgData.Info.PRM_PREMMS);
                        LC_CNTPrevCalls.Text = Convert.ToString(System.Math.Round((decimal)(cfgData.Info.PRM_PRECALL / 60), 1));
                        LC_CNTPrevData.Text = string.Format("{0:0.00}", System.Math.Round((double)(cfgData.Info.PRM_PREDATA / 1048576.0), 2));

                        // A reset date equal to DateTime.MinValue is shown as 1 January 2000 in
                        // the short date format of the current culture.
                        string sDate = ((cfgData.Info.PRM_LAST_CNTRESET != DateTime.MinValue) ? cfgData.Info.PRM_LAST_CNTRESET.ToShortDateString() : new DateTime(2000, 1, 1).ToShortDateString());

                        LC_CurrentCounters.Text = string.Format(textManager.GetText("JT_CURRENT_COUNTERS"), sDate);
                        // The previous-period caption is formatted with an empty argument array,
                        // so its text takes no placeholders.
                        LC_PrevCounters.Text = string.Format(textManager.GetText("JT_BEFORE_COUNTERS"), new object[0]);

                        // The limit editors show SMS and MMS as stored, calls divided by 60, and
                        // data divided by 1048576, each rounded to whole numbers.
                        SE_LIMITSMS.Value = cfgData.Comm.PRM_LIMITSMS;
                        SE_LIMITCALL.Value = System.Math.Round((decimal)(cfgData.Comm.PRM_LIMITCALL / 60), 0);
                        SE_LIMITDATA.Value = System.Math.Round((decimal)(cfgData.Comm.PRM_LIMITDATA / 1048576), 0);
                        SE_LIMITMMS.Value = cfgData.Comm.PRM_LIMITMMS;
                    }
                    // Runs whether or not the counters page is shown. Clearing counters is enabled
                    // only while the device line is ONLINE.
                    SB_ClearCounters.Enabled = this.device.LineState == CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE;
                    // Called directly because CheckedChanged fires only when the value changes.
                    // This makes the handler apply its dependent control state even when the
                    // loaded flag equals the previous one.
                    CB_AutomaticConfiguration_CheckedChanged(this, new EventArgs());



                    #endregion

                }
                catch(Exception exc)
                {
                    // Any error not caught above ends the fill at that point. The message and
                    // stack trace are logged against the device, and the load-failure text is
                    // shown.
                    log.Write_DeviceRelated("Loading data format error: " + exc.Message + "\n\r" + exc.StackTrace, device, CybeRa.UIBlocks.Interfaces.Log.eLogLevel.Error);
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, textManager.GetText("JT_CFE_CONF_LOAD_FAILURE"), "CybeRa", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Clearing here keeps loadingData from staying true after a failed load.
                    loadingData = false;
                }
                // Outside the try, so the tab control is shown even after a load error, possibly
                // with some groups not filled.
                TC_EYE02.Visible = true;
            }
        }
    }
}
