/*
 * Lays out part of the device settings control, placing editors and sliders in groups and routing
 * most edits to one shared change handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls; 
using CybeRa.Components;
using SOLRITOR.Devices.EYE02;
using CybeRa.UIBlocks.Configuration.EYE02.Properties;
using SOLRITOR.Utils; 
 


namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings
    {
        /// <summary>
        /// The resource manager supplies the language icons and the sliders' colour and tick-text
        /// tables.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CybeRa.UIBlocks.Configuration.EYE02.Forms.UCDeviceSettings));
            this.GC_Timers.Controls.Add(this.uC_AutoArmList1);
            this.GC_Timers.Location = new System.Drawing.Point(9, 575);
            this.GC_Timers.Name = "GC_Timers";
            this.GC_Timers.Size = new System.Drawing.Size(433, 170);
            this.GC_Timers.TabIndex = 63;
            this.GC_Timers.Text = "Timers";
            this.GC_Timers.Visible = false;
            // 
            // uC_AutoArmList1
            // 
            this.uC_AutoArmList1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.uC_AutoArmList1.Appearance.Options.UseBackColor = true;
            this.uC_AutoArmList1.Config = null;
            this.uC_AutoArmList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_AutoArmList1.Location = new System.Drawing.Point(2, 22);
            this.uC_AutoArmList1.LookAndFeel.SkinName = "Blue";
            this.uC_AutoArmList1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.uC_AutoArmList1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.uC_AutoArmList1.Name = "uC_AutoArmList1";
            this.uC_AutoArmList1.Size = new System.Drawing.Size(429, 146);
            this.uC_AutoArmList1.TabIndex = 0;
            // 
            // GC_Languages
            // 
            this.GC_Languages.Controls.Add(this.CB_UseDiacriticalMarks);
            this.GC_Languages.Controls.Add(this.CB_Language);
            this.GC_Languages.Controls.Add(this.P_Language);
            this.GC_Languages.Controls.Add(this.CB_LanguageAutomatic);
            this.GC_Languages.Controls.Add(this.L_Language);
            this.GC_Languages.Location = new System.Drawing.Point(345, 453);
            this.GC_Languages.Name = "GC_Languages";
            this.GC_Languages.Size = new System.Drawing.Size(349, 116);
            this.GC_Languages.TabIndex = 60;
            this.GC_Languages.Text = "Language settings";
            // 
            // CB_UseDiacriticalMarks
            // 
            this.CB_UseDiacriticalMarks.AutoSize = true;
            this.CB_UseDiacriticalMarks.Location = new System.Drawing.Point(6, 94);
            this.CB_UseDiacriticalMarks.Name = "CB_UseDiacriticalMarks";
            this.CB_UseDiacriticalMarks.Size = new System.Drawing.Size(136, 17);
            this.CB_UseDiacriticalMarks.TabIndex = 62;
            this.CB_UseDiacriticalMarks.Text = "CB_UseDiacriticalMarks";
            this.CB_UseDiacriticalMarks.UseVisualStyleBackColor = true;
            this.CB_UseDiacriticalMarks.CheckedChanged += new System.EventHandler(this.CB_UseDiacriticalMarks_CheckedChanged);
            // 
            // CB_Language
            // 
            this.CB_Language.Location = new System.Drawing.Point(139, 62);
            this.CB_Language.MenuManager = this.ribbonToolbar;
            this.CB_Language.Name = "CB_Language";
            this.CB_Language.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_Language.Properties.SmallImages = this.I_LangIcons;
            this.CB_Language.Size = new System.Drawing.Size(158, 20);
            this.CB_Language.TabIndex = 61;
            this.CB_Language.SelectedIndexChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // I_LangIcons
            // 
            this.I_LangIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("I_LangIcons.ImageStream")));
            this.I_LangIcons.Images.SetKeyName(0, "audio-volume-muted.png");
            this.I_LangIcons.Images.SetKeyName(1, "audio-volume-high.png");
            // 
            // P_Language
            // 
            this.P_Language.Controls.Add(this.PB_AudioMenu);
            this.P_Language.Controls.Add(this.LC_LanguageV);
            this.P_Language.Location = new System.Drawing.Point(139, 35);
            this.P_Language.Name = "P_Language";
            this.P_Language.Size = new System.Drawing.Size(158, 20);
            this.P_Language.TabIndex = 25;
            this.P_Language.Visible = false;
            // 
            // PB_AudioMenu
            // 
            this.PB_AudioMenu.Location = new System.Drawing.Point(3, 2);
            this.PB_AudioMenu.Name = "PB_AudioMenu";
            this.PB_AudioMenu.Size = new System.Drawing.Size(16, 16);
            this.PB_AudioMenu.TabIndex = 27;
            this.PB_AudioMenu.TabStop = false;
            // 
            // LC_LanguageV
            // 
            this.LC_LanguageV.Location = new System.Drawing.Point(23, 3);
            this.LC_LanguageV.Name = "LC_LanguageV";
            this.LC_LanguageV.Size = new System.Drawing.Size(71, 13);
            this.LC_LanguageV.TabIndex = 26;
            this.LC_LanguageV.Text = "LC_LanguageV";
            // 
            // CB_LanguageAutomatic
            // 
            this.CB_LanguageAutomatic.AutoSize = true;
            this.CB_LanguageAutomatic.Location = new System.Drawing.Point(6, 35);
            this.CB_LanguageAutomatic.Name = "CB_LanguageAutomatic";
            this.CB_LanguageAutomatic.Size = new System.Drawing.Size(140, 17);
            this.CB_LanguageAutomatic.TabIndex = 10;
            this.CB_LanguageAutomatic.Text = "CB_LanguageAutomatic";
            this.CB_LanguageAutomatic.UseVisualStyleBackColor = true;
            this.CB_LanguageAutomatic.CheckedChanged += new System.EventHandler(this.CB_LanguageAutomatic_CheckedChanged);
            // 
            // L_Language
            // 
            this.L_Language.Location = new System.Drawing.Point(6, 65);
            this.L_Language.Name = "L_Language";
            this.L_Language.Size = new System.Drawing.Size(83, 13);
            this.L_Language.TabIndex = 21;
            this.L_Language.Text = "Active langugage";
            // 
            // SB_FactoryReset
            // 
            this.SB_FactoryReset.Location = new System.Drawing.Point(4, 482);
            this.SB_FactoryReset.Name = "SB_FactoryReset";
            this.SB_FactoryReset.Size = new System.Drawing.Size(168, 23);
            this.SB_FactoryReset.TabIndex = 50;
            this.SB_FactoryReset.Text = "SB_FactoryReset";
            this.SB_FactoryReset.Click += new System.EventHandler(this.SB_FactoryReset_Click);
            // 
            // GC_DateTime
            // 
            this.GC_DateTime.Controls.Add(this.DTP_DateTime);
            this.GC_DateTime.Controls.Add(this.BT_SetCurrentTime);
            this.GC_DateTime.Controls.Add(this.LC_DateTime);
            this.GC_DateTime.Location = new System.Drawing.Point(345, 355);
            this.GC_DateTime.Name = "GC_DateTime";
            this.GC_DateTime.Size = new System.Drawing.Size(349, 92);
            this.GC_DateTime.TabIndex = 30;
            this.GC_DateTime.Text = "GC_DateTime";
            // 
            // DTP_DateTime
            // 
            this.DTP_DateTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.DTP_DateTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTP_DateTime.Location = new System.Drawing.Point(83, 26);
            this.DTP_DateTime.Name = "DTP_DateTime";
            this.DTP_DateTime.Size = new System.Drawing.Size(245, 21);
            this.DTP_DateTime.TabIndex = 10;
            this.DTP_DateTime.ValueChanged += new System.EventHandler(this.DTP_DateTime_ValueChanged);
            // 
            // BT_SetCurrentTime
            // 
            this.BT_SetCurrentTime.Location = new System.Drawing.Point(83, 53);
            this.BT_SetCurrentTime.Name = "BT_SetCurrentTime";
            this.BT_SetCurrentTime.Size = new System.Drawing.Size(245, 23);
            this.BT_SetCurrentTime.TabIndex = 20;
            this.BT_SetCurrentTime.Text = "BT_SetCurrentTime";
            this.BT_SetCurrentTime.Click += new System.EventHandler(this.BT_SetCurrentTime_Click);
            // 
            // LC_DateTime
            // 
            this.LC_DateTime.Location = new System.Drawing.Point(5, 30);
            this.LC_DateTime.Name = "LC_DateTime";
            this.LC_DateTime.Size = new System.Drawing.Size(63, 13);
            this.LC_DateTime.TabIndex = 21;
            this.LC_DateTime.Text = "LC_DateTime";
            // 
            // BT_ChangeConfigPassword
            // 
            this.BT_ChangeConfigPassword.Location = new System.Drawing.Point(266, 35);
            this.BT_ChangeConfigPassword.Name = "BT_ChangeConfigPassword";
            this.BT_ChangeConfigPassword.Size = new System.Drawing.Size(273, 23);
            this.BT_ChangeConfigPassword.TabIndex = 4;
            this.BT_ChangeConfigPassword.Text = "BT_ChangeConfigPassword";
            this.BT_ChangeConfigPassword.Click += new System.EventHandler(this.BT_ChangeConfigPassword_Click);
            // 
            // SB_UpdateFirmware
            // 
            this.SB_UpdateFirmware.Image = global::CybeRa.UIBlocks.Configuration.EYE02.Properties.Resources.preferences_system_16_16;
            this.SB_UpdateFirmware.Location = new System.Drawing.Point(4, 453);
            this.SB_UpdateFirmware.Name = "SB_UpdateFirmware";
            this.SB_UpdateFirmware.Size = new System.Drawing.Size(168, 23);
            this.SB_UpdateFirmware.TabIndex = 40;
            this.SB_UpdateFirmware.Text = "SB_UpdateFirmware";
            this.SB_UpdateFirmware.Click += new System.EventHandler(this.SB_UpdateFirmware_Click);
            // 
            // BT_ChangeRemotePassword
            // 
            this.BT_ChangeRemotePassword.Location = new System.Drawing.Point(4, 35);
            this.BT_ChangeRemotePassword.Name = "BT_ChangeRemotePassword";
            this.BT_ChangeRemotePassword.Size = new System.Drawing.Size(252, 23);
            this.BT_ChangeRemotePassword.TabIndex = 3;
            this.BT_ChangeRemotePassword.Text = "BT_ChangeRemotePassword";
            this.BT_ChangeRemotePassword.Click += new System.EventHandler(this.BT_ChangeRemotePassword_Click);
            // 
            // L_PowerMode
            // 
            this.L_PowerMode.AutoSize = true;
            this.L_PowerMode.Location = new System.Drawing.Point(6, 10);
            this.L_PowerMode.Name = "L_PowerMode";
            this.L_PowerMode.Size = new System.Drawing.Size(74, 13);
            this.L_PowerMode.TabIndex = 34;
            this.L_PowerMode.Text = "L_PowerMode";
            // 
            // GC_Indicators
            // 
            this.GC_Indicators.Controls.Add(this.CB_AcusticSignalizationControl);
            this.GC_Indicators.Controls.Add(this.CB_AcusticSignalizationExitDelay);
            this.GC_Indicators.Controls.Add(this.CB_GreenLEDBlinks);
            this.GC_Indicators.Location = new System.Drawing.Point(4, 355);
            this.GC_Indicators.Name = "GC_Indicators";
            this.GC_Indicators.Size = new System.Drawing.Size(335, 92);
            this.GC_Indicators.TabIndex = 20;
            this.GC_Indicators.Text = "Indicators";
            this.GC_Indicators.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // CB_AcusticSignalizationControl
            // 
            this.CB_AcusticSignalizationControl.AutoSize = true;
            this.CB_AcusticSignalizationControl.Location = new System.Drawing.Point(10, 45);
            this.CB_AcusticSignalizationControl.Name = "CB_AcusticSignalizationControl";
            this.CB_AcusticSignalizationControl.Size = new System.Drawing.Size(173, 17);
            this.CB_AcusticSignalizationControl.TabIndex = 10;
            this.CB_AcusticSignalizationControl.Text = "CB_AcusticSignalizationControl";
            this.CB_AcusticSignalizationControl.UseVisualStyleBackColor = true;
            this.CB_AcusticSignalizationControl.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // CB_AcusticSignalizationExitDelay
            // 
            this.CB_AcusticSignalizationExitDelay.AutoSize = true;
            this.CB_AcusticSignalizationExitDelay.Location = new System.Drawing.Point(10, 65);
            this.CB_AcusticSignalizationExitDelay.Name = "CB_AcusticSignalizationExitDelay";
            this.CB_AcusticSignalizationExitDelay.Size = new System.Drawing.Size(183, 17);
            this.CB_AcusticSignalizationExitDelay.TabIndex = 20;
            this.CB_AcusticSignalizationExitDelay.Text = "CB_AcusticSignalizationExitDelay";
            this.CB_AcusticSignalizationExitDelay.UseVisualStyleBackColor = true;
            this.CB_AcusticSignalizationExitDelay.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // CB_GreenLEDBlinks
            // 
            this.CB_GreenLEDBlinks.AutoSize = true;
            this.CB_GreenLEDBlinks.Location = new System.Drawing.Point(10, 24);
            this.CB_GreenLEDBlinks.Name = "CB_GreenLEDBlinks";
            this.CB_GreenLEDBlinks.Size = new System.Drawing.Size(117, 17);
            this.CB_GreenLEDBlinks.TabIndex = 0;
            this.CB_GreenLEDBlinks.Text = "Green LED Blinks...";
            this.CB_GreenLEDBlinks.UseVisualStyleBackColor = true;
            this.CB_GreenLEDBlinks.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // RB_PowerModeBattery
            // 
            this.RB_PowerModeBattery.AutoSize = true;
            this.RB_PowerModeBattery.Location = new System.Drawing.Point(289, 8);
            this.RB_PowerModeBattery.Name = "RB_PowerModeBattery";
            this.RB_PowerModeBattery.Size = new System.Drawing.Size(87, 17);
            this.RB_PowerModeBattery.TabIndex = 2;
            this.RB_PowerModeBattery.TabStop = true;
            this.RB_PowerModeBattery.Text = "radioButton2";
            this.RB_PowerModeBattery.UseVisualStyleBackColor = true;
            this.RB_PowerModeBattery.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // GC_Alarm
            // 
            this.GC_Alarm.Controls.Add(this.L_ExitDelayValueDesc);
            this.GC_Alarm.Controls.Add(this.L_AlertActivityDurationValueDesc);
            this.GC_Alarm.Controls.Add(this.L_BlockOutgoingReportsValueDesc);
            this.GC_Alarm.Controls.Add(this.L_BlockOutgoingReportsValue);
            this.GC_Alarm.Controls.Add(this.CB_DOUBLE_ALERT_ALARM);
            this.GC_Alarm.Controls.Add(this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT);
            this.GC_Alarm.Controls.Add(this.CB_WRITE_ALERTS_TO_EVENT_LOG);
            this.GC_Alarm.Controls.Add(this.TB_BlockOutgoingReports);
            this.GC_Alarm.Controls.Add(this.TB_AlertActivityDuration);
            this.GC_Alarm.Controls.Add(this.TB_MaximumAlarms);
            this.GC_Alarm.Controls.Add(this.TB_ExitDelay);
            this.GC_Alarm.Controls.Add(this.L_BlockOutgoingReports);
            this.GC_Alarm.Controls.Add(this.L_AlertActivityDurationValue);
            this.GC_Alarm.Controls.Add(this.L_AlertActivityDuration);
            this.GC_Alarm.Controls.Add(this.L_MaximumAlarmsValue);
            this.GC_Alarm.Controls.Add(this.L_ExitDelayValue);
            this.GC_Alarm.Controls.Add(this.L_MaximumAlarms);
            this.GC_Alarm.Controls.Add(this.L_ExitDelay);
            this.GC_Alarm.Location = new System.Drawing.Point(4, 64);
            this.GC_Alarm.Name = "GC_Alarm";
            this.GC_Alarm.Size = new System.Drawing.Size(690, 285);
            this.GC_Alarm.TabIndex = 10;
            this.GC_Alarm.Text = "Alarm";
            this.GC_Alarm.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // L_ExitDelayValueDesc
            // 
            this.L_ExitDelayValueDesc.Location = new System.Drawing.Point(574, 20);
            this.L_ExitDelayValueDesc.Name = "L_ExitDelayValueDesc";
            this.L_ExitDelayValueDesc.Size = new System.Drawing.Size(109, 23);
            this.L_ExitDelayValueDesc.TabIndex = 50;
            this.L_ExitDelayValueDesc.Text = "seconds";
            this.L_ExitDelayValueDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_AlertActivityDurationValueDesc
            // 
            this.L_AlertActivityDurationValueDesc.Location = new System.Drawing.Point(574, 120);
            this.L_AlertActivityDurationValueDesc.Name = "L_AlertActivityDurationValueDesc";
            this.L_AlertActivityDurationValueDesc.Size = new System.Drawing.Size(109, 23);
            this.L_AlertActivityDurationValueDesc.TabIndex = 49;
            this.L_AlertActivityDurationValueDesc.Text = "seconds";
            this.L_AlertActivityDurationValueDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_BlockOutgoingReportsValueDesc
            // 
            this.L_BlockOutgoingReportsValueDesc.Location = new System.Drawing.Point(574, 171);
            this.L_BlockOutgoingReportsValueDesc.Name = "L_BlockOutgoingReportsValueDesc";
            this.L_BlockOutgoingReportsValueDesc.Size = new System.Drawing.Size(109, 23);
            this.L_BlockOutgoingReportsValueDesc.TabIndex = 48;
            this.L_BlockOutgoingReportsValueDesc.Text = "seconds";
            this.L_BlockOutgoingReportsValueDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_BlockOutgoingReportsValue
            // 
            this.L_BlockOutgoingReportsValue.Location = new System.Drawing.Point(543, 171);
            this.L_BlockOutgoingReportsValue.Name = "L_BlockOutgoingReportsValue";
            this.L_BlockOutgoingReportsValue.Size = new System.Drawing.Size(25, 23);
            this.L_BlockOutgoingReportsValue.TabIndex = 46;
            this.L_BlockOutgoingReportsValue.Text = "0";
            this.L_BlockOutgoingReportsValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CB_DOUBLE_ALERT_ALARM
            // 
            this.CB_DOUBLE_ALERT_ALARM.AutoSize = true;
            this.CB_DOUBLE_ALERT_ALARM.Location = new System.Drawing.Point(5, 259);
            this.CB_DOUBLE_ALERT_ALARM.Name = "CB_DOUBLE_ALERT_ALARM";
            this.CB_DOUBLE_ALERT_ALARM.Size = new System.Drawing.Size(161, 17);
            this.CB_DOUBLE_ALERT_ALARM.TabIndex = 60;
            this.CB_DOUBLE_ALERT_ALARM.Text = "CB_DOUBLE_ALERT_ALARM";
            this.CB_DOUBLE_ALERT_ALARM.UseVisualStyleBackColor = true;
            this.CB_DOUBLE_ALERT_ALARM.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT
            // 
            this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.AutoSize = true;
            this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.Location = new System.Drawing.Point(5, 236);
            this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.Name = "CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT";
            this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.Size = new System.Drawing.Size(281, 17);
            this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.TabIndex = 50;
            this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.Text = "CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT";
            this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.UseVisualStyleBackColor = true;
            this.CB_INCREASE_DETECTORS_SENSITIVITY_IN_ALERT.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // CB_WRITE_ALERTS_TO_EVENT_LOG
            // 
            this.CB_WRITE_ALERTS_TO_EVENT_LOG.AutoSize = true;
            this.CB_WRITE_ALERTS_TO_EVENT_LOG.Location = new System.Drawing.Point(5, 213);
            this.CB_WRITE_ALERTS_TO_EVENT_LOG.Name = "CB_WRITE_ALERTS_TO_EVENT_LOG";
            this.CB_WRITE_ALERTS_TO_EVENT_LOG.Size = new System.Drawing.Size(204, 17);
            this.CB_WRITE_ALERTS_TO_EVENT_LOG.TabIndex = 40;
            this.CB_WRITE_ALERTS_TO_EVENT_LOG.Text = "CB_WRITE_ALERTS_TO_EVENT_LOG";
            this.CB_WRITE_ALERTS_TO_EVENT_LOG.UseVisualStyleBackColor = true;
            this.CB_WRITE_ALERTS_TO_EVENT_LOG.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TB_BlockOutgoingReports
            // 
            this.TB_BlockOutgoingReports.BackColor = System.Drawing.Color.Transparent;
            this.TB_BlockOutgoingReports.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_BlockOutgoingReports.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_BlockOutgoingReports.DefinedColors")));
            this.TB_BlockOutgoingReports.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_BlockOutgoingReports.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_BlockOutgoingReports.IndentHeight = 6;
            this.TB_BlockOutgoingReports.Location = new System.Drawing.Point(330, 169);
            this.TB_BlockOutgoingReports.Maximum = 16;
            this.TB_BlockOutgoingReports.MaximumLimit = 16;
            this.TB_BlockOutgoingReports.Minimum = 0;
            this.TB_BlockOutgoingReports.MinimumLimit = 0;
            this.TB_BlockOutgoingReports.Name = "TB_BlockOutgoingReports";
            this.TB_BlockOutgoingReports.PositionMarkedByArrow = -1;
            this.TB_BlockOutgoingReports.Size = new System.Drawing.Size(213, 33);
            this.TB_BlockOutgoingReports.TabIndex = 30;
            this.TB_BlockOutgoingReports.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_BlockOutgoingReports.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_BlockOutgoingReports.TickHeight = 4;
            this.TB_BlockOutgoingReports.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_BlockOutgoingReports.TickTexts")));
            this.TB_BlockOutgoingReports.TickTextSpace = 0;
            this.TB_BlockOutgoingReports.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_BlockOutgoingReports.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_BlockOutgoingReports.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_BlockOutgoingReports.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_BlockOutgoingReports.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_BlockOutgoingReports.TrackLineHeight = 8;
            this.TB_BlockOutgoingReports.Value = 0;
            this.TB_BlockOutgoingReports.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_BlockOutgoingReports_ValueChanged);
            // 
            // TB_AlertActivityDuration
            // 
            this.TB_AlertActivityDuration.BackColor = System.Drawing.Color.Transparent;
            this.TB_AlertActivityDuration.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_AlertActivityDuration.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_AlertActivityDuration.DefinedColors")));
            this.TB_AlertActivityDuration.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_AlertActivityDuration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_AlertActivityDuration.IndentHeight = 6;
            this.TB_AlertActivityDuration.Location = new System.Drawing.Point(330, 118);
            this.TB_AlertActivityDuration.Maximum = 16;
            this.TB_AlertActivityDuration.MaximumLimit = 16;
            this.TB_AlertActivityDuration.Minimum = 0;
            this.TB_AlertActivityDuration.MinimumLimit = 0;
            this.TB_AlertActivityDuration.Name = "TB_AlertActivityDuration";
            this.TB_AlertActivityDuration.PositionMarkedByArrow = -1;
            this.TB_AlertActivityDuration.Size = new System.Drawing.Size(213, 33);
            this.TB_AlertActivityDuration.TabIndex = 20;
            this.TB_AlertActivityDuration.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_AlertActivityDuration.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_AlertActivityDuration.TickHeight = 4;
            this.TB_AlertActivityDuration.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_AlertActivityDuration.TickTexts")));
            this.TB_AlertActivityDuration.TickTextSpace = 0;
            this.TB_AlertActivityDuration.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_AlertActivityDuration.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_AlertActivityDuration.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_AlertActivityDuration.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_AlertActivityDuration.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_AlertActivityDuration.TrackLineHeight = 8;
            this.TB_AlertActivityDuration.Value = 0;
            this.TB_AlertActivityDuration.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_AlertActivityDuration_ValueChanged);
            // 
            // TB_MaximumAlarms
            // 
            this.TB_MaximumAlarms.BackColor = System.Drawing.Color.Transparent;
            this.TB_MaximumAlarms.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_MaximumAlarms.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_MaximumAlarms.DefinedColors")));
            this.TB_MaximumAlarms.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_MaximumAlarms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_MaximumAlarms.IndentHeight = 6;
            this.TB_MaximumAlarms.Location = new System.Drawing.Point(330, 67);
            this.TB_MaximumAlarms.Maximum = 13;
            this.TB_MaximumAlarms.MaximumLimit = 13;
            this.TB_MaximumAlarms.Minimum = 0;
            this.TB_MaximumAlarms.MinimumLimit = 0;
            this.TB_MaximumAlarms.Name = "TB_MaximumAlarms";
            this.TB_MaximumAlarms.PositionMarkedByArrow = -1;
            this.TB_MaximumAlarms.Size = new System.Drawing.Size(213, 33);
            this.TB_MaximumAlarms.TabIndex = 10;
            this.TB_MaximumAlarms.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_MaximumAlarms.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_MaximumAlarms.TickHeight = 4;
            this.TB_MaximumAlarms.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_MaximumAlarms.TickTexts")));
            this.TB_MaximumAlarms.TickTextSpace = 0;
            this.TB_MaximumAlarms.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_MaximumAlarms.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_MaximumAlarms.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_MaximumAlarms.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_MaximumAlarms.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_MaximumAlarms.TrackLineHeight = 8;
            this.TB_MaximumAlarms.Value = 0;
            this.TB_MaximumAlarms.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_MaximumAlarms_ValueChanged);
            // 
            // TB_ExitDelay
            // 
            this.TB_ExitDelay.BackColor = System.Drawing.Color.Transparent;
            this.TB_ExitDelay.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_ExitDelay.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_ExitDelay.DefinedColors")));
            this.TB_ExitDelay.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_ExitDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_ExitDelay.IndentHeight = 6;
            this.TB_ExitDelay.Location = new System.Drawing.Point(330, 18);
            this.TB_ExitDelay.Maximum = 12;
            this.TB_ExitDelay.MaximumLimit = 12;
            this.TB_ExitDelay.Minimum = 0;
            this.TB_ExitDelay.MinimumLimit = 0;
            this.TB_ExitDelay.Name = "TB_ExitDelay";
            this.TB_ExitDelay.PositionMarkedByArrow = -1;
            this.TB_ExitDelay.Size = new System.Drawing.Size(213, 28);
            this.TB_ExitDelay.TabIndex = 0;
            this.TB_ExitDelay.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_ExitDelay.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_ExitDelay.TickFrequency = 10;
            this.TB_ExitDelay.TickHeight = 4;
            this.TB_ExitDelay.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_ExitDelay.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_ExitDelay.TickTexts")));
            this.TB_ExitDelay.TickTextSpace = 0;
            this.TB_ExitDelay.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_ExitDelay.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_ExitDelay.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_ExitDelay.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_ExitDelay.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_ExitDelay.TrackLineHeight = 8;
            this.TB_ExitDelay.Value = 0;
            this.TB_ExitDelay.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_ExitDelay_ValueChanged);
            // 
            // L_BlockOutgoingReports
            // 
            this.L_BlockOutgoingReports.Location = new System.Drawing.Point(5, 176);
            this.L_BlockOutgoingReports.Name = "L_BlockOutgoingReports";
            this.L_BlockOutgoingReports.Size = new System.Drawing.Size(202, 13);
            this.L_BlockOutgoingReports.TabIndex = 31;
            this.L_BlockOutgoingReports.Text = "Block outgoing reports after first alarm for";
            // 
            // L_AlertActivityDurationValue
            // 
            this.L_AlertActivityDurationValue.Location = new System.Drawing.Point(539, 120);
            this.L_AlertActivityDurationValue.Name = "L_AlertActivityDurationValue";
            this.L_AlertActivityDurationValue.Size = new System.Drawing.Size(29, 23);
            this.L_AlertActivityDurationValue.TabIndex = 30;
            this.L_AlertActivityDurationValue.Text = "0";
            this.L_AlertActivityDurationValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_AlertActivityDuration
            // 
            this.L_AlertActivityDuration.Location = new System.Drawing.Point(6, 125);
            this.L_AlertActivityDuration.Name = "L_AlertActivityDuration";
            this.L_AlertActivityDuration.Size = new System.Drawing.Size(104, 13);
            this.L_AlertActivityDuration.TabIndex = 27;
            this.L_AlertActivityDuration.Text = "Alert activity duration";
            // 
            // L_MaximumAlarmsValue
            // 
            this.L_MaximumAlarmsValue.Location = new System.Drawing.Point(555, 69);
            this.L_MaximumAlarmsValue.Name = "L_MaximumAlarmsValue";
            this.L_MaximumAlarmsValue.Size = new System.Drawing.Size(130, 23);
            this.L_MaximumAlarmsValue.TabIndex = 26;
            this.L_MaximumAlarmsValue.Text = "0";
            this.L_MaximumAlarmsValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_ExitDelayValue
            // 
            this.L_ExitDelayValue.Location = new System.Drawing.Point(543, 20);
            this.L_ExitDelayValue.Name = "L_ExitDelayValue";
            this.L_ExitDelayValue.Size = new System.Drawing.Size(24, 23);
            this.L_ExitDelayValue.TabIndex = 23;
            this.L_ExitDelayValue.Text = "0";
            this.L_ExitDelayValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // L_MaximumAlarms
            // 
            this.L_MaximumAlarms.Location = new System.Drawing.Point(5, 76);
            this.L_MaximumAlarms.Name = "L_MaximumAlarms";
            this.L_MaximumAlarms.Size = new System.Drawing.Size(179, 13);
            this.L_MaximumAlarms.TabIndex = 1;
            this.L_MaximumAlarms.Text = "Maximum alarms in one setting period";
            // 
            // L_ExitDelay
            // 
            this.L_ExitDelay.Location = new System.Drawing.Point(6, 25);
            this.L_ExitDelay.Name = "L_ExitDelay";
            this.L_ExitDelay.Size = new System.Drawing.Size(47, 13);
            this.L_ExitDelay.TabIndex = 0;
            this.L_ExitDelay.Text = "Exit delay";
            // 
            // RB_PowerModeNormal
            // 
            this.RB_PowerModeNormal.AutoSize = true;
            this.RB_PowerModeNormal.Location = new System.Drawing.Point(169, 8);
            this.RB_PowerModeNormal.Name = "RB_PowerModeNormal";
            this.RB_PowerModeNormal.Size = new System.Drawing.Size(87, 17);
            this.RB_PowerModeNormal.TabIndex = 1;
            this.RB_PowerModeNormal.TabStop = true;
            this.RB_PowerModeNormal.Text = "radioButton1";
            this.RB_PowerModeNormal.UseVisualStyleBackColor = true;
            this.RB_PowerModeNormal.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TP_Camera
            // 
            this.TP_Camera.Controls.Add(this.xtraScrollableControl4);
            this.TP_Camera.Name = "TP_Camera";
            this.TP_Camera.Size = new System.Drawing.Size(1055, 616);
            this.TP_Camera.Text = "Camera";
            // 
            // xtraScrollableControl4
            // 
            this.xtraScrollableControl4.Controls.Add(this.GC_Emails);
            this.xtraScrollableControl4.Controls.Add(this.GC_Image);
            this.xtraScrollableControl4.Controls.Add(this.GC_Snap);
            this.xtraScrollableControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl4.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl4.Name = "xtraScrollableControl4";
            this.xtraScrollableControl4.Size = new System.Drawing.Size(1055, 616);
            this.xtraScrollableControl4.TabIndex = 21;
            this.xtraScrollableControl4.Click += new System.EventHandler(this.Tab_Click);
            // 
            // GC_Emails
            // 
            this.GC_Emails.Controls.Add(this.CB_SEND_VIDEO_AS_SEPARETE_JPEG);
            this.GC_Emails.Controls.Add(this.CB_ImageFormat);
            this.GC_Emails.Controls.Add(this.LC_ImageFormat);
            this.GC_Emails.Controls.Add(this.LC_KB_EMAIL);
            this.GC_Emails.Controls.Add(this.SE_MAX_EMAIL);
            this.GC_Emails.Controls.Add(this.L_MAX_EMAIL);
            this.GC_Emails.Controls.Add(this.TE_SMTP_FROM);
            this.GC_Emails.Controls.Add(this.LC_SMTP_FROM);
            this.GC_Emails.Location = new System.Drawing.Point(4, 412);
            this.GC_Emails.Name = "GC_Emails";
            this.GC_Emails.Size = new System.Drawing.Size(832, 102);
            this.GC_Emails.TabIndex = 21;
            this.GC_Emails.Text = "Emails";
            // 
            // CB_SEND_VIDEO_AS_SEPARETE_JPEG
            // 
            this.CB_SEND_VIDEO_AS_SEPARETE_JPEG.Location = new System.Drawing.Point(7, 27);
            this.CB_SEND_VIDEO_AS_SEPARETE_JPEG.Name = "CB_SEND_VIDEO_AS_SEPARETE_JPEG";
            this.CB_SEND_VIDEO_AS_SEPARETE_JPEG.Properties.AutoWidth = true;
            this.CB_SEND_VIDEO_AS_SEPARETE_JPEG.Properties.Caption = "CB_SEND_VIDEO_AS_SEPARETE_JPEG";
            this.CB_SEND_VIDEO_AS_SEPARETE_JPEG.Size = new System.Drawing.Size(210, 19);
            this.CB_SEND_VIDEO_AS_SEPARETE_JPEG.TabIndex = 71;
            this.CB_SEND_VIDEO_AS_SEPARETE_JPEG.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // CB_ImageFormat
            // 
            this.CB_ImageFormat.Location = new System.Drawing.Point(613, 49);
            this.CB_ImageFormat.Name = "CB_ImageFormat";
            this.CB_ImageFormat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_ImageFormat.Size = new System.Drawing.Size(119, 20);
            this.CB_ImageFormat.TabIndex = 50;
            this.CB_ImageFormat.Visible = false;
            this.CB_ImageFormat.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_ImageFormat
            // 
            this.LC_ImageFormat.Location = new System.Drawing.Point(449, 56);
            this.LC_ImageFormat.Name = "LC_ImageFormat";
            this.LC_ImageFormat.Size = new System.Drawing.Size(82, 13);
            this.LC_ImageFormat.TabIndex = 49;
            this.LC_ImageFormat.Text = "LC_ImageFormat";
            this.LC_ImageFormat.Visible = false;
            // 
            // LC_KB_EMAIL
            // 
            this.LC_KB_EMAIL.Location = new System.Drawing.Point(246, 80);
            this.LC_KB_EMAIL.Name = "LC_KB_EMAIL";
            this.LC_KB_EMAIL.Size = new System.Drawing.Size(11, 13);
            this.LC_KB_EMAIL.TabIndex = 48;
            this.LC_KB_EMAIL.Text = "kB";
            // 
            // SE_MAX_EMAIL
            // 
            this.SE_MAX_EMAIL.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SE_MAX_EMAIL.Location = new System.Drawing.Point(173, 77);
            this.SE_MAX_EMAIL.MenuManager = this.ribbonToolbar;
            this.SE_MAX_EMAIL.Name = "SE_MAX_EMAIL";
            this.SE_MAX_EMAIL.Properties.IsFloatValue = false;
            this.SE_MAX_EMAIL.Properties.Mask.EditMask = "N00";
            this.SE_MAX_EMAIL.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.SE_MAX_EMAIL.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SE_MAX_EMAIL.Size = new System.Drawing.Size(67, 20);
            this.SE_MAX_EMAIL.TabIndex = 47;
            this.SE_MAX_EMAIL.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // L_MAX_EMAIL
            // 
            this.L_MAX_EMAIL.Location = new System.Drawing.Point(12, 79);
            this.L_MAX_EMAIL.Name = "L_MAX_EMAIL";
            this.L_MAX_EMAIL.Size = new System.Drawing.Size(68, 13);
            this.L_MAX_EMAIL.TabIndex = 46;
            this.L_MAX_EMAIL.Text = "L_MAX_EMAIL";
            // 
            // TE_SMTP_FROM
            // 
            this.TE_SMTP_FROM.EditValue = "";
            this.TE_SMTP_FROM.Location = new System.Drawing.Point(173, 51);
            this.TE_SMTP_FROM.Name = "TE_SMTP_FROM";
            this.TE_SMTP_FROM.Size = new System.Drawing.Size(138, 20);
            this.TE_SMTP_FROM.TabIndex = 45;
            this.TE_SMTP_FROM.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_SMTP_FROM
            // 
            this.LC_SMTP_FROM.Location = new System.Drawing.Point(12, 56);
            this.LC_SMTP_FROM.Name = "LC_SMTP_FROM";
            this.LC_SMTP_FROM.Size = new System.Drawing.Size(55, 13);
            this.LC_SMTP_FROM.TabIndex = 44;
            this.LC_SMTP_FROM.Text = "\"from\" mail:";
            // 
            // GC_Image
            // 
            this.GC_Image.Controls.Add(this.CBE_Pregriger);
            this.GC_Image.Controls.Add(this.LC_Pregriger);
            this.GC_Image.Controls.Add(this.CE_LastWATCHDataProtection);
            this.GC_Image.Controls.Add(this.CB_ImageQuality);
            this.GC_Image.Controls.Add(this.CBE_ImageSize);
            this.GC_Image.Controls.Add(this.SB_AdvancedImageSettings);
            this.GC_Image.Controls.Add(this.CE_RecordVideoInSleep);
            this.GC_Image.Controls.Add(this.CE_InsertTimeStamp);
            this.GC_Image.Controls.Add(this.CB_NightVision);
            this.GC_Image.Controls.Add(this.L_ImageSize);
            this.GC_Image.Controls.Add(this.L_ImageQuality);
            this.GC_Image.Location = new System.Drawing.Point(3, 192);
            this.GC_Image.Name = "GC_Image";
            this.GC_Image.Size = new System.Drawing.Size(832, 214);
            this.GC_Image.TabIndex = 10;
            this.GC_Image.Text = "Image";
            this.GC_Image.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // CBE_Pregriger
            // 
            this.CBE_Pregriger.Location = new System.Drawing.Point(398, 73);
            this.CBE_Pregriger.Name = "CBE_Pregriger";
            this.CBE_Pregriger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CBE_Pregriger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CBE_Pregriger.Size = new System.Drawing.Size(123, 20);
            this.CBE_Pregriger.TabIndex = 78;
            this.CBE_Pregriger.SelectedIndexChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_Pregriger
            // 
            this.LC_Pregriger.Location = new System.Drawing.Point(9, 74);
            this.LC_Pregriger.Name = "LC_Pregriger";
            this.LC_Pregriger.Size = new System.Drawing.Size(62, 13);
            this.LC_Pregriger.TabIndex = 77;
            this.LC_Pregriger.Text = "LC_Pregriger";
            // 
            // CE_LastWATCHDataProtection
            // 
            this.CE_LastWATCHDataProtection.Location = new System.Drawing.Point(5, 158);
            this.CE_LastWATCHDataProtection.Name = "CE_LastWATCHDataProtection";
            this.CE_LastWATCHDataProtection.Properties.AutoWidth = true;
            this.CE_LastWATCHDataProtection.Properties.Caption = "CE_LastWATCHDataProtection";
            this.CE_LastWATCHDataProtection.Size = new System.Drawing.Size(171, 19);
            this.CE_LastWATCHDataProtection.TabIndex = 76;
            this.CE_LastWATCHDataProtection.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // CB_ImageQuality
            // 
            this.CB_ImageQuality.Location = new System.Drawing.Point(398, 47);
            this.CB_ImageQuality.Name = "CB_ImageQuality";
            this.CB_ImageQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_ImageQuality.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CB_ImageQuality.Size = new System.Drawing.Size(123, 20);
            this.CB_ImageQuality.TabIndex = 75;
            this.CB_ImageQuality.SelectedIndexChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // CBE_ImageSize
            // 
            this.CBE_ImageSize.Location = new System.Drawing.Point(398, 23);
            this.CBE_ImageSize.Name = "CBE_ImageSize";
            this.CBE_ImageSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CBE_ImageSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CBE_ImageSize.Size = new System.Drawing.Size(123, 20);
            this.CBE_ImageSize.TabIndex = 74;
            this.CBE_ImageSize.SelectedIndexChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // SB_AdvancedImageSettings
            // 
            this.SB_AdvancedImageSettings.Location = new System.Drawing.Point(9, 185);
            this.SB_AdvancedImageSettings.Name = "SB_AdvancedImageSettings";
            this.SB_AdvancedImageSettings.Size = new System.Drawing.Size(248, 23);
            this.SB_AdvancedImageSettings.TabIndex = 71;
            this.SB_AdvancedImageSettings.Text = "Advanced image settings";
            this.SB_AdvancedImageSettings.Click += new System.EventHandler(this.SB_AdvancedImageSettings_Click);
            // 
            // CE_RecordVideoInSleep
            // 
            this.CE_RecordVideoInSleep.Location = new System.Drawing.Point(5, 137);
            this.CE_RecordVideoInSleep.Name = "CE_RecordVideoInSleep";
            this.CE_RecordVideoInSleep.Properties.AutoWidth = true;
            this.CE_RecordVideoInSleep.Properties.Caption = "CE_RecordVideoInSleep";
            this.CE_RecordVideoInSleep.Size = new System.Drawing.Size(138, 19);
            this.CE_RecordVideoInSleep.TabIndex = 70;
            this.CE_RecordVideoInSleep.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // CE_InsertTimeStamp
            // 
            this.CE_InsertTimeStamp.Location = new System.Drawing.Point(5, 116);
            this.CE_InsertTimeStamp.Name = "CE_InsertTimeStamp";
            this.CE_InsertTimeStamp.Properties.AutoWidth = true;
            this.CE_InsertTimeStamp.Properties.Caption = "CE_InsertTimeStamp";
            this.CE_InsertTimeStamp.Size = new System.Drawing.Size(123, 19);
            this.CE_InsertTimeStamp.TabIndex = 60;
            this.CE_InsertTimeStamp.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // CB_NightVision
            // 
            this.CB_NightVision.Location = new System.Drawing.Point(5, 95);
            this.CB_NightVision.Name = "CB_NightVision";
            this.CB_NightVision.Properties.AutoWidth = true;
            this.CB_NightVision.Properties.Caption = "CB_NightVision";
            this.CB_NightVision.Size = new System.Drawing.Size(94, 19);
            this.CB_NightVision.TabIndex = 50;
            this.CB_NightVision.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // L_ImageSize
            // 
            this.L_ImageSize.Location = new System.Drawing.Point(9, 27);
            this.L_ImageSize.Name = "L_ImageSize";
            this.L_ImageSize.Size = new System.Drawing.Size(60, 13);
            this.L_ImageSize.TabIndex = 6;
            this.L_ImageSize.Text = "IMAGE_SIZE";
            // 
            // L_ImageQuality
            // 
            this.L_ImageQuality.Location = new System.Drawing.Point(9, 50);
            this.L_ImageQuality.Name = "L_ImageQuality";
            this.L_ImageQuality.Size = new System.Drawing.Size(75, 13);
            this.L_ImageQuality.TabIndex = 14;
            this.L_ImageQuality.Text = "L_ImageQuality";
            // 
            // GC_Snap
            // 
            this.GC_Snap.Controls.Add(this.LC_FrameRateMaxPosible);
            this.GC_Snap.Controls.Add(this.LC_MaximumRecordTimeExceeded);
            this.GC_Snap.Controls.Add(this.TB_CaptureVideoAfterAlarm);
            this.GC_Snap.Controls.Add(this.L_SnapDelayValue);
            this.GC_Snap.Controls.Add(this.LC_CAPTUREVIDEOAFTERALARM);
            this.GC_Snap.Controls.Add(this.TB_SNAPDELAY);
            this.GC_Snap.Controls.Add(this.CB_OnlySnapshots);
            this.GC_Snap.Controls.Add(this.L_CaptureVideoAfterAlarmValue);
            this.GC_Snap.Controls.Add(this.L_SnapDelay);
            this.GC_Snap.Location = new System.Drawing.Point(3, 3);
            this.GC_Snap.Name = "GC_Snap";
            this.GC_Snap.Size = new System.Drawing.Size(828, 183);
            this.GC_Snap.TabIndex = 0;
            this.GC_Snap.Text = "Snap";
            this.GC_Snap.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // LC_FrameRateMaxPosible
            // 
            this.LC_FrameRateMaxPosible.AllowHtmlString = true;
            this.LC_FrameRateMaxPosible.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LC_FrameRateMaxPosible.Appearance.ForeColor = System.Drawing.Color.Black;
            this.LC_FrameRateMaxPosible.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.LC_FrameRateMaxPosible.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LC_FrameRateMaxPosible.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_FrameRateMaxPosible.Location = new System.Drawing.Point(404, 57);
            this.LC_FrameRateMaxPosible.Name = "LC_FrameRateMaxPosible";
            this.LC_FrameRateMaxPosible.Size = new System.Drawing.Size(419, 37);
            this.LC_FrameRateMaxPosible.TabIndex = 47;
            this.LC_FrameRateMaxPosible.Text = "LC_FrameRateMaxPosible";
            this.LC_FrameRateMaxPosible.Visible = false;
            // 
            // LC_MaximumRecordTimeExceeded
            // 
            this.LC_MaximumRecordTimeExceeded.AllowHtmlString = true;
            this.LC_MaximumRecordTimeExceeded.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LC_MaximumRecordTimeExceeded.Appearance.ForeColor = System.Drawing.Color.Black;
            this.LC_MaximumRecordTimeExceeded.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.LC_MaximumRecordTimeExceeded.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.LC_MaximumRecordTimeExceeded.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LC_MaximumRecordTimeExceeded.Location = new System.Drawing.Point(404, 126);
            this.LC_MaximumRecordTimeExceeded.Name = "LC_MaximumRecordTimeExceeded";
            this.LC_MaximumRecordTimeExceeded.Size = new System.Drawing.Size(419, 37);
            this.LC_MaximumRecordTimeExceeded.TabIndex = 46;
            this.LC_MaximumRecordTimeExceeded.Text = "LC_MaximumRecordTimeExceeded";
            this.LC_MaximumRecordTimeExceeded.Visible = false;
            this.LC_MaximumRecordTimeExceeded.Click += new System.EventHandler(this.LC_MaximumRecordTimeExceeded_Click);
            // 
            // TB_CaptureVideoAfterAlarm
            // 
            this.TB_CaptureVideoAfterAlarm.BackColor = System.Drawing.Color.Transparent;
            this.TB_CaptureVideoAfterAlarm.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_CaptureVideoAfterAlarm.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_CaptureVideoAfterAlarm.DefinedColors")));
        }
    }
}
