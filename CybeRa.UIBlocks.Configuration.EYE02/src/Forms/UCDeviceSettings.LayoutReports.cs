/*
 * Sets layout, limits and change handlers for the snapshot, report-grid and GSM controls.
 */
namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    partial class UCDeviceSettings
    {
        #region Component Designer generated code

        /// <summary>
        /// Band and column ImageIndex values 0 to 3 select the call, sms, mms and email icons in
        /// IC_ReportChannels.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDeviceSettings));
            this.TB_CaptureVideoAfterAlarm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_CaptureVideoAfterAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_CaptureVideoAfterAlarm.IndentHeight = ((byte)(6));
            this.TB_CaptureVideoAfterAlarm.Location = new System.Drawing.Point(398, 91);
            this.TB_CaptureVideoAfterAlarm.Maximum = 18;
            this.TB_CaptureVideoAfterAlarm.MaximumLimit = 18;
            this.TB_CaptureVideoAfterAlarm.Minimum = 0;
            this.TB_CaptureVideoAfterAlarm.MinimumLimit = 0;
            this.TB_CaptureVideoAfterAlarm.Name = "TB_CaptureVideoAfterAlarm";
            this.TB_CaptureVideoAfterAlarm.PositionMarkedByArrow = -1;
            this.TB_CaptureVideoAfterAlarm.Size = new System.Drawing.Size(204, 33);
            this.TB_CaptureVideoAfterAlarm.TabIndex = 10;
            this.TB_CaptureVideoAfterAlarm.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_CaptureVideoAfterAlarm.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_CaptureVideoAfterAlarm.TickHeight = ((byte)(4));
            this.TB_CaptureVideoAfterAlarm.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_CaptureVideoAfterAlarm.TickTexts")));
            this.TB_CaptureVideoAfterAlarm.TickTextSpace = ((byte)(0));
            this.TB_CaptureVideoAfterAlarm.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_CaptureVideoAfterAlarm.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_CaptureVideoAfterAlarm.TrackLineColor1 = System.Drawing.Color.ForestGreen;
            this.TB_CaptureVideoAfterAlarm.TrackLineColor2 = System.Drawing.SystemColors.ControlDark;
            this.TB_CaptureVideoAfterAlarm.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_CaptureVideoAfterAlarm.TrackLineHeight = ((byte)(8));
            this.TB_CaptureVideoAfterAlarm.Value = 0;
            this.TB_CaptureVideoAfterAlarm.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.TB_CaptureVideoAfterAlarm_ValueChanged);
            this.L_SnapDelayValue.Location = new System.Drawing.Point(617, 26);
            this.L_SnapDelayValue.Name = "L_SnapDelayValue";
            this.L_SnapDelayValue.Size = new System.Drawing.Size(206, 23);
            this.L_SnapDelayValue.TabIndex = 45;
            this.L_SnapDelayValue.Text = "0";
            this.L_SnapDelayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LC_CAPTUREVIDEOAFTERALARM.Location = new System.Drawing.Point(8, 97);
            this.LC_CAPTUREVIDEOAFTERALARM.Name = "LC_CAPTUREVIDEOAFTERALARM";
            this.LC_CAPTUREVIDEOAFTERALARM.Size = new System.Drawing.Size(161, 13);
            this.LC_CAPTUREVIDEOAFTERALARM.TabIndex = 43;
            this.LC_CAPTUREVIDEOAFTERALARM.Text = "LC_CAPTUREVIDEOAFTERALARM";
            this.TB_SNAPDELAY.BackColor = System.Drawing.Color.Transparent;
            this.TB_SNAPDELAY.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.TB_SNAPDELAY.DefinedColors = ((System.Collections.Hashtable)(resources.GetObject("TB_SNAPDELAY.DefinedColors")));
            this.TB_SNAPDELAY.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_SNAPDELAY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.TB_SNAPDELAY.IndentHeight = ((byte)(6));
            this.TB_SNAPDELAY.Location = new System.Drawing.Point(398, 22);
            this.TB_SNAPDELAY.Maximum = 7;
            this.TB_SNAPDELAY.MaximumLimit = 7;
            this.TB_SNAPDELAY.Minimum = 0;
            this.TB_SNAPDELAY.MinimumLimit = 0;
            this.TB_SNAPDELAY.Name = "TB_SNAPDELAY";
            this.TB_SNAPDELAY.PositionMarkedByArrow = -1;
            this.TB_SNAPDELAY.Size = new System.Drawing.Size(204, 33);
            this.TB_SNAPDELAY.TabIndex = 0;
            this.TB_SNAPDELAY.TextTickStyle = System.Windows.Forms.TickStyle.None;
            this.TB_SNAPDELAY.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.TB_SNAPDELAY.TickHeight = ((byte)(4));
            this.TB_SNAPDELAY.TickTexts = ((System.Collections.Hashtable)(resources.GetObject("TB_SNAPDELAY.TickTexts")));
            this.TB_SNAPDELAY.TickTextSpace = ((byte)(0));
            this.TB_SNAPDELAY.TrackBarStyle = CybeRa.Components.TrackBar.eTrackBarStyle.movingMarkerAtValueStart;
            this.TB_SNAPDELAY.TrackerColor = System.Drawing.Color.ForestGreen;
            this.TB_SNAPDELAY.TrackerSize = new System.Drawing.Size(16, 16);
            this.TB_SNAPDELAY.TrackLineColor1 = System.Drawing.Color.Red;
            this.TB_SNAPDELAY.TrackLineColor2 = System.Drawing.Color.ForestGreen;
            this.TB_SNAPDELAY.TrackLineColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.TB_SNAPDELAY.TrackLineHeight = ((byte)(8));
            this.TB_SNAPDELAY.Value = 0;
            this.TB_SNAPDELAY.ValueChanged += new CybeRa.Components.TrackBar.ValueChangedHandler(this.macTrackBar1_ValueChanged);
            this.CB_OnlySnapshots.AutoSize = true;
            this.CB_OnlySnapshots.Location = new System.Drawing.Point(8, 163);
            this.CB_OnlySnapshots.Name = "CB_OnlySnapshots";
            this.CB_OnlySnapshots.Size = new System.Drawing.Size(117, 17);
            this.CB_OnlySnapshots.TabIndex = 20;
            this.CB_OnlySnapshots.Text = "CB_OnlySnapshots";
            this.CB_OnlySnapshots.UseVisualStyleBackColor = true;
            this.CB_OnlySnapshots.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            this.L_CaptureVideoAfterAlarmValue.Location = new System.Drawing.Point(604, 93);
            this.L_CaptureVideoAfterAlarmValue.Name = "L_CaptureVideoAfterAlarmValue";
            this.L_CaptureVideoAfterAlarmValue.Size = new System.Drawing.Size(219, 23);
            this.L_CaptureVideoAfterAlarmValue.TabIndex = 35;
            this.L_CaptureVideoAfterAlarmValue.Text = "0";
            this.L_CaptureVideoAfterAlarmValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.L_SnapDelay.Location = new System.Drawing.Point(8, 31);
            this.L_SnapDelay.Name = "L_SnapDelay";
            this.L_SnapDelay.Size = new System.Drawing.Size(63, 13);
            this.L_SnapDelay.TabIndex = 2;
            this.L_SnapDelay.Text = "SNAP_DELAY";
            // 
            // TP_ReportDetail
            // 
            this.TP_ReportDetail.Controls.Add(this.xtraScrollableControl3);
            this.TP_ReportDetail.Name = "TP_ReportDetail";
            this.TP_ReportDetail.Size = new System.Drawing.Size(1055, 616);
            this.TP_ReportDetail.Text = "Report detail";
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Controls.Add(this.GC_Events);
            this.xtraScrollableControl3.Controls.Add(this.panel1);
            this.xtraScrollableControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl3.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            this.xtraScrollableControl3.Size = new System.Drawing.Size(1055, 616);
            this.xtraScrollableControl3.TabIndex = 22;
            // 
            // GC_Events
            // 
            this.GC_Events.DataSource = this.BS_ReportLevels;
            this.GC_Events.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GC_Events.Location = new System.Drawing.Point(0, 0);
            this.GC_Events.MainView = this.GV_ReportDetails;
            this.GC_Events.Name = "GC_Events";
            this.GC_Events.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RICE_Enabled,
            this.RICB_Enabled,
            this.RICE_REPORT_LEVEL_MASK});
            this.GC_Events.Size = new System.Drawing.Size(1055, 518);
            this.GC_Events.TabIndex = 0;
            this.GC_Events.ToolTipController = this.TTC_Sportka;
            this.GC_Events.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GV_ReportDetails});
            // 
            // BS_ReportLevels
            // 
            this.BS_ReportLevels.DataSource = typeof(cReportLevelList);
            // 
            // GV_ReportDetails
            // 
            this.GV_ReportDetails.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.GB_Event,
            this.GB_ReportLevel,
            this.GB_CMS1,
            this.GB_CMS2});
            this.GV_ReportDetails.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colEventId,
            this.colEventText,
            this.colHighCall,
            this.colHighSMS,
            this.colHighMMS,
            this.colHighEmail,
            this.colMiddleCall,
            this.colMiddleSMS,
            this.colMiddleMMS,
            this.colMiddleEmail,
            this.colLowCall,
            this.colLowSMS,
            this.colLowMMS,
            this.colLowEmail,
            this.colCMS1,
            this.colCMS2});
            this.GV_ReportDetails.GridControl = this.GC_Events;
            this.GV_ReportDetails.Images = this.IC_ReportChannels;
            this.GV_ReportDetails.Name = "GV_ReportDetails";
            this.GV_ReportDetails.OptionsCustomization.AllowColumnMoving = false;
            this.GV_ReportDetails.OptionsCustomization.AllowColumnResizing = false;
            this.GV_ReportDetails.OptionsCustomization.AllowFilter = false;
            this.GV_ReportDetails.OptionsCustomization.AllowGroup = false;
            this.GV_ReportDetails.OptionsCustomization.AllowSort = false;
            this.GV_ReportDetails.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this.GV_ReportDetails.OptionsDetail.AllowZoomDetail = false;
            this.GV_ReportDetails.OptionsDetail.EnableMasterViewMode = false;
            this.GV_ReportDetails.OptionsDetail.ShowDetailTabs = false;
            this.GV_ReportDetails.OptionsDetail.SmartDetailExpand = false;
            this.GV_ReportDetails.OptionsFilter.AllowColumnMRUFilterList = false;
            this.GV_ReportDetails.OptionsFilter.AllowFilterEditor = false;
            this.GV_ReportDetails.OptionsFilter.AllowMRUFilterList = false;
            this.GV_ReportDetails.OptionsFind.AlwaysVisible = true;
            this.GV_ReportDetails.OptionsFind.FindDelay = 500;
            this.GV_ReportDetails.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.GV_ReportDetails.OptionsFind.ShowCloseButton = false;
            this.GV_ReportDetails.OptionsNavigation.UseTabKey = false;
            this.GV_ReportDetails.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.GV_ReportDetails.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.GV_ReportDetails.OptionsSelection.EnableAppearanceHideSelection = false;
            this.GV_ReportDetails.OptionsSelection.UseIndicatorForSelection = false;
            this.GV_ReportDetails.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateAllContent;
            this.GV_ReportDetails.OptionsView.ShowColumnHeaders = false;
            this.GV_ReportDetails.OptionsView.ShowDetailButtons = false;
            this.GV_ReportDetails.OptionsView.ShowGroupPanel = false;
            this.GV_ReportDetails.OptionsView.ShowIndicator = false;
            this.GV_ReportDetails.OptionsView.ShowPreviewLines = false;
            this.GV_ReportDetails.ViewCaption = "Select events which belongs to group {0}";
            // 
            // GB_Event
            // 
            this.GB_Event.AppearanceHeader.Options.UseTextOptions = true;
            this.GB_Event.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GB_Event.Caption = "Event";
            this.GB_Event.Columns.Add(this.colEventId);
            this.GB_Event.Columns.Add(this.colEventText);
            this.GB_Event.Name = "GB_Event";
            this.GB_Event.OptionsBand.AllowHotTrack = false;
            this.GB_Event.OptionsBand.AllowMove = false;
            this.GB_Event.OptionsBand.AllowPress = false;
            this.GB_Event.OptionsBand.AllowSize = false;
            this.GB_Event.OptionsBand.ShowInCustomizationForm = false;
            this.GB_Event.RowCount = 3;
            this.GB_Event.Width = 299;
            // 
            // colEventId
            // 
            this.colEventId.Caption = "EventId";
            this.colEventId.FieldName = "EventId";
            this.colEventId.Name = "colEventId";
            this.colEventId.OptionsColumn.ReadOnly = true;
            // 
            // colEventText
            // 
            this.colEventText.Caption = "Event";
            this.colEventText.FieldName = "EventText";
            this.colEventText.Name = "colEventText";
            this.colEventText.OptionsColumn.ReadOnly = true;
            this.colEventText.OptionsColumn.ShowCaption = false;
            this.colEventText.Visible = true;
            this.colEventText.Width = 299;
            // 
            // GB_ReportLevel
            // 
            this.GB_ReportLevel.AppearanceHeader.Options.UseTextOptions = true;
            this.GB_ReportLevel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GB_ReportLevel.Caption = "Report level";
            this.GB_ReportLevel.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3});
            this.GB_ReportLevel.Name = "GB_ReportLevel";
            this.GB_ReportLevel.OptionsBand.AllowHotTrack = false;
            this.GB_ReportLevel.OptionsBand.AllowMove = false;
            this.GB_ReportLevel.OptionsBand.AllowPress = false;
            this.GB_ReportLevel.OptionsBand.AllowSize = false;
            this.GB_ReportLevel.OptionsBand.FixedWidth = true;
            this.GB_ReportLevel.OptionsBand.ShowInCustomizationForm = false;
            this.GB_ReportLevel.Width = 348;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "High";
            this.gridBand1.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.GB_HighCall,
            this.GB_HighSMS,
            this.GB_HighMMS,
            this.GB_HighEmail});
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.OptionsBand.AllowHotTrack = false;
            this.gridBand1.OptionsBand.AllowMove = false;
            this.gridBand1.OptionsBand.AllowPress = false;
            this.gridBand1.OptionsBand.AllowSize = false;
            this.gridBand1.OptionsBand.FixedWidth = true;
            this.gridBand1.OptionsBand.ShowInCustomizationForm = false;
            this.gridBand1.Width = 116;
            // 
            // GB_HighCall
            // 
            this.GB_HighCall.Columns.Add(this.colHighCall);
            this.GB_HighCall.ImageIndex = 0;
            this.GB_HighCall.Name = "GB_HighCall";
            this.GB_HighCall.OptionsBand.AllowHotTrack = false;
            this.GB_HighCall.OptionsBand.AllowMove = false;
            this.GB_HighCall.OptionsBand.AllowPress = false;
            this.GB_HighCall.OptionsBand.AllowSize = false;
            this.GB_HighCall.OptionsBand.FixedWidth = true;
            this.GB_HighCall.OptionsBand.ShowCaption = false;
            this.GB_HighCall.OptionsBand.ShowInCustomizationForm = false;
            this.GB_HighCall.Width = 29;
            // 
            // colHighCall
            // 
            this.colHighCall.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            this.colHighCall.AppearanceCell.Options.UseBackColor = true;
            this.colHighCall.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colHighCall.FieldName = "HighCall";
            this.colHighCall.ImageIndex = 0;
            this.colHighCall.Name = "colHighCall";
            this.colHighCall.Visible = true;
            this.colHighCall.Width = 29;
            // 
            // RICE_REPORT_LEVEL_MASK
            // 
            this.RICE_REPORT_LEVEL_MASK.AutoHeight = false;
            this.RICE_REPORT_LEVEL_MASK.Name = "RICE_REPORT_LEVEL_MASK";
            // 
            // GB_HighSMS
            // 
            this.GB_HighSMS.Columns.Add(this.colHighSMS);
            this.GB_HighSMS.ImageIndex = 1;
            this.GB_HighSMS.Name = "GB_HighSMS";
            this.GB_HighSMS.OptionsBand.AllowHotTrack = false;
            this.GB_HighSMS.OptionsBand.AllowMove = false;
            this.GB_HighSMS.OptionsBand.AllowPress = false;
            this.GB_HighSMS.OptionsBand.AllowSize = false;
            this.GB_HighSMS.OptionsBand.FixedWidth = true;
            this.GB_HighSMS.OptionsBand.ShowCaption = false;
            this.GB_HighSMS.OptionsBand.ShowInCustomizationForm = false;
            this.GB_HighSMS.Width = 29;
            // 
            // colHighSMS
            // 
            this.colHighSMS.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            this.colHighSMS.AppearanceCell.Options.UseBackColor = true;
            this.colHighSMS.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colHighSMS.FieldName = "HighSMS";
            this.colHighSMS.ImageIndex = 1;
            this.colHighSMS.Name = "colHighSMS";
            this.colHighSMS.Visible = true;
            this.colHighSMS.Width = 29;
            // 
            // GB_HighMMS
            // 
            this.GB_HighMMS.Columns.Add(this.colHighMMS);
            this.GB_HighMMS.ImageIndex = 2;
            this.GB_HighMMS.Name = "GB_HighMMS";
            this.GB_HighMMS.OptionsBand.AllowHotTrack = false;
            this.GB_HighMMS.OptionsBand.AllowMove = false;
            this.GB_HighMMS.OptionsBand.AllowPress = false;
            this.GB_HighMMS.OptionsBand.AllowSize = false;
            this.GB_HighMMS.OptionsBand.FixedWidth = true;
            this.GB_HighMMS.OptionsBand.ShowCaption = false;
            this.GB_HighMMS.OptionsBand.ShowInCustomizationForm = false;
            this.GB_HighMMS.Width = 29;
            // 
            // colHighMMS
            // 
            this.colHighMMS.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            this.colHighMMS.AppearanceCell.Options.UseBackColor = true;
            this.colHighMMS.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colHighMMS.FieldName = "HighMMS";
            this.colHighMMS.ImageIndex = 2;
            this.colHighMMS.Name = "colHighMMS";
            this.colHighMMS.Visible = true;
            this.colHighMMS.Width = 29;
            // 
            // GB_HighEmail
            // 
            this.GB_HighEmail.Columns.Add(this.colHighEmail);
            this.GB_HighEmail.ImageIndex = 3;
            this.GB_HighEmail.Name = "GB_HighEmail";
            this.GB_HighEmail.OptionsBand.AllowHotTrack = false;
            this.GB_HighEmail.OptionsBand.AllowMove = false;
            this.GB_HighEmail.OptionsBand.AllowPress = false;
            this.GB_HighEmail.OptionsBand.AllowSize = false;
            this.GB_HighEmail.OptionsBand.FixedWidth = true;
            this.GB_HighEmail.OptionsBand.ShowCaption = false;
            this.GB_HighEmail.OptionsBand.ShowInCustomizationForm = false;
            this.GB_HighEmail.Width = 29;
            // 
            // colHighEmail
            // 
            this.colHighEmail.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            this.colHighEmail.AppearanceCell.Options.UseBackColor = true;
            this.colHighEmail.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colHighEmail.FieldName = "HighEmail";
            this.colHighEmail.ImageIndex = 3;
            this.colHighEmail.Name = "colHighEmail";
            this.colHighEmail.Visible = true;
            this.colHighEmail.Width = 29;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "Middle";
            this.gridBand2.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.GB_MiddleCall,
            this.GB_MiddleSMS,
            this.GB_MiddleMMS,
            this.GB_MiddleEmail});
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.OptionsBand.AllowHotTrack = false;
            this.gridBand2.OptionsBand.AllowMove = false;
            this.gridBand2.OptionsBand.AllowPress = false;
            this.gridBand2.OptionsBand.AllowSize = false;
            this.gridBand2.OptionsBand.FixedWidth = true;
            this.gridBand2.OptionsBand.ShowInCustomizationForm = false;
            this.gridBand2.Width = 116;
            // 
            // GB_MiddleCall
            // 
            this.GB_MiddleCall.Columns.Add(this.colMiddleCall);
            this.GB_MiddleCall.ImageIndex = 0;
            this.GB_MiddleCall.Name = "GB_MiddleCall";
            this.GB_MiddleCall.OptionsBand.AllowHotTrack = false;
            this.GB_MiddleCall.OptionsBand.AllowMove = false;
            this.GB_MiddleCall.OptionsBand.AllowPress = false;
            this.GB_MiddleCall.OptionsBand.AllowSize = false;
            this.GB_MiddleCall.OptionsBand.FixedWidth = true;
            this.GB_MiddleCall.OptionsBand.ShowCaption = false;
            this.GB_MiddleCall.OptionsBand.ShowInCustomizationForm = false;
            this.GB_MiddleCall.Width = 29;
            // 
            // colMiddleCall
            // 
            this.colMiddleCall.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colMiddleCall.AppearanceCell.Options.UseBackColor = true;
            this.colMiddleCall.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colMiddleCall.FieldName = "MiddleCall";
            this.colMiddleCall.ImageIndex = 0;
            this.colMiddleCall.Name = "colMiddleCall";
            this.colMiddleCall.Visible = true;
            this.colMiddleCall.Width = 29;
            // 
            // GB_MiddleSMS
            // 
            this.GB_MiddleSMS.Columns.Add(this.colMiddleSMS);
            this.GB_MiddleSMS.ImageIndex = 1;
            this.GB_MiddleSMS.Name = "GB_MiddleSMS";
            this.GB_MiddleSMS.OptionsBand.AllowHotTrack = false;
            this.GB_MiddleSMS.OptionsBand.AllowMove = false;
            this.GB_MiddleSMS.OptionsBand.AllowPress = false;
            this.GB_MiddleSMS.OptionsBand.AllowSize = false;
            this.GB_MiddleSMS.OptionsBand.FixedWidth = true;
            this.GB_MiddleSMS.OptionsBand.ShowCaption = false;
            this.GB_MiddleSMS.OptionsBand.ShowInCustomizationForm = false;
            this.GB_MiddleSMS.Width = 29;
            // 
            // colMiddleSMS
            // 
            this.colMiddleSMS.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colMiddleSMS.AppearanceCell.Options.UseBackColor = true;
            this.colMiddleSMS.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colMiddleSMS.FieldName = "MiddleSMS";
            this.colMiddleSMS.ImageIndex = 1;
            this.colMiddleSMS.Name = "colMiddleSMS";
            this.colMiddleSMS.Visible = true;
            this.colMiddleSMS.Width = 29;
            // 
            // GB_MiddleMMS
            // 
            this.GB_MiddleMMS.Columns.Add(this.colMiddleMMS);
            this.GB_MiddleMMS.ImageIndex = 2;
            this.GB_MiddleMMS.Name = "GB_MiddleMMS";
            this.GB_MiddleMMS.OptionsBand.AllowHotTrack = false;
            this.GB_MiddleMMS.OptionsBand.AllowMove = false;
            this.GB_MiddleMMS.OptionsBand.AllowPress = false;
            this.GB_MiddleMMS.OptionsBand.AllowSize = false;
            this.GB_MiddleMMS.OptionsBand.FixedWidth = true;
            this.GB_MiddleMMS.OptionsBand.ShowCaption = false;
            this.GB_MiddleMMS.OptionsBand.ShowInCustomizationForm = false;
            this.GB_MiddleMMS.Width = 29;
            // 
            // colMiddleMMS
            // 
            this.colMiddleMMS.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colMiddleMMS.AppearanceCell.Options.UseBackColor = true;
            this.colMiddleMMS.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colMiddleMMS.FieldName = "MiddleMMS";
            this.colMiddleMMS.ImageIndex = 2;
            this.colMiddleMMS.Name = "colMiddleMMS";
            this.colMiddleMMS.Visible = true;
            this.colMiddleMMS.Width = 29;
            // 
            // GB_MiddleEmail
            // 
            this.GB_MiddleEmail.Columns.Add(this.colMiddleEmail);
            this.GB_MiddleEmail.ImageIndex = 3;
            this.GB_MiddleEmail.Name = "GB_MiddleEmail";
            this.GB_MiddleEmail.OptionsBand.AllowHotTrack = false;
            this.GB_MiddleEmail.OptionsBand.AllowMove = false;
            this.GB_MiddleEmail.OptionsBand.AllowPress = false;
            this.GB_MiddleEmail.OptionsBand.AllowSize = false;
            this.GB_MiddleEmail.OptionsBand.FixedWidth = true;
            this.GB_MiddleEmail.OptionsBand.ShowCaption = false;
            this.GB_MiddleEmail.OptionsBand.ShowInCustomizationForm = false;
            this.GB_MiddleEmail.Width = 29;
            // 
            // colMiddleEmail
            // 
            this.colMiddleEmail.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colMiddleEmail.AppearanceCell.Options.UseBackColor = true;
            this.colMiddleEmail.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colMiddleEmail.FieldName = "MiddleEmail";
            this.colMiddleEmail.ImageIndex = 3;
            this.colMiddleEmail.Name = "colMiddleEmail";
            this.colMiddleEmail.Visible = true;
            this.colMiddleEmail.Width = 29;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "Low";
            this.gridBand3.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.GB_LowCall,
            this.GB_LowSMS,
            this.GB_LowMMS,
            this.GB_LowEmail});
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.OptionsBand.AllowHotTrack = false;
            this.gridBand3.OptionsBand.AllowMove = false;
            this.gridBand3.OptionsBand.AllowPress = false;
            this.gridBand3.OptionsBand.AllowSize = false;
            this.gridBand3.OptionsBand.FixedWidth = true;
            this.gridBand3.OptionsBand.ShowInCustomizationForm = false;
            this.gridBand3.Width = 116;
            // 
            // GB_LowCall
            // 
            this.GB_LowCall.Columns.Add(this.colLowCall);
            this.GB_LowCall.ImageIndex = 0;
            this.GB_LowCall.Name = "GB_LowCall";
            this.GB_LowCall.OptionsBand.AllowHotTrack = false;
            this.GB_LowCall.OptionsBand.AllowMove = false;
            this.GB_LowCall.OptionsBand.AllowPress = false;
            this.GB_LowCall.OptionsBand.AllowSize = false;
            this.GB_LowCall.OptionsBand.FixedWidth = true;
            this.GB_LowCall.OptionsBand.ShowCaption = false;
            this.GB_LowCall.OptionsBand.ShowInCustomizationForm = false;
            this.GB_LowCall.Width = 29;
            // 
            // colLowCall
            // 
            this.colLowCall.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colLowCall.FieldName = "LowCall";
            this.colLowCall.ImageIndex = 0;
            this.colLowCall.Name = "colLowCall";
            this.colLowCall.Visible = true;
            this.colLowCall.Width = 29;
            // 
            // GB_LowSMS
            // 
            this.GB_LowSMS.Columns.Add(this.colLowSMS);
            this.GB_LowSMS.ImageIndex = 1;
            this.GB_LowSMS.Name = "GB_LowSMS";
            this.GB_LowSMS.OptionsBand.AllowHotTrack = false;
            this.GB_LowSMS.OptionsBand.AllowMove = false;
            this.GB_LowSMS.OptionsBand.AllowPress = false;
            this.GB_LowSMS.OptionsBand.AllowSize = false;
            this.GB_LowSMS.OptionsBand.FixedWidth = true;
            this.GB_LowSMS.OptionsBand.ShowCaption = false;
            this.GB_LowSMS.OptionsBand.ShowInCustomizationForm = false;
            this.GB_LowSMS.Width = 29;
            // 
            // colLowSMS
            // 
            this.colLowSMS.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colLowSMS.FieldName = "LowSMS";
            this.colLowSMS.ImageIndex = 1;
            this.colLowSMS.Name = "colLowSMS";
            this.colLowSMS.Visible = true;
            this.colLowSMS.Width = 29;
            // 
            // GB_LowMMS
            // 
            this.GB_LowMMS.Columns.Add(this.colLowMMS);
            this.GB_LowMMS.ImageIndex = 2;
            this.GB_LowMMS.Name = "GB_LowMMS";
            this.GB_LowMMS.OptionsBand.AllowHotTrack = false;
            this.GB_LowMMS.OptionsBand.AllowMove = false;
            this.GB_LowMMS.OptionsBand.AllowPress = false;
            this.GB_LowMMS.OptionsBand.AllowSize = false;
            this.GB_LowMMS.OptionsBand.FixedWidth = true;
            this.GB_LowMMS.OptionsBand.ShowCaption = false;
            this.GB_LowMMS.OptionsBand.ShowInCustomizationForm = false;
            this.GB_LowMMS.Width = 29;
            // 
            // colLowMMS
            // 
            this.colLowMMS.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colLowMMS.FieldName = "LowMMS";
            this.colLowMMS.ImageIndex = 2;
            this.colLowMMS.Name = "colLowMMS";
            this.colLowMMS.Visible = true;
            this.colLowMMS.Width = 29;
            // 
            // GB_LowEmail
            // 
            this.GB_LowEmail.Columns.Add(this.colLowEmail);
            this.GB_LowEmail.ImageIndex = 3;
            this.GB_LowEmail.Name = "GB_LowEmail";
            this.GB_LowEmail.OptionsBand.AllowHotTrack = false;
            this.GB_LowEmail.OptionsBand.AllowMove = false;
            this.GB_LowEmail.OptionsBand.AllowPress = false;
            this.GB_LowEmail.OptionsBand.AllowSize = false;
            this.GB_LowEmail.OptionsBand.FixedWidth = true;
            this.GB_LowEmail.OptionsBand.ShowCaption = false;
            this.GB_LowEmail.OptionsBand.ShowInCustomizationForm = false;
            this.GB_LowEmail.Width = 29;
            // 
            // colLowEmail
            // 
            this.colLowEmail.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colLowEmail.FieldName = "LowEmail";
            this.colLowEmail.ImageIndex = 3;
            this.colLowEmail.Name = "colLowEmail";
            this.colLowEmail.Visible = true;
            this.colLowEmail.Width = 29;
            // 
            // GB_CMS1
            // 
            this.GB_CMS1.AppearanceHeader.Options.UseTextOptions = true;
            this.GB_CMS1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GB_CMS1.Caption = "CMS 1";
            this.GB_CMS1.Columns.Add(this.colCMS1);
            this.GB_CMS1.Name = "GB_CMS1";
            this.GB_CMS1.OptionsBand.AllowHotTrack = false;
            this.GB_CMS1.OptionsBand.AllowMove = false;
            this.GB_CMS1.OptionsBand.AllowPress = false;
            this.GB_CMS1.OptionsBand.AllowSize = false;
            this.GB_CMS1.OptionsBand.FixedWidth = true;
            this.GB_CMS1.OptionsBand.ShowInCustomizationForm = false;
            this.GB_CMS1.RowCount = 3;
            this.GB_CMS1.Width = 40;
            // 
            // colCMS1
            // 
            this.colCMS1.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            this.colCMS1.AppearanceCell.Options.UseBackColor = true;
            this.colCMS1.Caption = "CMS1";
            this.colCMS1.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colCMS1.FieldName = "CMS1";
            this.colCMS1.Name = "colCMS1";
            this.colCMS1.OptionsColumn.ShowCaption = false;
            this.colCMS1.Visible = true;
            this.colCMS1.Width = 40;
            // 
            // GB_CMS2
            // 
            this.GB_CMS2.AppearanceHeader.Options.UseTextOptions = true;
            this.GB_CMS2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GB_CMS2.Caption = "CMS 2";
            this.GB_CMS2.Columns.Add(this.colCMS2);
            this.GB_CMS2.Name = "GB_CMS2";
            this.GB_CMS2.OptionsBand.AllowHotTrack = false;
            this.GB_CMS2.OptionsBand.AllowMove = false;
            this.GB_CMS2.OptionsBand.AllowPress = false;
            this.GB_CMS2.OptionsBand.AllowSize = false;
            this.GB_CMS2.OptionsBand.FixedWidth = true;
            this.GB_CMS2.OptionsBand.ShowInCustomizationForm = false;
            this.GB_CMS2.RowCount = 3;
            this.GB_CMS2.Width = 40;
            // 
            // colCMS2
            // 
            this.colCMS2.AppearanceCell.BackColor = System.Drawing.Color.LightGray;
            this.colCMS2.AppearanceCell.Options.UseBackColor = true;
            this.colCMS2.Caption = "CMS2";
            this.colCMS2.ColumnEdit = this.RICE_REPORT_LEVEL_MASK;
            this.colCMS2.FieldName = "CMS2";
            this.colCMS2.Name = "colCMS2";
            this.colCMS2.OptionsColumn.ShowCaption = false;
            this.colCMS2.Visible = true;
            this.colCMS2.Width = 40;
            // 
            // IC_ReportChannels
            // 
            this.IC_ReportChannels.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("IC_ReportChannels.ImageStream")));
            this.IC_ReportChannels.Images.SetKeyName(0, "call.png");
            this.IC_ReportChannels.Images.SetKeyName(1, "sms.png");
            this.IC_ReportChannels.Images.SetKeyName(2, "mms.png");
            this.IC_ReportChannels.Images.SetKeyName(3, "email.png");
            // 
            // RICE_Enabled
            // 
            this.RICE_Enabled.AutoHeight = false;
            this.RICE_Enabled.Name = "RICE_Enabled";
            // 
            // RICB_Enabled
            // 
            this.RICB_Enabled.AutoHeight = false;
            this.RICB_Enabled.Name = "RICB_Enabled";
            // 
            // TTC_Sportka
            // 
            this.TTC_Sportka.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.TTC_Sportka_GetActiveObjectInfo);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.GC_PeriodicalReports);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 518);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1055, 98);
            this.panel1.TabIndex = 21;
            // 
            // GC_PeriodicalReports
            // 
            this.GC_PeriodicalReports.Controls.Add(this.TE_PeriodicTime);
            this.GC_PeriodicalReports.Controls.Add(this.L_PeriodicalReportsTimeHHMM);
            this.GC_PeriodicalReports.Controls.Add(this.L_PeriodicalReportsTime);
            this.GC_PeriodicalReports.Controls.Add(this.CB_PeriodicalReportsPeriod);
            this.GC_PeriodicalReports.Controls.Add(this.L_PeriodicalReportsPeriod);
            this.GC_PeriodicalReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GC_PeriodicalReports.Location = new System.Drawing.Point(0, 0);
            this.GC_PeriodicalReports.Name = "GC_PeriodicalReports";
            this.GC_PeriodicalReports.Size = new System.Drawing.Size(1055, 98);
            this.GC_PeriodicalReports.TabIndex = 10;
            this.GC_PeriodicalReports.Text = "Periodical reports";
            this.GC_PeriodicalReports.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // TE_PeriodicTime
            // 
            this.TE_PeriodicTime.EditValue = "00:00";
            this.TE_PeriodicTime.Location = new System.Drawing.Point(171, 51);
            this.TE_PeriodicTime.MenuManager = this.ribbonToolbar;
            this.TE_PeriodicTime.Name = "TE_PeriodicTime";
            this.TE_PeriodicTime.Properties.Mask.EditMask = "\\d\\d:\\d\\d";
            this.TE_PeriodicTime.Properties.Mask.IgnoreMaskBlank = false;
            this.TE_PeriodicTime.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.TE_PeriodicTime.Size = new System.Drawing.Size(66, 20);
            this.TE_PeriodicTime.TabIndex = 26;
            this.TE_PeriodicTime.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // L_PeriodicalReportsTimeHHMM
            // 
            this.L_PeriodicalReportsTimeHHMM.Location = new System.Drawing.Point(243, 54);
            this.L_PeriodicalReportsTimeHHMM.Name = "L_PeriodicalReportsTimeHHMM";
            this.L_PeriodicalReportsTimeHHMM.Size = new System.Drawing.Size(34, 13);
            this.L_PeriodicalReportsTimeHHMM.TabIndex = 25;
            this.L_PeriodicalReportsTimeHHMM.Text = "HH:MM";
            // 
            // L_PeriodicalReportsTime
            // 
            this.L_PeriodicalReportsTime.Location = new System.Drawing.Point(5, 54);
            this.L_PeriodicalReportsTime.Name = "L_PeriodicalReportsTime";
            this.L_PeriodicalReportsTime.Size = new System.Drawing.Size(22, 13);
            this.L_PeriodicalReportsTime.TabIndex = 23;
            this.L_PeriodicalReportsTime.Text = "Time";
            // 
            // CB_PeriodicalReportsPeriod
            // 
            this.CB_PeriodicalReportsPeriod.Location = new System.Drawing.Point(171, 27);
            this.CB_PeriodicalReportsPeriod.Name = "CB_PeriodicalReportsPeriod";
            this.CB_PeriodicalReportsPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CB_PeriodicalReportsPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.CB_PeriodicalReportsPeriod.Size = new System.Drawing.Size(165, 20);
            this.CB_PeriodicalReportsPeriod.TabIndex = 0;
            this.CB_PeriodicalReportsPeriod.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // L_PeriodicalReportsPeriod
            // 
            this.L_PeriodicalReportsPeriod.Location = new System.Drawing.Point(5, 30);
            this.L_PeriodicalReportsPeriod.Name = "L_PeriodicalReportsPeriod";
            this.L_PeriodicalReportsPeriod.Size = new System.Drawing.Size(30, 13);
            this.L_PeriodicalReportsPeriod.TabIndex = 21;
            this.L_PeriodicalReportsPeriod.Text = "Period";
            // 
            // TP_GSMNetwork
            // 
            this.TP_GSMNetwork.Controls.Add(this.xtraScrollableControl1);
            this.TP_GSMNetwork.Name = "TP_GSMNetwork";
            this.TP_GSMNetwork.Size = new System.Drawing.Size(1055, 616);
            this.TP_GSMNetwork.Text = "GSM Network";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.CB_AutomaticConfiguration);
            this.xtraScrollableControl1.Controls.Add(this.CB_Roaming);
            this.xtraScrollableControl1.Controls.Add(this.GC_InternetAPN);
            this.xtraScrollableControl1.Controls.Add(this.GC_MMS_APN);
            this.xtraScrollableControl1.Controls.Add(this.GC_SMTP);
            this.xtraScrollableControl1.Controls.Add(this.GC_MMSServer);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(1055, 616);
            this.xtraScrollableControl1.TabIndex = 25;
            this.xtraScrollableControl1.Click += new System.EventHandler(this.Tab_Click);
            // 
            // CB_AutomaticConfiguration
            // 
            this.CB_AutomaticConfiguration.AutoSize = true;
            this.CB_AutomaticConfiguration.Location = new System.Drawing.Point(10, 12);
            this.CB_AutomaticConfiguration.Name = "CB_AutomaticConfiguration";
            this.CB_AutomaticConfiguration.Size = new System.Drawing.Size(158, 17);
            this.CB_AutomaticConfiguration.TabIndex = 0;
            this.CB_AutomaticConfiguration.Text = "CB_AutomaticConfiguration";
            this.CB_AutomaticConfiguration.UseVisualStyleBackColor = true;
            this.CB_AutomaticConfiguration.CheckedChanged += new System.EventHandler(this.CB_AutomaticConfiguration_CheckedChanged);
            // 
            // CB_Roaming
            // 
            this.CB_Roaming.AutoSize = true;
            this.CB_Roaming.Location = new System.Drawing.Point(10, 32);
            this.CB_Roaming.Name = "CB_Roaming";
            this.CB_Roaming.Size = new System.Drawing.Size(86, 17);
            this.CB_Roaming.TabIndex = 10;
            this.CB_Roaming.Text = "CB_Roaming";
            this.CB_Roaming.UseVisualStyleBackColor = true;
            this.CB_Roaming.CheckedChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // GC_InternetAPN
            // 
            this.GC_InternetAPN.Controls.Add(this.TE_DNS);
            this.GC_InternetAPN.Controls.Add(this.LC_DNS);
            this.GC_InternetAPN.Controls.Add(this.TE_Password);
            this.GC_InternetAPN.Controls.Add(this.TE_User);
            this.GC_InternetAPN.Controls.Add(this.TE_APN);
            this.GC_InternetAPN.Controls.Add(this.LC_Password);
            this.GC_InternetAPN.Controls.Add(this.LC_User);
            this.GC_InternetAPN.Controls.Add(this.LC_APN);
            this.GC_InternetAPN.Location = new System.Drawing.Point(10, 52);
            this.GC_InternetAPN.Name = "GC_InternetAPN";
            this.GC_InternetAPN.Size = new System.Drawing.Size(322, 137);
            this.GC_InternetAPN.TabIndex = 20;
            this.GC_InternetAPN.Text = "Internet APN";
            this.GC_InternetAPN.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // TE_DNS
            // 
            this.TE_DNS.EditValue = "";
            this.TE_DNS.Location = new System.Drawing.Point(170, 106);
            this.TE_DNS.Name = "TE_DNS";
            this.TE_DNS.Properties.MaxLength = 32;
            this.TE_DNS.Size = new System.Drawing.Size(147, 20);
            this.TE_DNS.TabIndex = 30;
            this.TE_DNS.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_DNS
            // 
            this.LC_DNS.Location = new System.Drawing.Point(8, 109);
            this.LC_DNS.Name = "LC_DNS";
            this.LC_DNS.Size = new System.Drawing.Size(54, 13);
            this.LC_DNS.TabIndex = 6;
            this.LC_DNS.Text = "DNS server";
            // 
            // TE_Password
            // 
            this.TE_Password.EditValue = "";
            this.TE_Password.Location = new System.Drawing.Point(170, 80);
            this.TE_Password.Name = "TE_Password";
            this.TE_Password.Size = new System.Drawing.Size(147, 20);
            this.TE_Password.TabIndex = 20;
            this.TE_Password.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TE_User
            // 
            this.TE_User.EditValue = "";
            this.TE_User.Location = new System.Drawing.Point(170, 54);
            this.TE_User.Name = "TE_User";
            this.TE_User.Size = new System.Drawing.Size(147, 20);
            this.TE_User.TabIndex = 10;
            this.TE_User.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // TE_APN
            // 
            this.TE_APN.EditValue = "";
            this.TE_APN.Location = new System.Drawing.Point(170, 28);
            this.TE_APN.Name = "TE_APN";
            this.TE_APN.Size = new System.Drawing.Size(147, 20);
            this.TE_APN.TabIndex = 0;
            this.TE_APN.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // LC_Password
            // 
            this.LC_Password.Location = new System.Drawing.Point(6, 83);
            this.LC_Password.Name = "LC_Password";
            this.LC_Password.Size = new System.Drawing.Size(50, 13);
            this.LC_Password.TabIndex = 2;
            this.LC_Password.Text = "Password:";
            // 
            // LC_User
            // 
            this.LC_User.Location = new System.Drawing.Point(6, 57);
            this.LC_User.Name = "LC_User";
            this.LC_User.Size = new System.Drawing.Size(26, 13);
            this.LC_User.TabIndex = 1;
            this.LC_User.Text = "User:";
            // 
            // LC_APN
            // 
            this.LC_APN.Location = new System.Drawing.Point(8, 31);
            this.LC_APN.Name = "LC_APN";
            this.LC_APN.Size = new System.Drawing.Size(24, 13);
            this.LC_APN.TabIndex = 0;
            this.LC_APN.Text = "APN:";
            // 
            // GC_MMS_APN
            // 
            this.GC_MMS_APN.Controls.Add(this.TE_MMSDNSServer);
            this.GC_MMS_APN.Controls.Add(this.L_MMSDNSServer);
            this.GC_MMS_APN.Controls.Add(this.TE_MMS_APN_PASSW);
            this.GC_MMS_APN.Controls.Add(this.TE_MMS_APN_USER);
            this.GC_MMS_APN.Controls.Add(this.TE_MMS_APN);
            this.GC_MMS_APN.Controls.Add(this.LC_MMS_PASSW);
            this.GC_MMS_APN.Controls.Add(this.LC_MMS_USER);
            this.GC_MMS_APN.Controls.Add(this.LC_MMS_APN);
            this.GC_MMS_APN.Location = new System.Drawing.Point(338, 54);
            this.GC_MMS_APN.Name = "GC_MMS_APN";
            this.GC_MMS_APN.Size = new System.Drawing.Size(332, 135);
            this.GC_MMS_APN.TabIndex = 30;
            this.GC_MMS_APN.Text = "MMS APN";
            this.GC_MMS_APN.Click += new System.EventHandler(this.GroupControl_Click);
            // 
            // TE_MMSDNSServer
            // 
            this.TE_MMSDNSServer.EditValue = "";
            this.TE_MMSDNSServer.Location = new System.Drawing.Point(186, 106);
            this.TE_MMSDNSServer.Name = "TE_MMSDNSServer";
            this.TE_MMSDNSServer.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TE_MMSDNSServer.Properties.MaxLength = 32;
            this.TE_MMSDNSServer.Size = new System.Drawing.Size(141, 20);
            this.TE_MMSDNSServer.TabIndex = 30;
            this.TE_MMSDNSServer.EditValueChanged += new System.EventHandler(this.ParameterChanged_EventHandler);
            // 
            // L_MMSDNSServer
            // 
            this.L_MMSDNSServer.Location = new System.Drawing.Point(7, 109);
            this.L_MMSDNSServer.Name = "L_MMSDNSServer";
            this.L_MMSDNSServer.Size = new System.Drawing.Size(20, 13);
            this.L_MMSDNSServer.TabIndex = 16;
            this.L_MMSDNSServer.Text = "DNS";
            // 
            // TE_MMS_APN_PASSW
            // 
            this.TE_MMS_APN_PASSW.EditValue = "";
            this.TE_MMS_APN_PASSW.Location = new System.Drawing.Point(186, 80);
            this.TE_MMS_APN_PASSW.Name = "TE_MMS_APN_PASSW";
            this.TE_MMS_APN_PASSW.Size = new System.Drawing.Size(141, 20);
            this.TE_MMS_APN_PASSW.TabIndex = 20;
        }

        #endregion
    }
}
