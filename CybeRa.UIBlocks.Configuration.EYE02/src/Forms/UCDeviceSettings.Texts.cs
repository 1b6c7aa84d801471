/*
 * Fills the settings control's captions, button texts, tab titles, tooltips, trackbar tick texts
 * and combo box lists with texts fetched by key from textManager. The PG output lists depend on
 * whether device.CommunicationLibrary implements iPGXYControl. The remaining combo lists are fixed
 * sets of enum, number or bool values, each paired with a localized text. Each combo list is
 * cleared before it is refilled, so running the method again replaces the entries instead of
 * adding duplicates. At the end, the value labels beside several trackbars are rebuilt from those
 * trackbars' current positions, so the trackbars must already hold their values when this runs.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Devices;
using SOLRITOR.Devices.EYE02;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Utils;
using CybeRa.Components;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings : cCybeRaUserControl
    {
        /// <summary>
        /// Reads textManager, device and the positions of several trackbars. It therefore needs
        /// device to be set before the call, because device.CommunicationLibrary is dereferenced
        /// without a null check, and a null device throws NullReferenceException part way through.
        /// Captions set before that point keep their new texts, and those after it keep their old
        /// ones.
        /// </summary>
        private void loadTexts()
        {
            // Sets the control's own title. Nearly every assignment below follows the same
            // pattern: one text key per caption.
            Text = textManager.GetText("JT_CFE_EYE02ConfigForm");

            // This caption is a fixed literal and is not fetched through textManager, so it does
            // not change with the loaded text set.
            RP_EYE02Config.Text = "Controls";

            RPG_Config.Text = textManager.GetText("JT_CFE_EYE02Config");

            BT_Apply.Caption = textManager.GetText("JT_CFE_APPLY");
            BT_Export.Caption = textManager.GetText("JT_CFE_EXPORT");
            BT_Import.Caption = textManager.GetText("JT_CFE_IMPORT");
            BT_Refresh.Caption = textManager.GetText("JT_CFE_REFRESH_CFG");

            // Also a fixed literal, so this group caption stays the same in every language.
            RPG_JTW1.Text = "CybeRa.com";

            // The first fetched text is used as a format template and receives the second fetched
            // text as argument {0}. If the template refers to {1} or higher, string.Format throws
            // FormatException.
            BBI_JTW1.Caption = string.Format(textManager.GetText("JT_APPS_CONFIGURE_CAMERA_TEXT"), textManager.GetText("JT_APPS_CONFIGURE_CAMERA"));

            SB_UpdateFirmware.Text = textManager.GetText("UT0010");

            // Builds a standard file dialog filter: the description, a pipe, then the pattern. A
            // description of "Config" would give "Config (*.ini)|*.ini". The same string serves
            // both dialogs, so import and export offer the same file type.
            string sINIFileFilter = textManager.GetText("JT_CFE_EYE02CONFIGFILE") + " (*.ini)|*.ini";

            OFD_INI.Filter = sINIFileFilter;
            SFD_INI.Filter = sINIFileFilter;

            // The titles differ for import and export, unlike the filter shared above.
            OFD_INI.Title = textManager.GetText("JT_CFE_ImportINI");
            SFD_INI.Title = textManager.GetText("JT_CFE_ExportINI");

            SB_FactoryReset.Text = textManager.GetText("JT_CFE_FACTORYRESET");

            // Timer group caption and the acoustic signalization checkbox text for the control
            // panel tab.
            GC_Timers.Text = textManager.GetText("JT_CFG_TIMER_CAPTION");
            CB_AcusticSignalizationControl.Text = textManager.GetText("JT_CFE_ACOUSTIC_SIGNALIZATION_WS");

            // Tab and group captions for the control panel page; the labels inside these groups
            // follow.
            TP_ControlPanel.Text = textManager.GetText("JT_CFE_ControlPanel");
            GC_PeriodicalReports.Text = textManager.GetText("JT_CFE_PeriodicalReports");
            GC_Alarm.Text = textManager.GetText("JT_CFE_Alarm");
            GC_Indicators.Text = textManager.GetText("JT_CFE_INDICATORS");

            // Captions for the exit delay, maximum alarms and periodic report fields. Their
            // current values are written near the end of the method.
            L_ExitDelay.Text = textManager.GetText("JT_CFE_ExitDelay");
            L_MaximumAlarms.Text = textManager.GetText("JT_CFE_MAXIMUM_ALARMS");
            L_PeriodicalReportsPeriod.Text = textManager.GetText("JT_CFE_PeriodicalReportsPeriod");
            L_PeriodicalReportsTime.Text = textManager.GetText("JT_CFE_PeriodicalReportsTime");
            L_PeriodicalReportsTimeHHMM.Text = textManager.GetText("JT_CFE_PeriodicalReportsTimeFormat");

            // The block-outgoing-reports and alert-duration labels name two trackbars whose value
            // labels are filled near the end using an offset of 2.
            CB_GreenLEDBlinks.Text = textManager.GetText("JT_CFE_GREEN_LED_BLINKS");
            L_BlockOutgoingReports.Text = textManager.GetText("JT_CFE_BLOCK_OUTGOING_REPORTS");
            L_AlertActivityDuration.Text = textManager.GetText("JT_CFE_ALERT_ACTIVITY_DURATION");

            // Password change buttons and remaining control panel checkboxes.
            BT_ChangeRemotePassword.Text = textManager.GetText("JT_CFE_CHANGE_REMOTE_PASS");
            BT_ChangeConfigPassword.Text = textManager.GetText("JT_CFE_CHANGE_CONFIG_PASS");
            CB_AcusticSignalizationExitDelay.Text = textManager.GetText("JT_CFE_AcusticSignalization");
            CE_TiltTouchDetectorInDisarmedMode.Text = textManager.GetText("JT_CFE_TILT_TOUCH_IN_DISARMED_MODE");

            // The power mode label and its two radio buttons; the texts decide only what the user
            // reads, not which mode each button stands for.
            L_PowerMode.Text = textManager.GetText("JT_CFE_POWER_MODE");
            RB_PowerModeBattery.Text = textManager.GetText("JT_CFE_POWER_MODE_BATTERY");
            RB_PowerModeNormal.Text = textManager.GetText("JT_CFE_POWER_MODE_NORMAL");

            BT_SetCurrentTime.Text = textManager.GetText("JT_CFE_SetCurrentTime");
            LC_DateTime.Text = textManager.GetText("JT_CFE_DateTime");
            GC_DateTime.Text = textManager.GetText("JT_CFE_DATE_TIME_GROUP");

            CB_WRITE_ALERTS_TO_EVENT_LOG.Text = textManager.GetText("JT_CFE_WRITE_ALERTS_TO_EVENT_MEM");
            CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.Text = textManager.GetText("JT_CFE_INCREASE_DET_SENS_IN_ALERT");
            CB_DOUBLE_ALERT_ALARM.Text = textManager.GetText("JT_CFE_DOUBLE_ALERT_ALARM");


            // Clearing first keeps the list from doubling on a repeated call. The pulse option is
            // added only when the communication library implements iPGXYControl, so every later
            // item moves by one: PG_WATCH is at index 1 without that interface and at index 2 with
            // it. Code that reads or selects these items must go by their ePG value, not by
            // position.
            CB_PGX.Properties.Items.Clear();
            CB_PGX.Properties.Items.Add(new cComboBoxItem(ePG.PG_ONOFF, textManager.GetText("JT_CFE_PRG_ONOFF")));
            if (device.CommunicationLibrary is iPGXYControl)
            {
                CB_PGX.Properties.Items.Add(new cComboBoxItem(ePG.PG_PULSE, textManager.GetText("TID_T_REZIM_RELE_PULSE")));
            }
            CB_PGX.Properties.Items.Add(new cComboBoxItem(ePG.PG_WATCH, textManager.GetText("JT_CFE_PRG_WATCH")));
            CB_PGX.Properties.Items.Add(new cComboBoxItem(ePG.PG_FIRE, textManager.GetText("JT_CFE_PRG_FIRE")));
            CB_PGX.Properties.Items.Add(new cComboBoxItem(ePG.PG_PANIC, textManager.GetText("JT_CFE_PRG_PANIC")));
            CB_PGX.Properties.Items.Add(new cComboBoxItem(ePG.PG_ALARM, textManager.GetText("JT_CFE_PRG_ALARM")));
            CB_PGX.Properties.Items.Add(new cComboBoxItem(ePG.PG_ALERT, textManager.GetText("JT_CFE_PRG_Alert")));
            CB_PGX.Properties.Items.Add(new cComboBoxItem(ePG.PG_ACFAULT, textManager.GetText("JT_CFE_PRG_ACFAULT")));
            CB_PGX.Properties.Items.Add(new cComboBoxItem(ePG.PG_LIGHT, textManager.GetText("JT_CFE_PRG_LIGHT")));

            // Same items under the same condition as the PGX list, built as separate item objects
            // for this combo. A change made to one list has to be repeated in the other for both
            // outputs to offer the same modes.
            CB_PGY.Properties.Items.Clear();
            CB_PGY.Properties.Items.Add(new cComboBoxItem(ePG.PG_ONOFF, textManager.GetText("JT_CFE_PRG_ONOFF")));
            if (device.CommunicationLibrary is iPGXYControl)
            {
                CB_PGY.Properties.Items.Add(new cComboBoxItem(ePG.PG_PULSE, textManager.GetText("TID_T_REZIM_RELE_PULSE")));
            }
            CB_PGY.Properties.Items.Add(new cComboBoxItem(ePG.PG_WATCH, textManager.GetText("JT_CFE_PRG_WATCH")));
            CB_PGY.Properties.Items.Add(new cComboBoxItem(ePG.PG_FIRE, textManager.GetText("JT_CFE_PRG_FIRE")));
            CB_PGY.Properties.Items.Add(new cComboBoxItem(ePG.PG_PANIC, textManager.GetText("JT_CFE_PRG_PANIC")));
            CB_PGY.Properties.Items.Add(new cComboBoxItem(ePG.PG_ALARM, textManager.GetText("JT_CFE_PRG_ALARM")));
            CB_PGY.Properties.Items.Add(new cComboBoxItem(ePG.PG_ALERT, textManager.GetText("JT_CFE_PRG_Alert")));
            CB_PGY.Properties.Items.Add(new cComboBoxItem(ePG.PG_ACFAULT, textManager.GetText("JT_CFE_PRG_ACFAULT")));
            CB_PGY.Properties.Items.Add(new cComboBoxItem(ePG.PG_LIGHT, textManager.GetText("JT_CFE_PRG_LIGHT")));

            // Group caption and the two output labels that sit beside the PGX and PGY combos.
            GC_SystemStandardInputs.Text = textManager.GetText("JT_CFE_PRGOUTPUTS");
            LC_PGX.Text = textManager.GetText("TID_M_RELEX_NAZEV");
            LC_PGY.Text = textManager.GetText("TID_M_RELEY_NAZEV");

            // Language group captions and its two checkboxes.
            GC_Languages.Text = textManager.GetText("JT_CFE_LanguageConfiguration");
            L_Language.Text = textManager.GetText("JT_CFE_ActiveLanguage");
            CB_LanguageAutomatic.Text = textManager.GetText("JT_CFE_LANGUAGEAUTOMATIC");
            CB_UseDiacriticalMarks.Text = textManager.GetText("JT_CFE_UserDiacriticalMarks");

            // The range is tied to the conversion table's length, so every trackbar position is a
            // valid index into ALARM_CONVERSION_TABLE. With a table of 6 entries the range is 0 to
            // 5, and resizing the table resizes the trackbar on the next call.
            TB_MaximumAlarms.Minimum = 0;
            TB_MaximumAlarms.Maximum = ALARM_CONVERSION_TABLE.Length - 1;

            // Tab caption for the network settings page; the APN, SMTP and MMS groups below belong
            // to it.
            TP_GSMNetwork.Text = textManager.GetText("JT_CFE_Internet");

            CB_Roaming.Text = textManager.GetText("JT_CFE_GSMNetworkRoaming");

            // Each of the APN, SMTP and MMS groups gets its caption first, then labels for its
            // connection fields.
            GC_InternetAPN.Text = textManager.GetText("JT_CFE_APN");
            LC_APN.Text = textManager.GetText("JT_CFE_APNName");
            LC_User.Text = textManager.GetText("JT_CFE_APNUser");
            LC_Password.Text = textManager.GetText("JT_CFE_APNPASSW");
            LC_DNS.Text = textManager.GetText("JT_CFE_DNSIP");

            GC_SMTP.Text = textManager.GetText("JT_CFE_SMTP");
            LC_SMTP_USER.Text = textManager.GetText("JT_CFE_SMTPUSER");
            LC_SMTP_PASSW.Text = textManager.GetText("JT_CFE_SMTPPASSWORD");
            LC_SMTP_FROM.Text = textManager.GetText("JT_CFE_SMTPFROM");
            LC_SMTP_SERVER.Text = textManager.GetText("JT_CFE_SMTPSERVER");
            LC_SMTPPort.Text = textManager.GetText("JT_CFE_SMTP_PORT");

            // MMS group captions mirror the APN ones, with extra labels for the server, port and
            // URL.
            GC_MMS_APN.Text = textManager.GetText("JT_CFE_MMSAPN");
            LC_MMS_APN.Text = textManager.GetText("JT_CFE_MMSAPNName");
            LC_MMS_USER.Text = textManager.GetText("JT_CFE_MMSAPNUser");
            LC_MMS_PASSW.Text = textManager.GetText("JT_CFE_MMSAPNPassword");
            L_MMSDNSServer.Text = textManager.GetText("JT_CFE_MMSDNSIP");
            LC_MMS_SERVER.Text = textManager.GetText("JT_CFE_MMSSERVER");
            L_MMSPort.Text = textManager.GetText("JT_CFE_MMS_PORT");
            LC_MMS_URL.Text = textManager.GetText("JT_CFE_MMSURL");
            LC_SMTPPort.Text = textManager.GetText("JT_CFE_MMS_PORT");

            // Automatic configuration checkbox and the size-limit labels for emails and MMS.
            CB_AutomaticConfiguration.Text = textManager.GetText("JT_CFE_AUTOMATIC_CONFIGURATION");

            L_MAX_EMAIL.Text = textManager.GetText("JT_CFE_MAX_EMAIL");
            LC_MAX_MMS.Text = textManager.GetText("JT_CFE_MAX_MMS");
            // A chained assignment gives both size-unit labels the same text.
            LC_KB_EMAIL.Text = LC_KB_MMS.Text = textManager.GetText("JT_CFE_KB");

            // Button caption on the camera page, followed by that tab's own caption.
            SB_AdvancedImageSettings.Text = textManager.GetText("JT_CFG_ADVANCEDIMAGESETTINGS");

            TP_Camera.Text = textManager.GetText("JT_CFE_Camera");

            // Checkboxes and field labels for the camera tab's image and snapshot settings.
            CB_NightVision.Text = textManager.GetText("JT_CFE_NightVision");
            CE_InsertTimeStamp.Text = textManager.GetText("JT_CFE_INSERT_TIMESTAMP");

            L_ImageQuality.Text = textManager.GetText("JT_CFE_ImageQuality");
            L_ImageSize.Text = textManager.GetText("JT_CFE_ImageSize");
            L_SnapDelay.Text = textManager.GetText("JT_CFE_SnapDelay");

            // Group captions for the image and snapshot sections.
            GC_Image.Text = textManager.GetText("JT_CFG_Image");

            GC_Snap.Text = textManager.GetText("JT_CFG_Snap");
            CB_OnlySnapshots.Text = textManager.GetText("JT_CFE_ONLY_SNAPSHOTS_WITH_MD");

            // Video and recording options on the camera tab.
            CE_RecordVideoInSleep.Text = textManager.GetText("JT_CFE_RECORD_VIDEO_IN_SLEEP");

            LC_CAPTUREVIDEOAFTERALARM.Text = textManager.GetText("JT_CFE_CAPTURE_VIDEO_AFTER_ALARM");
            CB_SEND_VIDEO_AS_SEPARETE_JPEG.Text = textManager.GetText("JT_CFG_SEND_VIDEO_AS_SEPARATE_JPEGS");
            CE_LastWATCHDataProtection.Text = textManager.GetText("JT_CFE_RECORD_LOOP");

            // Resolution items carry eResolution values in ascending size, each with its own text
            // key.
            CBE_ImageSize.Properties.Items.Clear();
            CBE_ImageSize.Properties.Items.Add(new cComboBoxItem(eResolution._160_120, textManager.GetText("JV_V_Resolution160x120")));
            CBE_ImageSize.Properties.Items.Add(new cComboBoxItem(eResolution._320_240, textManager.GetText("JV_V_Resolution320x240")));
            CBE_ImageSize.Properties.Items.Add(new cComboBoxItem(eResolution._640_480, textManager.GetText("JV_V_Resolution640x480")));

            CB_ImageQuality.Properties.Items.Clear();
            // Quality items carry the numbers 4, 2 and 0, listed from high to low. The value
            // differs from the index, so the middle entry at index 1 carries 2.
            CB_ImageQuality.Properties.Items.Add(new cComboBoxItem(4, textManager.GetText("JT_CFE_CameraQualityHigh")));
            CB_ImageQuality.Properties.Items.Add(new cComboBoxItem(2, textManager.GetText("JT_CFE_CameraQualityMiddle")));
            CB_ImageQuality.Properties.Items.Add(new cComboBoxItem(0, textManager.GetText("JT_CFE_CameraQualityLow")));

            GC_Emails.Text = textManager.GetText("JT_Emails");

            LC_ImageFormat.Text = textManager.GetText("JT_CFE_ImageFormat");
            // Format items carry a bool rather than an enum: false for the AVI text and true for
            // the JPEG text.
            CB_ImageFormat.Properties.Items.Clear(); CB_ImageFormat.Properties.Items.Add(new cComboBoxItem(false, textManager.GetText("JT_CFE_ImageFormatAVI"))); CB_ImageFormat.Properties.Items.Add(new cComboBoxItem(true, textManager.GetText("JT_CFE_ImageFormatJPEG")));

            LC_Pregriger.Text = textManager.GetText("JT_CFG_CAMERA_PRESNAP");
            // Pre-snap items carry 0, 1 and 2 for the off, automatic and on texts, in that order,
            // so here value and index match.
            CBE_Pregriger.Properties.Items.Clear(); CBE_Pregriger.Properties.Items.Add(new cComboBoxItem(0, textManager.GetText("JT_CFG_CAMERA_PRESNAP_OFF"))); CBE_Pregriger.Properties.Items.Add(new cComboBoxItem(1, textManager.GetText("JT_CFG_CAMERA_PRESNAP_AUTOMAT"))); CBE_Pregriger.Properties.Items.Add(new cComboBoxItem(2, textManager.GetText("JT_CFG_CAMERA_PRESNAP_ON")));

            // Profile group caption, its two alert logging checkboxes and the profile change
            // button.
            GC_Profile.Text = textManager.GetText("JT_CFE_PROFILE");
            CB_LogAlerts.Text = textManager.GetText("JT_CFE_LOG_ALERTS");
            CB_LogAlertsDuringSleep.Text = textManager.GetText("JT_CFE_LOG_ALERTS_DURIN_SLEEP");

            SB_ChangeProfile.Text = textManager.GetText("JT_WIZARD_PROFILE");

            // Internal detectors tab. The seven detectors (PIR, motion, shock, glass, noise, door
            // and touch) each get the same set of labels and options.
            TP_InternalDetectors.Text = textManager.GetText("JT_CFE_InternalDetectors");
            // A chained assignment gives all seven activity labels one shared text.
            L_PIR_Active.Text = L_MOTION_Active.Text = L_SHOCK_Active.Text = L_GLASS_Active.Text = L_DOOR_Active.Text = L_TOUCH_Active.Text = L_NOISE_Active.Text = textManager.GetText("JT_CFE_DetectorActive");
            // All seven activity combos are emptied here before the three lines below refill them.
            CB_PIR_Active.Properties.Items.Clear(); CB_MOTION_Active.Properties.Items.Clear(); CB_SHOCK_Active.Properties.Items.Clear(); CB_GLASS_Active.Properties.Items.Clear(); CB_NOISE_Active.Properties.Items.Clear(); CB_DOOR_Active.Properties.Items.Clear(); CB_TOUCH_Active.Properties.Items.Clear();
            // Each of these three lines adds one activity option to all seven combos. Every combo
            // ends up with ON, WAKE and OFF in that order, so adding a detector means extending
            // the clear line and all three add lines.
            CB_PIR_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.ON, textManager.GetText("JT_CFE_DETECTOR_ENABLED"))); CB_MOTION_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.ON, textManager.GetText("JT_CFE_DETECTOR_ENABLED"))); CB_SHOCK_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.ON, textManager.GetText("JT_CFE_DETECTOR_ENABLED"))); CB_GLASS_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.ON, textManager.GetText("JT_CFE_DETECTOR_ENABLED"))); CB_NOISE_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.ON, textManager.GetText("JT_CFE_DETECTOR_ENABLED"))); CB_DOOR_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.ON, textManager.GetText("JT_CFE_DETECTOR_ENABLED"))); CB_TOUCH_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.ON, textManager.GetText("JT_CFE_DETECTOR_ENABLED")));
            CB_PIR_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.WAKE, textManager.GetText("JT_CFE_DETECTOR_WAKE"))); CB_MOTION_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.WAKE, textManager.GetText("JT_CFE_DETECTOR_WAKE"))); CB_SHOCK_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.WAKE, textManager.GetText("JT_CFE_DETECTOR_WAKE"))); CB_GLASS_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.WAKE, textManager.GetText("JT_CFE_DETECTOR_WAKE"))); CB_NOISE_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.WAKE, textManager.GetText("JT_CFE_DETECTOR_WAKE"))); CB_DOOR_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.WAKE, textManager.GetText("JT_CFE_DETECTOR_WAKE"))); CB_TOUCH_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.WAKE, textManager.GetText("JT_CFE_DETECTOR_WAKE")));
            CB_PIR_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.OFF, textManager.GetText("JT_CFE_DETECTOR_DISABLED"))); CB_MOTION_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.OFF, textManager.GetText("JT_CFE_DETECTOR_DISABLED"))); CB_SHOCK_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.OFF, textManager.GetText("JT_CFE_DETECTOR_DISABLED"))); CB_GLASS_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.OFF, textManager.GetText("JT_CFE_DETECTOR_DISABLED"))); CB_NOISE_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.OFF, textManager.GetText("JT_CFE_DETECTOR_DISABLED"))); CB_DOOR_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.OFF, textManager.GetText("JT_CFE_DETECTOR_DISABLED"))); CB_TOUCH_Active.Properties.Items.Add(new cComboBoxItem(eDetectorActivity.OFF, textManager.GetText("JT_CFE_DETECTOR_DISABLED")));
            CE_VibrationDetectorEnabled.Text = textManager.GetText("JT_CFE_VibrationDetectorEnabled");

            // All seven sensitivity labels share one text, as do all seven analysis level labels.
            L_PIR_Sensitivity.Text = L_MOTION_Sensitivity.Text = L_NOISE_Sensitivity.Text = L_SHOCK_Sensitivity.Text = L_DOOR_Sensitivity.Text = L_TOUCH_Sensitivity.Text = L_GLASS_Sensitivity.Text = textManager.GetText("JT_CFE_DetectorSensitivity");
            L_GLASS_Analysis.Text = L_NOISE_Analysis.Text = L_PIR_Analysis.Text = L_MOTION_Analysis.Text = L_DOOR_Analysis.Text = L_TOUCH_Analysis.Text = L_SHOCK_Analysis.Text = textManager.GetText("JT_CFE_DetectorAnalysisLevel");

            // Maps tick positions 0, 1 and 2 to the low, middle and high texts.
            Hashtable ht = new Hashtable();
            ht.Add(0, textManager.GetText("JT_CFE_LOW"));
            ht.Add(1, textManager.GetText("JT_CFE_MIDDLE"));
            ht.Add(2, textManager.GetText("JT_CFE_HIGH"));

            // This one Hashtable instance goes to all fourteen trackbars, two per detector.
            // Changing its entries later changes the tick texts on every one of them.
            TB_PIR_Analysis.TickTexts = ht; TB_PIR_Sensitivity.TickTexts = ht;
            TB_SHOCK_Analysis.TickTexts = ht; TB_SHOCK_Sensitivity.TickTexts = ht;
            TB_MOTION_Analysis.TickTexts = ht; TB_MOTION_Sensitivity.TickTexts = ht;
            TB_GLASS_Sensitivity.TickTexts = ht; TB_GLASS_Analysis.TickTexts = ht;
            TB_NOISE_Sensitivity.TickTexts = ht; TB_NOISE_Analysis.TickTexts = ht;
            TB_DOOR_Sensitivity.TickTexts = ht; TB_DOOR_Analysis.TickTexts = ht;
            TB_TOUCH_Sensitivity.TickTexts = ht; TB_TOUCH_Analysis.TickTexts = ht;

            // Group captions naming each of the seven detectors.
            GC_PIR.Text = textManager.GetText("JT_CFE_PIRDetector");
            GC_MoveDetector.Text = textManager.GetText("JT_CFE_MoveDetector");
            GC_Shock.Text = textManager.GetText("JT_CFE_TiltDetector");
            GC_GlassBreak.Text = textManager.GetText("JT_CFE_GlassBreakDetector");
            GC_NOISEDetector.Text = textManager.GetText("JT_CFE_NOISEDETECTOR");
            GC_DoorDetector.Text = textManager.GetText("JT_CFE_DOORDETECTOR");
            GC_TouchDetector.Text = textManager.GetText("JT_CFE_TOUCHDETECTOR");
            // Motion area caption, its help text, the mark and clear modes, and the three bulk
            // selection buttons.
            L_MOTION_Area.Text = textManager.GetText("JT_CFE_MOTION_DETECTION_AREA");
            L_MOTION_Help.Text = textManager.GetText("JT_CFE_MOTION_DETECTION_AREA_HELP");
            CB_MOTION_MASK_Mark.Text = textManager.GetText("JT_CFE_MDM_Mark");
            CB_MOTION_MASK_Clear.Text = textManager.GetText("JT_CFE_MDM_Clear");
            SB_SelectAll.Text = textManager.GetText("JT_CFE_MDM_ActionMarkAll");
            SB_DeselectAll.Text = textManager.GetText("JT_CFE_MDM_ActionClearAll");
            SB_InvertSelection.Text = textManager.GetText("JT_CFE_MDM_ActionInvert");

            // Filter checkboxes and the glass-break door or window option.
            CE_SunFilter.Text = textManager.GetText("JT_CFE_SUNFilter");
            CE_EMIFilter.Text = textManager.GetText("JT_CFE_EMIFilter");
            CE_GLASSBREAKDOOR.Text = textManager.GetText("JT_CFE_GLASSBREAKDET_DOORWINDOW");


            // Report detail tab. Its grid bands are captioned next.
            TP_ReportDetail.Text = textManager.GetText("JT_CFE_ReportDetails");

            // Top-level band captions for the event, report level and the two CMS columns.
            GB_Event.Caption = textManager.GetText("JT_CFE_EVENT");
            GB_ReportLevel.Caption = textManager.GetText("JT_CFE_REPORT_LEVEL");
            GB_CMS1.Caption = textManager.GetText("JT_CFE_CMS1");
            GB_CMS2.Caption = textManager.GetText("JT_CFE_CMS2");

            // The three report level bands are captioned high, middle and low, in that order.
            gridBand1.Caption = textManager.GetText("JT_CFE_REPORT_LEVEL_HIGH");
            gridBand2.Caption = textManager.GetText("JT_CFE_REPORT_LEVEL_MIDDLE");
            gridBand3.Caption = textManager.GetText("JT_CFE_REPORT_LEVEL_LOW");

            // External devices tab with its list labels, add button and name label.
            TP_ExternalDevices.Text = textManager.GetText("JT_CFE_ExternalDevices");
            LC_CONTROLERS_NAME.Text = textManager.GetText("JT_CFE_ExternalDevices_DESCRIPTION");
            LC_CONTROLERS_TYPE.Text = textManager.GetText("JT_CFE_ExternalDevices_TYPE");
            SB_Add.Text = textManager.GetText("JT_CFE_ADD_EXTERNAL_DEVICE");
            LC_Name.Text = textManager.GetText("JT_CFE_PRG_NAME");
            // Both relay buttons start with the ON state text; this method gives them no other
            // text.
            SB_PGXOnOff.Text = textManager.GetText("TID_EYE_RELAY_STATE_ON");
            SB_PGYOnOff.Text = textManager.GetText("TID_EYE_RELAY_STATE_ON");

            // Label for the CMS report blocking field.
            LC_TBLOCK.Text = textManager.GetText("JT_CFE_CMS_BLOCK_REPORT");

            // A chained assignment puts the same address example text on both CMS pages.
            lC_IPFormatDesc1.Text = lC_IPFormatDesc2.Text = textManager.GetText("JT_CFE_ARCIPExample");
            LC_IMAGE_SERVER_ADDRESS.Text = textManager.GetText("JT_CFE_CMS_IMAGE_SERVER");
            LC_RECORD2EVENTMEMORY.Text = textManager.GetText("JT_CFE_CMS_RECORD2MEMORY");


            // Field labels shared by the CMS settings: addresses, protocol, enable state, system
            // number, repeat delay and periodic report.
            LC_MAIN_ADDRESS.Text = textManager.GetText("JT_CFE_CMS_ADDRESS1");
            LC_COM_PROTOCOL.Text = textManager.GetText("JT_CFE_CMS_PROTOCOL");
            LC_COM_ENABLE.Text = textManager.GetText("JT_CFE_CMS_ENABLE");
            LC_BACKUP_ADDRESS.Text = textManager.GetText("JT_CFE_CMS_ADDRESS2");
            LC_SYSTEM_NR.Text = textManager.GetText("JT_CFE_CMS_SYSTEM_NUMBER");
            LC_REPEATE.Text = textManager.GetText("JT_CFE_CMS_REPEATE_DELAY");
            LC_PERIODIC.Text = textManager.GetText("JT_CFE_CMS_PERIODIC_REPORT");

            // The first state list offers only disabled and enabled.
            CBE_STATE1.Properties.Items.Clear();
            CBE_STATE1.Properties.Items.Add(new cComboBoxItem(eCMSState.DISABLED, textManager.GetText("JT_CFE_CMS_ENABLE_OFF")));
            CBE_STATE1.Properties.Items.Add(new cComboBoxItem(eCMSState.ENABLED, textManager.GetText("JT_CFE_CMS_ENABLE_ON")));

            // The second state list adds BACKUP_FOR_CMS1 after the two shared options, so only
            // this combo offers marking the second CMS as a backup for the first.
            CBE_STATE2.Properties.Items.Clear();
            CBE_STATE2.Properties.Items.Add(new cComboBoxItem(eCMSState.DISABLED, textManager.GetText("JT_CFE_CMS_ENABLE_OFF")));
            CBE_STATE2.Properties.Items.Add(new cComboBoxItem(eCMSState.ENABLED, textManager.GetText("JT_CFE_CMS_ENABLE_ON")));
            CBE_STATE2.Properties.Items.Add(new cComboBoxItem(eCMSState.BACKUP_FOR_CMS1, textManager.GetText("JT_CFE_CMS_ENABLE_BACKUP")));

            // The first protocol list has three entries and begins with one that the second list
            // lacks. As a result, the same value sits at different indexes: GALSANIX_GPRS is index
            // 1 here and index 0 in the second list.
            CBE_PROTOCOL1.Properties.Items.Clear();
            CBE_PROTOCOL1.Properties.Items.Add(new cComboBoxItem(eCMSProtocol.SOLRITOR, textManager.GetText("JT_CFE_CMS_PROTOCOL_SOLRITOR")));
            CBE_PROTOCOL1.Properties.Items.Add(new cComboBoxItem(eCMSProtocol.GALSANIX_GPRS, textManager.GetText("JT_CFE_CMS_PROTOCOL_IP")));
            CBE_PROTOCOL1.Properties.Items.Add(new cComboBoxItem(eCMSProtocol.GALSANIX_SMS, textManager.GetText("JT_CFE_CMS_PROTOCOL_SMS")));

            // The second protocol list offers only the GPRS and SMS entries.
            CBE_PROTOCOL2.Properties.Items.Clear();
            CBE_PROTOCOL2.Properties.Items.Add(new cComboBoxItem(eCMSProtocol.GALSANIX_GPRS, textManager.GetText("JT_CFE_CMS_PROTOCOL_IP")));
            CBE_PROTOCOL2.Properties.Items.Add(new cComboBoxItem(eCMSProtocol.GALSANIX_SMS, textManager.GetText("JT_CFE_CMS_PROTOCOL_SMS")));

            // Items carry 0 to 9. Value 0 uses the fixed no-delay text, while 1 to 9 insert their
            // number into the repeat delay template, so value 3 shows that template with its {0}
            // replaced by 3. Value and index match throughout.
            CBE_REPEATE_DATA1.Properties.Items.Clear();
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(0, textManager.GetText("JT_CFE_CMS_REPEAT_NODELAY")));
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(1, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 1)));
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(2, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 2)));
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(3, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 3)));
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(4, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 4)));
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(5, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 5)));
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(6, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 6)));
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(7, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 7)));
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(8, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 8)));
            CBE_REPEATE_DATA1.Properties.Items.Add(new cComboBoxItem(9, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 9)));

            // Same ten entries for the second CMS, built as separate item objects.
            CBE_REPEATE_DATA2.Properties.Items.Clear();
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(0, textManager.GetText("JT_CFE_CMS_REPEAT_NODELAY")));
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(1, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 1)));
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(2, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 2)));
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(3, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 3)));
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(4, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 4)));
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(5, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 5)));
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(6, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 6)));
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(7, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 7)));
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(8, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 8)));
            CBE_REPEATE_DATA2.Properties.Items.Add(new cComboBoxItem(9, string.Format(textManager.GetText("JT_CFE_REPEAT_DELAY"), 9)));

            // Group captions for the two CMS sections, followed by the CMS tab caption.
            GC_CMS1.Text = textManager.GetText("JT_CFE_CMS1");
            GC_CMS2.Text = textManager.GetText("JT_CFE_CMS2");


            TP_CMS.Text = textManager.GetText("JT_CFE_CMS");

            // popisky bublin
            TT_Configuration.SetToolTip(LC_Pregriger, replaceEnterEscapes(textManager.GetText("JT_CFG_CAMERA_PRESNAP_HELP")));
            // Each help text passes through replaceEnterEscapes before it is set as a tooltip. It
            // is attached to both a label and the editor beside it, so hovering either one shows
            // the same help.
            TT_Configuration.SetToolTip(CBE_Pregriger, replaceEnterEscapes(textManager.GetText("JT_CFG_CAMERA_PRESNAP_HELP")));    // pripojování snímků před alarmem

            // The snapshot rate help goes on both its label and its trackbar.
            TT_Configuration.SetToolTip(L_SnapDelay, replaceEnterEscapes(textManager.GetText("JT_CFE_SNAP_HELP")));// tempo snímání
            TT_Configuration.SetToolTip(TB_SNAPDELAY, replaceEnterEscapes(textManager.GetText("JT_CFE_SNAP_HELP")));// tempo snímání

            // The video length help goes on both its label and its trackbar.
            TT_Configuration.SetToolTip(LC_CAPTUREVIDEOAFTERALARM, replaceEnterEscapes(textManager.GetText("JT_CFE_AFTERALARM_HELP")));// video délka
            TT_Configuration.SetToolTip(TB_CaptureVideoAfterAlarm, replaceEnterEscapes(textManager.GetText("JT_CFE_AFTERALARM_HELP")));// video délka

            // This checkbox carries its own caption, so the help is attached to it alone; the same
            // holds for the single checkboxes below.
            TT_Configuration.SetToolTip(CB_OnlySnapshots, replaceEnterEscapes(textManager.GetText("JT_CFE_MOTIONDETECT_HELP")));// pouze snímky s pohybem

            // Image size and image quality help each go on a label and its combo.
            TT_Configuration.SetToolTip(L_ImageSize, replaceEnterEscapes(textManager.GetText("JT_CFE_IMGSIZE_HELP")));// velikost obrazu
            TT_Configuration.SetToolTip(CBE_ImageSize, replaceEnterEscapes(textManager.GetText("JT_CFE_IMGSIZE_HELP")));// velikost obrazu

            TT_Configuration.SetToolTip(L_ImageQuality, replaceEnterEscapes(textManager.GetText("JT_CFE_IMGQ_HELP")));// kvalita obrazu
            TT_Configuration.SetToolTip(CB_ImageQuality, replaceEnterEscapes(textManager.GetText("JT_CFE_IMGQ_HELP")));// kvalita obrazu

            TT_Configuration.SetToolTip(CB_NightVision, replaceEnterEscapes(textManager.GetText("JT_CFE_INFRAREDLAMP_HELP")));// infrared mode

            TT_Configuration.SetToolTip(CE_InsertTimeStamp, replaceEnterEscapes(textManager.GetText("JT_CFE_INSERTTIMESTAMP_HELP")));// časová značka

            TT_Configuration.SetToolTip(CE_RecordVideoInSleep, replaceEnterEscapes(textManager.GetText("JT_CFE_VIDEOINSLEEP_HELP")));// video i ve spánkovém režimu

            TT_Configuration.SetToolTip(CE_LastWATCHDataProtection, replaceEnterEscapes(textManager.GetText("JT_CFE_RECORD_LOOP_INFO")));// záznam do paměti

            // Format help goes on the combo first, then its label; the order of these two calls
            // has no effect.
            TT_Configuration.SetToolTip(CB_ImageFormat, replaceEnterEscapes(textManager.GetText("JT_CFE_VIDEOASJPG_HELP"))); // jpg jako video
            TT_Configuration.SetToolTip(LC_ImageFormat, replaceEnterEscapes(textManager.GetText("JT_CFE_VIDEOASJPG_HELP"))); // jpg jako video

            // The bands share one text per channel across the low, middle and high levels, so all
            // three call bands show the calls-enabled text.
            GB_LowCall.ToolTip = GB_MiddleCall.ToolTip = GB_HighCall.ToolTip = replaceEnterEscapes(textManager.GetText("JT_CFE_CallsEnabled"));
            GB_LowSMS.ToolTip = GB_MiddleSMS.ToolTip = GB_HighSMS.ToolTip = replaceEnterEscapes(textManager.GetText("JT_CFE_SMSSendingEnabled"));
            GB_LowMMS.ToolTip = GB_MiddleMMS.ToolTip = GB_HighMMS.ToolTip = replaceEnterEscapes(textManager.GetText("JT_CFE_MMSSendingEnabled"));
            GB_LowEmail.ToolTip = GB_MiddleEmail.ToolTip = GB_HighEmail.ToolTip = replaceEnterEscapes(textManager.GetText("JT_CFE_EmailSendingEnabled"));

            // The columns get the same four texts as the bands above, one per channel.
            colHighCall.ToolTip = colMiddleCall.ToolTip = colLowCall.ToolTip = replaceEnterEscapes(textManager.GetText("JT_CFE_CallsEnabled"));
            colHighSMS.ToolTip = colMiddleSMS.ToolTip = colLowSMS.ToolTip = replaceEnterEscapes(textManager.GetText("JT_CFE_SMSSendingEnabled"));
            colHighMMS.ToolTip = colMiddleMMS.ToolTip = colLowMMS.ToolTip = replaceEnterEscapes(textManager.GetText("JT_CFE_MMSSendingEnabled"));
            colHighEmail.ToolTip = colMiddleEmail.ToolTip = colLowEmail.ToolTip = replaceEnterEscapes(textManager.GetText("JT_CFE_EmailSendingEnabled"));

            // The value labels are rebuilt from the trackbars' current positions so they appear in
            // the loaded texts. These two calls pass the position plus 2, so position 0 is shown
            // as value 2 and position 5 as value 7.
            setTrackBarTextForValue(TB_BlockOutgoingReports.Value + 2, L_BlockOutgoingReportsValue, L_BlockOutgoingReportsValueDesc);
            setTrackBarTextForValue(TB_AlertActivityDuration.Value + 2, L_AlertActivityDurationValue, L_AlertActivityDurationValueDesc);
            // The position is converted through ALARM_CONVERSION_FORM2DEV. Results up to 100 are
            // shown as the number itself, while 101 or more show the unlimited-alarms text: a
            // converted 100 shows "100", and 101 shows the unlimited text.
            int val = ALARM_CONVERSION_FORM2DEV(TB_MaximumAlarms.Value);
            if (val < 101)
            { L_MaximumAlarmsValue.Text = val.ToString(); }
            else { L_MaximumAlarmsValue.Text = textManager.GetText("JT_UNLIMITED_ALARMS"); }
            // The exit delay position is converted to seconds before formatting. The two offset
            // trackbars above pass a position instead.
            setTrackBarTextForSeconds(convertTrackBarExitDelayValue2Seconds(TB_ExitDelay.Value), L_ExitDelayValue, L_ExitDelayValueDesc);
            // The video length text is built from the raw trackbar position together with
            // textManager, and the snapshot rate label from its raw position.
            L_CaptureVideoAfterAlarmValue.Text = GET_VIDEO_LENGTH_TEXT_FOR_VALUE(TB_CaptureVideoAfterAlarm.Value, textManager);
            setSnapshotRateTrackBarTextForValue(TB_SNAPDELAY.Value, L_SnapDelayValue);

            // The data counter label and the data counter tab share one text key.
            LC_DataCounters.Text = textManager.GetText("JT_DATACNT_DataCountersLabel");
            TP_DataCounters.Text = textManager.GetText("JT_DATACNT_DataCountersLabel");
            // Clear button and total counters label on the data counter tab.
            SB_ClearCounters.Text = textManager.GetText("JT_DATACNT_Clear");
            LC_TotalCounters.Text = textManager.GetText("JT_DATACNT_Total");
            // The From and Before templates are formatted with an empty string, so their {0}
            // placeholder is left blank in these headers.
            LC_CurrentCounters.Text = string.Format(textManager.GetText("JT_DATACNT_From"), "");
            LC_PrevCounters.Text = string.Format(textManager.GetText("JT_DATACNT_Before"), "");
            // Label for the counter limits section, the last caption set by this method.
            LC_CounterLimits.Text = textManager.GetText("JT_DATACNT_COUNTER_LIMITS");
        }
    }
}
