/*
 * Copies the values of the settings form's controls back into the shared cfgData configuration
 * object. The single method, saveData, works section by section: general timing and alarm
 * parameters, language, SMS format, sounds, APN, e-mail and MMS connectivity, camera, each
 * detector group, per-event report levels, the two central stations, remote access and
 * communication limits. Many writes are guarded by the configuration's own SUP_ or SUPPORTED
 * flags, so a parameter the device does not offer keeps whatever value cfgData already holds.
 * Combo selections are read through cComboBoxItem.Value and cast to the target enum or int, and
 * several checkboxes are stored inverted. The loadingData field short-circuits the whole copy, and
 * checkMaximumPosibleRecordTime runs both on that early exit and after a full save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices.EYE02.Configuration;
using CybeRa.UIBlocks;
using CybeRa.Components;
using SOLRITOR.Utils;
using SOLRITOR.Devices;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication;
using DevExpress.XtraBars;


namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    /// <summary>
    /// Formular pro nastaven.
    /// </summary>
    public partial class UCDeviceSettings : cCybeRaUserControl
    {
        /// <summary>
        /// Takes no arguments and returns nothing; its only effects are assignments into cfgData
        /// plus adjusting the snapshot-delay trackbar limits when an image quality is selected.
        /// </summary>
        private void saveData()
        {
            // With no configuration object there is nothing to write into, so the method leaves at
            // once and does not even run the record-time check that both other exits perform.
            if (cfgData == null) return;
            // While loadingData is set, no control value is copied into cfgData; only the
            // record-time check is re-run and the method returns, so values half-loaded into
            // controls cannot overwrite the configuration.
            if (loadingData) { checkMaximumPosibleRecordTime(); return; }



            // The exit-delay trackbar position is not stored directly; a helper turns it into
            // seconds before it reaches PRM_EXIT_DELAY.
            cfgData.General.PRM_EXIT_DELAY = convertTrackBarExitDelayValue2Seconds(TB_ExitDelay.Value);
            // The maximum-alarms trackbar goes through ALARM_CONVERSION_FORM2DEV, so the stored
            // count can differ from the slider position.
            int iAlarmsCountToactivate = ALARM_CONVERSION_FORM2DEV(TB_MaximumAlarms.Value);
            // The converted count, not the raw trackbar value, is what PRM_MAX_ALARMS receives.
            cfgData.General.PRM_MAX_ALARMS = iAlarmsCountToactivate;
            // The position is shifted up by two before conversion, using the same converter that
            // the detector reaction trackbars use without any shift; so position 0 here yields
            // what a detector reaction trackbar yields at position 2.
            cfgData.General.PRM_ALERT_ACTIVIVY_DURATION = convertTrackBarReactionValue2Seconds(TB_AlertActivityDuration.Value + 2);
            // Same +2 offset as the alert duration, so both trackbars start two steps into the
            // reaction-seconds scale.
            cfgData.General.PRM_BLOCK_OUTGOING_REPORTS = convertTrackBarReactionValue2Seconds(TB_BlockOutgoingReports.Value + 2);
            // Copied straight from the checkbox: ticked means the green LED blinks are enabled.
            cfgData.General.PRM_GREEN_LED_BLINKS = CB_GreenLEDBlinks.Checked;
            //doba pro vysilani perdiodickych zprav.
            int iTime = cCfgConversion.ConvertString2Time(TE_PeriodicTime.Text);
            // A negative result from ConvertString2Time means the text could not be turned into a
            // time; in that case PRM_TMREPORT keeps its previous value rather than receiving the
            // negative number. In the periodical-report assignment below, the else binds to the
            // inner support check, so neither field is written when no period item is selected.
            if (iTime >= 0)
                cfgData.General.PRM_TMREPORT = iTime;



            //doba pro vysilani hlaseni o normalnim stavu objektu (grupa hlaseni 83)
            if (CB_PeriodicalReportsPeriod.SelectedItem != null)
                if (cfgData.General.PRM_PMREPORTS_SUPPORTED) cfgData.General.PRM_PMREPORTS = (int)((CB_PeriodicalReportsPeriod.SelectedItem as cComboBoxItem).Value);
                else cfgData.General.PRM_REPORTS = (int)((CB_PeriodicalReportsPeriod.SelectedItem as cComboBoxItem).Value);


            //do jaky modu se mame prepnout pri prepnuti do stavu HIBERNATE (v kolik se probudi z hibernate).
            if (RB_PowerModeNormal.Checked) cfgData.General.PRM_POWER_MODE = ePowerMode.NORMAL;
            else cfgData.General.PRM_POWER_MODE = ePowerMode.BATERY;

            //alarm se generuje pri dvojim hlaseni
            cfgData.General.PRM_DOUBLE_ALERT_INVOKES_ALARM = CB_DOUBLE_ALERT_ALARM.Checked;
            //pokud je aktivni stav kola (alert) citlivost detektor se zvysi
            cfgData.General.PRM_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT = CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.Checked;
            // This flag, like the double-alert and sensitivity flags above, is copied without
            // inversion; several later checkboxes (SMS diacritics, sounds, night vision, roaming,
            // data protection) are stored as the opposite of their ticked state.
            cfgData.General.PRM_WRITE_ALERTS_TO_EVENT_LOG = CB_WRITE_ALERTS_TO_EVENT_LOG.Checked;


            // PGX and PGY are written only when both are supported; if either flag is false,
            // neither output parameter changes. The output names below use their own separate
            // support flags.
            if (cfgData.General.SUP_PGX && cfgData.General.SUP_PGY)
            {
                //parametr PGX
                if (CB_PGX.SelectedItem != null)
                    cfgData.General.PRM_PGX = (ePG)((CB_PGX.SelectedItem as cComboBoxItem).Value);
                //parametr PGY
                if (CB_PGY.SelectedItem != null)
                    cfgData.General.PRM_PGY = (ePG)((CB_PGY.SelectedItem as cComboBoxItem).Value);
            }

            //text spojeny s parametrem programoveho vystupu X
            if (cfgData.General.SUP_PGX_NAME) cfgData.General.PRM_PGX_NAME = TB_PGX.Text;
            //text spojeny s parametrem programoveho vystupu Y
            if (cfgData.General.SUP_PGY_NAME) cfgData.General.PRM_PGY_NAME = TB_PGY.Text;

            // The automatic-language flag is written to the SIM group on every save, while the
            // language itself belongs to the System group.
            cfgData.SIM.PRM_AUTOMATIC_LANGUAGE = CB_LanguageAutomatic.Checked;
            // Only in manual mode is the language taken from the combo; the two branches never
            // both touch PRM_LANGUAGE.
            if (!CB_LanguageAutomatic.Checked)
            {
                // With no language selected, PRM_LANGUAGE keeps its stored value.
                if (CB_Language.SelectedItem != null)
                {
                    // The language combo holds DevExpress image items rather than cComboBoxItem,
                    // so its value is unpacked differently from the other combos.
                    DevExpress.XtraEditors.Controls.ImageComboBoxItem item = (CB_Language.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem);
                    // The item's Value is expected to be a cVLang, and only its ISO code is
                    // stored.
                    cfgData.System.PRM_LANGUAGE = (item.Value as cVLang).ISO;
                }
            }
            else
            {
                // In automatic mode no language is written from the combo; the System group's
                // clear method is called instead, so whatever the combo shows is ignored.
                cfgData.System.PRM_LANGUAGE_ClearChange();
            }


            // Inverted: ticking "use diacritical marks" stores PRM_FORMSMS = false. Without
            // SupportsComm the Comm group is left untouched.
            if (cfgData.SupportsComm) cfgData.Comm.PRM_FORMSMS = !CB_UseDiacriticalMarks.Checked;


            //akusticka signalizace
            cfgData.Sounds.PRM_CONTROL = !CB_AcusticSignalizationControl.Checked;
            // Both sound flags are inverted: a ticked checkbox stores false, an unticked one
            // stores true.
            cfgData.Sounds.PRM_EXIT_DELAY = !CB_AcusticSignalizationExitDelay.Checked;


            //nastaveni
            cfgData.SIM.PRM_AUTOMATIC_EMAIL_CONFIGURATION = cfgData.SIM.PRM_AUTOMATIC_MMS_CONFIGURATION = CB_AutomaticConfiguration.Checked;
            // E-mail and MMS automatic configuration follow the checkbox on every save, but the
            // APN flag is set only when the SIM group reports that automatic APN configuration is
            // supported.
            if (cfgData.SIM.PRM_AUTOMATIC_APN_CONFIGURATION_SUPPORTED) cfgData.SIM.PRM_AUTOMATIC_APN_CONFIGURATION = CB_AutomaticConfiguration.Checked;

            //RAMUS-5484 potreba hub musi mit moznost v mezinarodim roamingu pouzit emailovou a MMs synchronizaci. Pripojeni by zalozeno stejne na GPRS
            cfgData.MMS.PRM_USE_IN_ROAMING = cfgData.Email.PRM_USE_IN_ROAMING = !CB_Roaming.Checked;

            // Adresa e-mail odesilatele
            cfgData.Email.PRM_FROM_EMAIL_ADDRESS = TE_SMTP_FROM.Text;

            // maximalni velikost mailu
            cfgData.Email.PRM_MAX_EMAIL_SIZE = (uint)(SE_MAX_EMAIL.Value * 1000);

            // Manual APN, SMTP and MMS connection data is copied only when automatic configuration
            // is off; in automatic mode the previously stored manual values stay in cfgData. The
            // e-mail size above is outside this block, but the MMS size below is inside it.
            if (!CB_AutomaticConfiguration.Checked)
            {
                // Internet APN fields go to APNINET; the MMS APN is stored separately in APNMMS
                // further down.
                cfgData.APNINET.Name = TE_APN.Text;
                cfgData.APNINET.User = TE_User.Text;
                cfgData.APNINET.Password = TE_Password.Text;
                cfgData.APNINET.DNS = TE_DNS.Text;
                // SMTP account name, password and server are copied as typed, with no validation
                // at this point.
                cfgData.Email.PRM_NAME = TE_SMTP_USER.Text;
                cfgData.Email.PRM_PASSWORD = TE_SMTP_PASSW.Text;
                cfgData.Email.PRM_SERVER = TE_SMTP_SERVER.Text;

                // One variable serves both port parses; each TryParse overwrites it before use.
                ushort res;
                // Text that is empty, negative, non-numeric or above 65535 fails the parse, and
                // the previous SMTP port is kept.
                if (ushort.TryParse(TE_SMTPPort.Text, out res)) cfgData.Email.PRM_PORT = res;

                // MMS APN credentials are kept apart from the internet APN so the two connections
                // can differ.
                cfgData.APNMMS.Name = TE_MMS_APN.Text;
                cfgData.APNMMS.User = TE_MMS_APN_USER.Text;
                cfgData.APNMMS.Password = TE_MMS_APN_PASSW.Text;
                cfgData.APNMMS.DNS = this.TE_MMSDNSServer.Text;
                cfgData.MMS.PRM_SERVER = TE_MMS_SERVER_IP.Text;
                cfgData.MMS.PRM_URL = TE_MMS_URL.Text;
                // As with SMTP, an unparsable MMS port leaves PRM_PORT unchanged.
                if (ushort.TryParse(TE_MMS_PORT.Text, out res)) cfgData.MMS.PRM_PORT = res;
                // maximalni velikost MMS
                cfgData.MMS.PRM_MAX_MMS_SIZE = (uint)(SE_MAX_MMS.Value * 1000);
            }

            //parametry kamery
            cfgData.Camera.PRM_MOTION_ONLY = CB_OnlySnapshots.Checked;
            // Inverted: ticking the night-vision box stores PRM_IR = false.
            cfgData.Camera.PRM_IR = !CB_NightVision.Checked;
            // The timestamp flag is stored as ticked; the image size below changes only when a
            // size item is selected.
            cfgData.Camera.PRM_INSERT_TIME_STAMP = CE_InsertTimeStamp.Checked;
            //velikost obrazku
            if (CBE_ImageSize.SelectedItem != null)
                cfgData.Camera.PRM_IMG_SIZE = (eResolution)((CBE_ImageSize.SelectedItem as cComboBoxItem).Value);

            // This block runs only when an image quality is selected. The trackbar limits are
            // recomputed before the snapshot-delay trackbar is read below, so that read happens
            // after the new lower bound is applied.
            if (CB_ImageQuality.SelectedItem != null)
            {
                //prenastavuji minimalni mezi pro delku snimku, v dobe natahovani ImagesQuality se musi zmenit min. pro SnapYDelayu
                int minimumMilisecondsForSingleImage = checkMaximumPosibleFrameRate();
                // The upper limit is reset to the trackbar's full Maximum, so only the lower bound
                // is restricted by the chosen quality.
                TB_SNAPDELAY.MaximumLimit = TB_SNAPDELAY.Maximum;
                // checkMaximumPosibleFrameRate returns the minimum milliseconds for a single
                // image, which is converted back into a trackbar position and used as the lowest
                // position the user may pick.
                TB_SNAPDELAY.MinimumLimit = convertMiliseconds2TrackBarSnapshotRateValue(minimumMilisecondsForSingleImage);
                // The quality value is stored after the limits are set; nothing here depends on
                // the order of this write.
                cfgData.Camera.PRM_IMG_QUALITY = (int)((CB_ImageQuality.SelectedItem as cComboBoxItem).Value);
            }
            // The trackbar position is converted to milliseconds per frame before being stored.
            int millisecondsPerFrame = convertTrackBarSnapshotRate2Miliseconds(TB_SNAPDELAY.Value); //z twr je rychlost v snimcich za sekundu, musi se prevest.
            // PRM_SNAP_DELAY holds that millisecond value, not the trackbar position.
            cfgData.Camera.PRM_SNAP_DELAY = millisecondsPerFrame;
            // Video recording during sleep is copied without inversion.
            cfgData.Camera.PRM_RECORD_VIDEO_DURING_SLEEP = CE_RecordVideoInSleep.Checked;
            // The post-alarm video trackbar goes through
            // CONVERT_TRACKBAR_VIDEO_LENGTH_VALUE2SECONDS, so the stored value is in seconds.
            cfgData.Camera.PRM_CAPTURE_VIDEO_AFTER_ALARM = CONVERT_TRACKBAR_VIDEO_LENGTH_VALUE2SECONDS(TB_CaptureVideoAfterAlarm.Value);

            // Only written when the camera reports support for sending video as separate pictures.
            if (cfgData.Camera.SUP_SEND_VIDEO_IN_SEPARATE_PICTURES) cfgData.Camera.PRM_SEND_VIDEO_IN_SEPARATE_PICTURES = CB_SEND_VIDEO_AS_SEPARETE_JPEG.Checked;
            // Inverted and gated: ticking data protection stores PRM_LOOP = false, and nothing is
            // written unless looping is supported.
            if (cfgData.Camera.PRM_LOOP_SUPPORTED) cfgData.Camera.PRM_LOOP = !CE_LastWATCHDataProtection.Checked;
            // Pre-snap needs both device support and a selected item; otherwise the stored value
            // is kept. Each detector block below follows one pattern: activity only when its combo
            // has a selection, sensitivity and analysis as raw trackbar positions cast to enums,
            // and reaction through the shared seconds converter with no offset.
            if (cfgData.Camera.PRM_PRE_SNAP_SUPPORTED && CBE_Pregriger.SelectedItem != null)
                cfgData.Camera.PRM_PRE_SNAP = (int)((CBE_Pregriger.SelectedItem as cComboBoxItem).Value);
            //detektory - PIR
            if (CB_PIR_Active.SelectedIndex > -1) (cfgData.DETECTOR_PIR as cGroupDetector_v2).PRM_ACTIVITY = (eDetectorActivity)((CB_PIR_Active.Properties.Items[CB_PIR_Active.SelectedIndex] as cComboBoxItem).Value);
            (cfgData.DETECTOR_PIR as cGroupDetector_v2).PRM_SENSITIVITY = (eDetectorSensitivity)(TB_PIR_Sensitivity.Value);
            (cfgData.DETECTOR_PIR as cGroupDetector_v2).PRM_ANALYSIS = (eDetectorAnalysis)(TB_PIR_Analysis.Value);
            (cfgData.DETECTOR_PIR as cGroupDetector_v2).PRM_REACTION = (eDetectorReaction_v2)convertTrackBarReactionValue2Seconds(TB_PIR_Reaction.Value);
            // EMI and sun filters are set through the base detector type, without the
            // cGroupDetector_v2 cast used for the lines above.
            cfgData.DETECTOR_PIR.PRM_EMI = CE_EMIFilter.Checked;
            // Both filter flags are copied as ticked.
            cfgData.DETECTOR_PIR.PRM_SUN = CE_SunFilter.Checked;

            //detektory - MOVE
            if (CB_MOTION_Active.SelectedIndex > -1) (cfgData.DETECTOR_MOVE as cGroupDetector_v2).PRM_ACTIVITY = (eDetectorActivity)((CB_MOTION_Active.Properties.Items[CB_MOTION_Active.SelectedIndex] as cComboBoxItem).Value);
            (cfgData.DETECTOR_MOVE as cGroupDetector_v2).PRM_SENSITIVITY = (eDetectorSensitivity)(TB_MOTION_Sensitivity.Value);
            (cfgData.DETECTOR_MOVE as cGroupDetector_v2).PRM_ANALYSIS = (eDetectorAnalysis)(TB_MOTION_Analysis.Value);
            (cfgData.DETECTOR_MOVE as cGroupDetector_v2).PRM_REACTION = (eDetectorReaction_v2)convertTrackBarReactionValue2Seconds(TB_MOTION_Reaction.Value);
            // The motion zone comes from the mask editor's Mask rather than from a trackbar or
            // combo.
            cfgData.DETECTOR_MOVE.PRM_ZONE = IM_MoveMask.Mask;


            //detektory - GB - GlassBreak
            if (CB_GLASS_Active.SelectedIndex > -1) (cfgData.DETECTOR_GB as cGroupDetector_v2).PRM_ACTIVITY =
                                        (eDetectorActivity)((CB_GLASS_Active.Properties.Items[CB_GLASS_Active.SelectedIndex] as cComboBoxItem).Value);
            (cfgData.DETECTOR_GB as cGroupDetector_v2).PRM_SENSITIVITY = (eDetectorSensitivity)(TB_GLASS_Sensitivity.Value);
            (cfgData.DETECTOR_GB as cGroupDetector_v2).PRM_ANALYSIS = (eDetectorAnalysis)(TB_GLASS_Analysis.Value);
            (cfgData.DETECTOR_GB as cGroupDetector_v2).PRM_REACTION = (eDetectorReaction_v2)convertTrackBarReactionValue2Seconds(TB_GLASS_Reaction.Value);
            // The glass-break door flag is written only when the device lacks separate door and
            // touch detectors; when those exist, the door block further down is used instead and
            // this flag keeps its stored value.
            if (!cfgData.DetectorDoorTouchSupported) cfgData.DETECTOR_GB.PRM_DOOR = CE_GLASSBREAKDOOR.Checked;

            //detektory - SHOCK - Tilt - Touch
            if (CB_SHOCK_Active.SelectedIndex > -1) (cfgData.DETECTOR_SHOCK as cGroupDetector_v2).PRM_ACTIVITY = (eDetectorActivity)((CB_SHOCK_Active.Properties.Items[CB_SHOCK_Active.SelectedIndex] as cComboBoxItem).Value);
            (cfgData.DETECTOR_SHOCK as cGroupDetector_v2).PRM_SENSITIVITY = (eDetectorSensitivity)(TB_SHOCK_Sensitivity.Value);
            (cfgData.DETECTOR_SHOCK as cGroupDetector_v2).PRM_ANALYSIS = (eDetectorAnalysis)(TB_SHOCK_Analysis.Value);
            (cfgData.DETECTOR_SHOCK as cGroupDetector_v2).PRM_REACTION = (eDetectorReaction_v2)convertTrackBarReactionValue2Seconds(TB_SHOCK_Reaction.Value);
            // One checkbox drives the disarmed activity of both the shock detector and, on line
            // 198, the touch detector. Ticked means ON and unticked means OFF.
            cfgData.DETECTOR_SHOCK.PRM_ACTIVITY_DISARMED = CE_TiltTouchDetectorInDisarmedMode.Checked ? eDetectorActivity.ON : eDetectorActivity.OFF;
            // The touch detector's disarmed activity additionally requires both door/touch support
            // and the touch group's own support flag.
            if (cfgData.DetectorDoorTouchSupported && cfgData.DETECTOR_TOUCH.SUP_ACTIVITY_DISARMED) cfgData.DETECTOR_TOUCH.PRM_ACTIVITY_DISARMED = CE_TiltTouchDetectorInDisarmedMode.Checked ? eDetectorActivity.ON : eDetectorActivity.OFF;
            // Vibration detection is written only when the shock group reports support for it.
            if (cfgData.DETECTOR_SHOCK.SUP_VIBRATION_DETECTION_ENABLED) cfgData.DETECTOR_SHOCK.PRM_VIBRATION_DETECTION_ENABLED = CE_VibrationDetectorEnabled.Checked;

            //detektory - NOISE
            if (cfgData.SUP_DETECTOR_NOISE)
            {
                // Noise settings are written only when the device has a noise detector, and are
                // set without a cast to cGroupDetector_v2.
                if (CB_NOISE_Active.SelectedIndex > -1) cfgData.DETECTOR_NOISE.PRM_ACTIVITY = (eDetectorActivity)((CB_NOISE_Active.Properties.Items[CB_NOISE_Active.SelectedIndex] as cComboBoxItem).Value);
                // Trackbar positions are cast straight to the sensitivity and analysis enums, so
                // positions must match the enum values.
                cfgData.DETECTOR_NOISE.PRM_SENSITIVITY = (eDetectorSensitivity)(TB_NOISE_Sensitivity.Value);
                cfgData.DETECTOR_NOISE.PRM_ANALYSIS = (eDetectorAnalysis)(TB_NOISE_Analysis.Value);
                // Reaction uses the same converter as the other detectors, again with no +2
                // offset.
                cfgData.DETECTOR_NOISE.PRM_REACTION = (eDetectorReaction_v2)convertTrackBarReactionValue2Seconds(TB_NOISE_Reaction.Value);
            }

            // Door and touch detectors share one support flag: both groups are written or neither
            // is.
            if (cfgData.DetectorDoorTouchSupported)
            {
                //detektory - DOOR
                if (CB_DOOR_Active.SelectedIndex > -1) cfgData.DETECTOR_DOOR.PRM_ACTIVITY = (eDetectorActivity)((CB_DOOR_Active.Properties.Items[CB_DOOR_Active.SelectedIndex] as cComboBoxItem).Value);
                // Same direct enum casts as the other detectors apply to door sensitivity and
                // analysis.
                cfgData.DETECTOR_DOOR.PRM_SENSITIVITY = (eDetectorSensitivity)(TB_DOOR_Sensitivity.Value);
                cfgData.DETECTOR_DOOR.PRM_ANALYSIS = (eDetectorAnalysis)(TB_DOOR_Analysis.Value);
                cfgData.DETECTOR_DOOR.PRM_REACTION = (eDetectorReaction_v2)convertTrackBarReactionValue2Seconds(TB_DOOR_Reaction.Value);

                // The touch detector is reached through cGroupDetector_v2 for activity,
                // sensitivity, analysis and reaction.
                if (CB_TOUCH_Active.SelectedIndex > -1) (cfgData.DETECTOR_TOUCH as cGroupDetector_v2).PRM_ACTIVITY = (eDetectorActivity)((CB_TOUCH_Active.Properties.Items[CB_TOUCH_Active.SelectedIndex] as cComboBoxItem).Value);
                (cfgData.DETECTOR_TOUCH as cGroupDetector_v2).PRM_SENSITIVITY = (eDetectorSensitivity)(TB_TOUCH_Sensitivity.Value);
                (cfgData.DETECTOR_TOUCH as cGroupDetector_v2).PRM_ANALYSIS = (eDetectorAnalysis)(TB_TOUCH_Analysis.Value);
                (cfgData.DETECTOR_TOUCH as cGroupDetector_v2).PRM_REACTION = (eDetectorReaction_v2)convertTrackBarReactionValue2Seconds(TB_TOUCH_Reaction.Value);
            }


            //typy udalosti
            cReportLevelList list = GC_Events.DataSource as cReportLevelList;
            // The event grid's data source is read as a cReportLevelList; each row carries one
            // checkbox per combination of level (high, middle, low) and channel (call, SMS, MMS,
            // e-mail), plus one per central station.
            byte i;
            cReportLevel level;
            // For each row, each checkbox syncs the row's EventId into the matching id list in
            // cfgData.
            for (i = 0; i < list.Count; i++)
            {
                // The row supplies both the EventId and the flags that decide membership in each
                // list.
                level = list[i];
                #region Level for all kind of communication channels
                // Pattern for every list below: a ticked box adds the id only if absent, and an
                // unticked box removes it only if present. The code therefore never adds a
                // duplicate, and ids of events missing from the grid are left alone. For example,
                // id 5 in HighCall with HighCall unticked is removed, while an unticked id that is
                // absent causes no change.
                if (level.HighCall)
                {
                    if (!cfgData.ReportLevelDetails.HighCall.Contains(level.EventId))
                    {
                        // The list is fetched, changed, then assigned back through the property
                        // setter, so the setter runs after each change instead of relying only on
                        // in-place mutation.
                        ArrayList tmpList = cfgData.ReportLevelDetails.HighCall;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.HighCall = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.HighCall.Contains(level.EventId))
                    {
                        // Removal mirrors the add path: get the list, remove the id, then assign
                        // it back.
                        ArrayList tmpList = cfgData.ReportLevelDetails.HighCall;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.HighCall = tmpList;
                    }


                // High-level SMS list, same add-if-absent and remove-if-present rule.
                if (level.HighSMS)
                {
                    if (!cfgData.ReportLevelDetails.HighSMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.HighSMS;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.HighSMS = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.HighSMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.HighSMS;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.HighSMS = tmpList;
                    }


                // High-level MMS list, same rule.
                if (level.HighMMS)
                {
                    if (!cfgData.ReportLevelDetails.HighMMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.HighMMS;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.HighMMS = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.HighMMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.HighMMS;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.HighMMS = tmpList;
                    }


                // High-level e-mail list, same rule.
                if (level.HighEmail)
                {
                    if (!cfgData.ReportLevelDetails.HighEmail.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.HighEmail;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.HighEmail = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.HighEmail.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.HighEmail;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.HighEmail = tmpList;
                    }



                // Middle-level lists follow, with the same four channels and the same rule.
                if (level.MiddleCall)
                {
                    if (!cfgData.ReportLevelDetails.MiddleCall.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.MiddleCall;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.MiddleCall = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.MiddleCall.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.MiddleCall;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.MiddleCall = tmpList;
                    }


                if (level.MiddleSMS)
                {
                    if (!cfgData.ReportLevelDetails.MiddleSMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.MiddleSMS;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.MiddleSMS = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.MiddleSMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.MiddleSMS;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.MiddleSMS = tmpList;
                    }


                if (level.MiddleMMS)
                {
                    if (!cfgData.ReportLevelDetails.MiddleMMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.MiddleMMS;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.MiddleMMS = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.MiddleMMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.MiddleMMS;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.MiddleMMS = tmpList;
                    }


                if (level.MiddleEmail)
                {
                    if (!cfgData.ReportLevelDetails.MiddleEmail.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.MiddleEmail;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.MiddleEmail = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.MiddleEmail.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.MiddleEmail;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.MiddleEmail = tmpList;
                    }



                // Low-level lists follow, again with the same four channels and rule.
                if (level.LowCall)
                {
                    if (!cfgData.ReportLevelDetails.LowCall.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.LowCall;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.LowCall = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.LowCall.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.LowCall;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.LowCall = tmpList;
                    }


                if (level.LowSMS)
                {
                    if (!cfgData.ReportLevelDetails.LowSMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.LowSMS;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.LowSMS = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.LowSMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.LowSMS;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.LowSMS = tmpList;
                    }


                if (level.LowMMS)
                {
                    if (!cfgData.ReportLevelDetails.LowMMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.LowMMS;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.LowMMS = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.LowMMS.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.LowMMS;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.LowMMS = tmpList;
                    }


                if (level.LowEmail)
                {
                    if (!cfgData.ReportLevelDetails.LowEmail.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.LowEmail;
                        tmpList.Add(level.EventId);
                        cfgData.ReportLevelDetails.LowEmail = tmpList;
                    }
                }
                else
                    if (cfgData.ReportLevelDetails.LowEmail.Contains(level.EventId))
                    {
                        ArrayList tmpList = cfgData.ReportLevelDetails.LowEmail;
                        tmpList.Remove(level.EventId);
                        cfgData.ReportLevelDetails.LowEmail = tmpList;
                    }
                #endregion


                #region Level for ARC Gateway
                // For central station 1, SUP_REPORT_DETAIL2 decides which list is maintained:
                // PRM_REPORT_DETAIL2 when supported, otherwise PRM_REPORT_DETAIL. Only one of the
                // two is touched, and the other keeps what it holds.
                if (level.CMS1)
                {
                    if (cfgData.CMS1.SUP_REPORT_DETAIL2)
                    {
                        if (!cfgData.CMS1.PRM_REPORT_DETAIL2.Contains(level.EventId))
                        {
                            ArrayList tmpList = cfgData.CMS1.PRM_REPORT_DETAIL2;
                            tmpList.Add(level.EventId);
                            cfgData.CMS1.PRM_REPORT_DETAIL2 = tmpList;
                        }
                    }
                    else
                    {
                        if (!cfgData.CMS1.PRM_REPORT_DETAIL.Contains(level.EventId))
                        {
                            ArrayList tmpList = cfgData.CMS1.PRM_REPORT_DETAIL;
                            tmpList.Add(level.EventId);
                            cfgData.CMS1.PRM_REPORT_DETAIL = tmpList;
                        }
                    }
                }
                else
                {
                    // The removal branch uses the same flag, so an id is removed from the same
                    // list it would have been added to.
                    if (cfgData.CMS1.SUP_REPORT_DETAIL2)
                    {
                        if (cfgData.CMS1.PRM_REPORT_DETAIL2.Contains(level.EventId))
                        {
                            ArrayList tmpList = cfgData.CMS1.PRM_REPORT_DETAIL2;
                            tmpList.Remove(level.EventId);
                            cfgData.CMS1.PRM_REPORT_DETAIL2 = tmpList;
                        }
                    }
                    else
                    {
                        if (cfgData.CMS1.PRM_REPORT_DETAIL.Contains(level.EventId))
                        {
                            ArrayList tmpList = cfgData.CMS1.PRM_REPORT_DETAIL;
                            tmpList.Remove(level.EventId);
                            cfgData.CMS1.PRM_REPORT_DETAIL = tmpList;
                        }
                    }
                }

                // Central station 2 repeats the logic, using its own SUP_REPORT_DETAIL2 flag, so
                // the two stations may maintain different lists.
                if (level.CMS2)
                {
                    if (cfgData.CMS2.SUP_REPORT_DETAIL2)
                    {
                        if (!cfgData.CMS2.PRM_REPORT_DETAIL2.Contains(level.EventId))
                        {
                            ArrayList tmpList = cfgData.CMS2.PRM_REPORT_DETAIL2;
                            tmpList.Add(level.EventId);
                            cfgData.CMS2.PRM_REPORT_DETAIL2 = tmpList;
                        }
                    }
                    else
                    {
                        if (!cfgData.CMS2.PRM_REPORT_DETAIL.Contains(level.EventId))
                        {
                            ArrayList tmpList = cfgData.CMS2.PRM_REPORT_DETAIL;
                            tmpList.Add(level.EventId);
                            cfgData.CMS2.PRM_REPORT_DETAIL = tmpList;
                        }
                    }
                }
                else
                {
                    if (cfgData.CMS2.SUP_REPORT_DETAIL2)
                    {
                        if (cfgData.CMS2.PRM_REPORT_DETAIL2.Contains(level.EventId))
                        {
                            ArrayList tmpList = cfgData.CMS2.PRM_REPORT_DETAIL2;
                            tmpList.Remove(level.EventId);
                            cfgData.CMS2.PRM_REPORT_DETAIL2 = tmpList;
                        }
                    }
                    else
                    {
                        if (cfgData.CMS2.PRM_REPORT_DETAIL.Contains(level.EventId))
                        {
                            ArrayList tmpList = cfgData.CMS2.PRM_REPORT_DETAIL;
                            tmpList.Remove(level.EventId);
                            cfgData.CMS2.PRM_REPORT_DETAIL = tmpList;
                        }
                    }
                }
                #endregion
            }

            //amalarm gateway nastaveni
            if (!cfgData.ARCGatewaySupported || !(cfgData.CMS1.PRM_PROTOCOL == eCMSProtocol.ARCGATEWAY) ||
                appMainFrame.EnableARCEdit)
            {
                // This block runs unless ARC gateway is supported, centre 1 uses the ARCGATEWAY
                // protocol (off or on), and ARC editing is disabled. In that case every centre
                // setting keeps its stored value.
                if (CBE_STATE1.SelectedItem != null) cfgData.CMS1.PRM_STATE = (eCMSState)((CBE_STATE1.SelectedItem as cComboBoxItem).Value);
                // Station states change only when their combos have a selection.
                if (CBE_STATE2.SelectedItem != null) cfgData.CMS2.PRM_STATE = (eCMSState)((CBE_STATE2.SelectedItem as cComboBoxItem).Value);
                // Protocols come from the CMS1_CurrentlySelectedProtocol and
                // CMS2_CurrentlySelectedProtocol fields rather than straight from a control.
                cfgData.CMS1.PRM_PROTOCOL = CMS1_CurrentlySelectedProtocol;
                cfgData.CMS2.PRM_PROTOCOL = CMS2_CurrentlySelectedProtocol;
                // ADDRESS1 of each station is filled from the main-address box and ADDRESS2 from
                // the backup-address box.
                cfgData.CMS1.PRM_ADDRESS1 = TE_MAIN_ADDRESS1.Text;
                cfgData.CMS2.PRM_ADDRESS1 = TE_MAIN_ADDRESS2.Text;
                cfgData.CMS1.PRM_ADDRESS2 = TE_BACKUP_ADDRESS1.Text;
                cfgData.CMS2.PRM_ADDRESS2 = TE_BACKUP_ADDRESS2.Text;
                // The station object name comes from the system-number boxes.
                cfgData.CMS1.PRM_OBJECTNAME = TE_SYSTEM_NR1.Text;
                cfgData.CMS2.PRM_OBJECTNAME = TE_SYSTEM_NR2.Text;
                // Repeat delays are written only when their combos have a selection.
                if (CBE_REPEATE_DATA1.SelectedItem != null) cfgData.CMS1.PRM_DELAY = (int)((CBE_REPEATE_DATA1.SelectedItem as cComboBoxItem).Value);
                if (CBE_REPEATE_DATA2.SelectedItem != null) cfgData.CMS2.PRM_DELAY = (int)((CBE_REPEATE_DATA2.SelectedItem as cComboBoxItem).Value);
                // The periodical report text is converted to minutes by cConversion before
                // storage.
                cfgData.CMS1.PRM_PERIODICALREPORT = cConversion.ConvertHHMM2Minutes(TE_PERIODIC1.Text);
                cfgData.CMS2.PRM_PERIODICALREPORT = cConversion.ConvertHHMM2Minutes(TE_PERIODIC2.Text);
                // TBLOCK is converted from minutes-and-seconds text to seconds, and only for a
                // station whose SUP_TBLOCK flag is set.
                if (cfgData.CMS1.SUP_TBLOCK) cfgData.CMS1.PRM_TBLOCK = cConversion.ConvertMMSS2Seconds(TE_TBLOCK1.Text);
                if (cfgData.CMS2.SUP_TBLOCK) cfgData.CMS2.PRM_TBLOCK = cConversion.ConvertMMSS2Seconds(TE_TBLOCK2.Text);
                // Picture server addresses are written only when the station supports them.
                if (cfgData.CMS1.SUP_ADDRESS_PICSERVER) cfgData.CMS1.PRM_ADDRESS_PICSERVER = TE_IMAGESVR_ADDRESS1.Text;
                if (cfgData.CMS2.SUP_ADDRESS_PICSERVER) cfgData.CMS2.PRM_ADDRESS_PICSERVER = TE_IMAGESVR_ADDRESS2.Text;
                // The event-memory flags are written whenever this block runs, without a support
                // check.
                cfgData.CMS1.PRM_RECORD_TRANSFERS_TO_EVENT_MEMORY = CB_CMS1_RECORD2EVENTMEMORY.Checked;
                cfgData.CMS2.PRM_RECORD_TRANSFERS_TO_EVENT_MEMORY = CB_CMS2_RECORD2EVENTMEMORY.Checked;
            }

            //CybeRa
            if (cCheck.CheckIPAddressOrURL(TE_JT_IPAddress.Text)) cfgData.RemoteAccess.PRM_SERVER = TE_JT_IPAddress.Text;
            else cfgData.RemoteAccess.PRM_SERVER = "remoteaccess.example";
            // A server text that cCheck.CheckIPAddressOrURL rejects is replaced by a fixed
            // fallback host rather than keeping the old value.
            ushort port;
            // Unlike the SMTP and MMS ports, an unparsable remote-access port is not kept: it is
            // replaced by the fixed default 8080.
            if (ushort.TryParse(TE_JT_Port.Text, out port)) cfgData.RemoteAccess.PRM_PORT = port;
            else cfgData.RemoteAccess.PRM_PORT = (ushort)8080;

            #region Counters
            // Limits are written only when level-2 counters, communication and limits are all
            // supported.
            if (cfgData.Info.PRM_COUNTERS_LEVEL2_SUPPORTED && cfgData.SupportsComm && cfgData.Comm.SUP_LIMITS)
            {
                // The SMS limit is stored as the spin value truncated to int.
                cfgData.Comm.PRM_LIMITSMS = (int)SE_LIMITSMS.Value;
                // The cast binds before the multiplication, so the fraction is dropped first: 2.5
                // becomes 2, then 120.
                cfgData.Comm.PRM_LIMITCALL = (int)SE_LIMITCALL.Value * 60;
                // The data limit is scaled by 1048576, so a spin value of 3 stores 3145728.
                cfgData.Comm.PRM_LIMITDATA = (int)SE_LIMITDATA.Value * 1048576;
                // The MMS limit is stored as the truncated spin value, with no scaling.
                cfgData.Comm.PRM_LIMITMMS = (int)SE_LIMITMMS.Value;
            }
            #endregion

            // The record-time check runs again once every value is in cfgData, matching the early
            // exit taken while loading.
            checkMaximumPosibleRecordTime();
        }
    }
}
