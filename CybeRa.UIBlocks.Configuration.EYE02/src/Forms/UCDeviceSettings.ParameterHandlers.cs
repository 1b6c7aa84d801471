/*
 * Event handlers and conversion helpers for the EYE02 device settings control. Most edit handlers
 * end in ParameterChanged_EventHandler, which calls saveData and then sets the Apply button's
 * state from shouldBeBTApplyEnabled. Slider handlers turn a track bar position into seconds or
 * milliseconds through pairs of lookup methods, and show the result in labels. Password changes
 * and external device learning first call IsDeactivationEnabled, so that unapplied edits are
 * applied or dropped. Video frames feed the motion mask image only while the internal detectors
 * tab is selected. The show, hide and close overrides add and remove the event subscriptions.
 */
namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UCDeviceSettings : CybeRa.UIBlocks.cCybeRaUserControl
    {
        /// <summary>
        /// A cancelled upload does nothing. A failed upload is only logged. On success the
        /// completion's UserState is converted to a string and stored as the device's configuration
        /// connector hash.
        /// </summary>
        private void configurationConnector_UploadConfiguration_EYE02Completed(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
          if(e.Cancelled)
            return;
          if(e.Error != null)
            log.Write_DeviceRelated("Failed to send configuration data to CybeRa server. Ex:" + e.Error.Message, device, CybeRa.UIBlocks.Interfaces.Log.eLogLevel.eError);
          else
            appConfig.SetParameter(device, "CONFIGURATION_CONNECTOR", "CONFIGURATION_CONNECTOR_HASH", e.UserState.ToString());
        }

        private void uC_AutoArmList1_Changed(object sender, System.EventArgs e)
        {
          // Forwards with a null sender, so no TextEdit background is reset. Only the save and
          // Apply-state update run.
          ParameterChanged_EventHandler(null, null);
        }

        private void GV_Users_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
          // Grid edits are ignored while no configuration is loaded, so saveData is never called
          // without a cfgData to write into.
          if(cfgData != null)
            ParameterChanged_EventHandler(null, null);
        }

        /// <summary>
        /// Shared sink for edits on this control. A TextEdit sender gets a transparent background,
        /// and callers that pass null skip that step. saveData runs before the Apply button state
        /// is recomputed, so shouldBeBTApplyEnabled sees the edit just made.
        /// </summary>
        private void ParameterChanged_EventHandler(object sender, System.EventArgs e)
        {
          if(sender is DevExpress.XtraEditors.TextEdit)
            (sender as DevExpress.XtraEditors.TextEdit).BackColor = System.Drawing.Color.Transparent;
          saveData();
          BT_Apply.Enabled = shouldBeBTApplyEnabled();
        }

        private void ce_DeletePressed(object sender, System.EventArgs e)
        {
          // Only a UC_RFEditNew sender selects an entry to delete. Its Id is used as an index into
          // the external device list. Either way the data is saved and applyChanges runs at once
          // instead of waiting for the Apply button.
          if(sender is UC_RFEditNew)
          {
            UC_RFEditNew uCgroup = sender as UC_RFEditNew;
            ((System.Collections.Generic.List<SOLRITOR.Devices.EYE02.Configuration.cGroupExternalDevice_v2>)cfgData.ExternalDevices)[uCgroup.Id].Delete();
          }
          saveData();
          applyChanges();
        }

        private void macTrackBar1_ValueChanged(object sender, decimal value)
        {
          // The label shows the snapshot rate text for the new slider position, for example
          // position 2 gives 125 ms.
          setSnapshotRateTrackBarTextForValue(value, L_SnapDelayValue);
          ParameterChanged_EventHandler(null, System.EventArgs.Empty);
        }
        private void TB_CaptureVideoAfterAlarm_ValueChanged(object sender, decimal value)
        {
          // The video length label is set from the slider value through the static video length
          // table, for example position 12 gives 120 seconds.
          L_CaptureVideoAfterAlarmValue.Text = GET_VIDEO_LENGTH_TEXT_FOR_VALUE(value, textManager);
          ParameterChanged_EventHandler(sender, System.EventArgs.Empty);
        }
        private void TB_ExitDelay_ValueChanged(object sender, decimal value)
        {
          // Reads TB_ExitDelay.Value instead of the event's value, looks up seconds in
          // EXIT_DELAY_SECONDS, and fills the value and unit labels.
          setTrackBarTextForSeconds(convertTrackBarExitDelayValue2Seconds(TB_ExitDelay.Value), L_ExitDelayValue, L_ExitDelayValueDesc);
          ParameterChanged_EventHandler(null, System.EventArgs.Empty);
        }
        private void TB_MaximumAlarms_ValueChanged(object sender, decimal value)
        {
          // The slider position is converted by ALARM_CONVERSION_FORM2DEV. A result of 100 or less
          // is shown as a number, and 101 or more shows the unlimited text.
          int action = ALARM_CONVERSION_FORM2DEV(TB_MaximumAlarms.Value);
          if(action < 101)
            L_MaximumAlarmsValue.Text = action.ToString();
          else
            L_MaximumAlarmsValue.Text = textManager.GetText("JT_UNLIMITED_ALARMS");
          ParameterChanged_EventHandler(null, System.EventArgs.Empty);
        }
        private void TB_AlertActivityDuration_ValueChanged(object sender, decimal value)
        {
          // The position is shifted by 2 before the reaction table lookup, so the slider starts at
          // index 2. Position 0 shows 5 seconds and position 7 shows index 9, 60 seconds, as 1
          // minute.
          setTrackBarTextForValue(TB_AlertActivityDuration.Value + 2, L_AlertActivityDurationValue, L_AlertActivityDurationValueDesc);
          ParameterChanged_EventHandler(null, System.EventArgs.Empty);
        }
        private void TB_BlockOutgoingReports_ValueChanged(object sender, decimal value)
        {
          // Same shift by 2 as the alert activity slider: position 0 means 5 seconds and position
          // 1 means 10 seconds.
          setTrackBarTextForValue(TB_BlockOutgoingReports.Value + 2, L_BlockOutgoingReportsValue, L_BlockOutgoingReportsValueDesc);
          ParameterChanged_EventHandler(null, System.EventArgs.Empty);
        }
        private void CB_AutomaticConfiguration_CheckedChanged(object sender, System.EventArgs e)
        {
          // When automatic configuration is checked, the four manual connection groups are
          // disabled together, and unchecking enables them again.
          GC_InternetAPN.Enabled = GC_SMTP.Enabled = GC_MMS_APN.Enabled = GC_MMSServer.Enabled = !CB_AutomaticConfiguration.Checked;
          ParameterChanged_EventHandler(null, System.EventArgs.Empty);
        }
        private void CB_MASK_CheckedChanged(object sender, System.EventArgs e)
        {
          // Setting Checked on the check buttons below raises CheckedChanged again. The flag makes
          // those nested calls return at once, so the handler does not recurse.
          if(checkedChangedRunning == true)
            return;
          checkedChangedRunning = true;
          try
          {
            // This return is inside the try, so the finally still clears the flag.
            if(sender is DevExpress.XtraEditors.CheckButton == false)
              return;
            DevExpress.XtraEditors.CheckButton checkButton = sender as DevExpress.XtraEditors.CheckButton;
            switch(checkButton.Name)
            {
              case "CB_MOTION_MASK_Mark":
                IM_MoveMask.Clearing = true;
                CB_MOTION_MASK_Mark.Checked = true;
                CB_MOTION_MASK_Clear.Checked = false;
                CB_MOTION_MASK_Clear.BackColor = CB_MOTION_MASK_Clear.Parent.BackColor;
                CB_MOTION_MASK_Mark.BackColor = System.Drawing.Color.Red;
                break;
              case "CB_MOTION_MASK_Clear":
                IM_MoveMask.Clearing = false;
                CB_MOTION_MASK_Mark.Checked = false;
                CB_MOTION_MASK_Clear.Checked = true;
                break;
            }
          }
          finally
          {
            checkedChangedRunning = false;
          }
        }
        /// <summary>
        /// Video frames are subscribed only while the internal detectors tab is shown. Leaving that
        /// tab for any other page unsubscribes them.
        /// </summary>
        private void TC_EYE02_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
          if(e.Page.Name == "TP_InternalDetectors")
            startLoadingBackround();
          else
          {
            if(e.PrevPage.Name == "TP_InternalDetectors")
              stopLoadingBackround();
          }
        }

        private void SB_SelectAll_Click(object sender, System.EventArgs e)
        {
          IM_MoveMask.Mask_ClearAll();
        }
        private void SB_DeselectAll_Click(object sender, System.EventArgs e)
        {
          IM_MoveMask.Mask_MarkAll();
        }
        private void SB_InvertSelection_Click(object sender, System.EventArgs e)
        {
          IM_MoveMask.Mask_Invert();
        }
        private void BT_ChangeRemotePassword_Click(object sender, System.EventArgs e)
        {
          // Does nothing unless the device line is online.
          if(device.LineState != CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
            return;

          // Pending edits must be resolved first. If the user cancels or validation fails, no
          // password dialog opens.
          if(IsDeactivationEnabled() == false)
            return;

          // The fourth argument is false here and true in the configuration password handler. The
          // last one is true when the loaded remote password is non-empty, and also when no
          // configuration is loaded.
          FPassword form = new FPassword(textManager, configurationInterface, device.CommunicationLibrary as SOLRITOR.Communication.Interfaces.iAuthorizationInterface, false, cfgData == null ? true : cfgData.System.PRM_REMOTE_PASSWORD.Length > 0);
          form.ShowDialog(this);

          // After the dialog closes, configuration data is reloaded whatever the dialog result.
          runLoadDataSafe(false);
        }
        private void BT_ChangeConfigPassword_Click(object sender, System.EventArgs e)
        {
          if(device.LineState != CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
            return;

          if(IsDeactivationEnabled() == false)
            return;

          FPassword form = new FPassword(textManager, configurationInterface, device.CommunicationLibrary as SOLRITOR.Communication.Interfaces.iAuthorizationInterface, true, cfgData == null ? true : cfgData.System.PRM_CONFIGURATION_PASSWORD.Length > 0);
          form.ShowDialog(this);

          runLoadDataSafe(false);
        }

        /// <summary>
        /// Shared handler for sliders without their own label. It passes the sender so a TextEdit
        /// sender would have its background reset.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, decimal value)
        {
          ParameterChanged_EventHandler(sender, System.EventArgs.Empty);
        }

        private void SB_ChangeProfile_Click(object sender, System.EventArgs e)
        {
          // Opens the profile dialog with the current profile. Only a Yes result goes on.
          FChangeProfile form = new FChangeProfile(textManager, cfgData.General.PRM_PROFILE);
          if(System.Windows.Forms.DialogResult.Yes == form.ShowDialog())
          {
            // A new configuration is built from an empty byte array with only PRM_SETPROFILE set.
            // It replaces cfgData before applyChanges runs, so cfgData no longer holds the
            // previously loaded settings.
            SOLRITOR.Devices.EYE02.Configuration.cConfig_v2 newCfgData = new SOLRITOR.Devices.EYE02.Configuration.cConfig_v2(new byte[0]);
            newCfgData.General.PRM_SETPROFILE = form.Profile;
            cfgData = newCfgData;
            applyChanges();
          }
        }

        protected override void onHide()
        {
          // Stops the video subscription when the control is hidden. onShow restarts it only if
          // the detectors tab is still selected.
          activated = false;
          stopLoadingBackround();
        }
        protected override void onShow()
        {
          activated = true;
          if(TC_EYE02.SelectedTabPage.Name == "TP_InternalDetectors")
            startLoadingBackround();
        }

        private void TB_SHOCKDISARMED_Sensitivity_ValueChanged(object sender, decimal value)
        {
          ParameterChanged_EventHandler(sender, System.EventArgs.Empty);
        }

        private void TB_SHOCKDISARMED_Analysis_ValueChanged(object sender, decimal value)
        {
          ParameterChanged_EventHandler(sender, System.EventArgs.Empty);
        }

        /// <summary>
        /// Does nothing when no update tool is set.
        /// </summary>
        private void SB_UpdateFirmware_Click(object sender, System.EventArgs e)
        {
          if(updateTool != null)
            updateTool.ShowUpdateTool();
        }

        private void SB_Add_Click(object sender, System.EventArgs e)
        {
          if(IsDeactivationEnabled() == false)
            return;

          // The panel state is saved before switching to learn mode so it can be restored after
          // the dialog. A learn request that does not return OK only shows an error.
          SOLRITOR.Communication.Interfaces.eCPState oldSetupState = controlPanelState.GetCPState();
          if(controlPanelState.SetCPState(SOLRITOR.Communication.Interfaces.eCPState.FS_LEARN) != SOLRITOR.Communication.Interfaces.eCPStateResult.OK)
            DevExpress.XtraEditors.XtraMessageBox.Show(this, textManager.GetText("JT_CFE_ADD_EXTERNAL_DEVICE_ERROR_MSG"), "CybeRa", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
          else
          {
            // The configuration change handler is detached while the learning dialog is open, and
            // the finally block attaches it again even if the dialog throws.
            configurationInterface.ConfigurationChangedDEV -= configurationChangedHandler;
            try
            {
              // The dialog gets the number of devices already learned from the loaded
              // configuration.
              FNewExternalDevice form = new FNewExternalDevice(textManager, configurationInterface, cfgData.ExternalDevices.LearnedDevicesCount, controlPanelState, ParentForm);
              System.Windows.Forms.DialogResult result = form.ShowDialog(this);
              if(result == System.Windows.Forms.DialogResult.OK)
                runLoadDataSafe(false);
              // The old state is restored unless the dialog returned Abort or the panel was
              // already in learn mode before.
              if(result != System.Windows.Forms.DialogResult.Abort && (oldSetupState != SOLRITOR.Communication.Interfaces.eCPState.FS_LEARN))
                controlPanelState.SetCPState(oldSetupState);
            }
            finally
            {
              configurationInterface.ConfigurationChangedDEV += configurationChangedHandler;
            }
          }
        }
        private void CB_PIR_Active_SelectedValueChanged(object sender, System.EventArgs e)
        {
          // The analysis, reaction and sensitivity sliders are enabled only when the chosen
          // activity is not OFF. The same pattern is used for each detector below.
          TB_PIR_Analysis.Enabled = TB_PIR_Reaction.Enabled = TB_PIR_Sensitivity.Enabled = (SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity)((CB_PIR_Active.Properties.Items[CB_PIR_Active.SelectedIndex] as CybeRa.Components.cComboBoxItem).Value) != SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity.OFF;
          ParameterChanged_EventHandler(sender, e);
        }
        private void CB_NOISE_Active_SelectedValueChanged(object sender, System.EventArgs e)
        {
          TB_NOISE_Analysis.Enabled = TB_NOISE_Reaction.Enabled = TB_NOISE_Sensitivity.Enabled = (SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity)((CB_NOISE_Active.Properties.Items[CB_NOISE_Active.SelectedIndex] as CybeRa.Components.cComboBoxItem).Value) != SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity.OFF;
          ParameterChanged_EventHandler(sender, e);
        }
        private void CB_MOTION_Active_SelectedValueChanged(object sender, System.EventArgs e)
        {
          // The motion detector also enables or disables the mask image, its three selection
          // buttons and both mask mode buttons.
          TB_MOTION_Analysis.Enabled =
          TB_MOTION_Reaction.Enabled =
          TB_MOTION_Sensitivity.Enabled =
          IM_MoveMask.Enabled =
          SB_SelectAll.Enabled =
          SB_DeselectAll.Enabled =
          SB_InvertSelection.Enabled =
          CB_MOTION_MASK_Clear.Enabled =
          CB_MOTION_MASK_Mark.Enabled = (SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity)((CB_MOTION_Active.Properties.Items[CB_MOTION_Active.SelectedIndex] as CybeRa.Components.cComboBoxItem).Value) != SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity.OFF;
          ParameterChanged_EventHandler(sender, e);
        }
        private void CB_SHOCK_Active_SelectedValueChanged(object sender, System.EventArgs e)
        {
          CE_VibrationDetectorEnabled.Enabled =
          TB_SHOCK_Analysis.Enabled =
          TB_SHOCK_Reaction.Enabled =
          TB_SHOCK_Sensitivity.Enabled = (SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity)((CB_SHOCK_Active.Properties.Items[CB_SHOCK_Active.SelectedIndex] as CybeRa.Components.cComboBoxItem).Value) != SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity.OFF;
          ParameterChanged_EventHandler(sender, e);
        }
        private void CB_GLASS_Active_SelectedValueChanged(object sender, System.EventArgs e)
        {
          TB_GLASS_Analysis.Enabled = CE_GLASSBREAKDOOR.Enabled =
          TB_GLASS_Reaction.Enabled =
          TB_GLASS_Sensitivity.Enabled = (SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity)((CB_GLASS_Active.Properties.Items[CB_GLASS_Active.SelectedIndex] as CybeRa.Components.cComboBoxItem).Value) != SOLRITOR.Devices.EYE02.Configuration.eDetectorActivity.OFF;
          ParameterChanged_EventHandler(sender, e);
        }

        /// <summary>
        /// Removes every subscription this control adds to the device, the configuration interface
        /// and the text manager, then stops the video feed.
        /// </summary>
        protected override void onClose()
        {
          if(device != null)
          {
            device.DeviceLineStateChanged -= deviceLineStateChangedHandler;
            device.AuthorizationSucceeded -= deviceAuthorizationSucceededHandler;
          }
          if(configurationInterface != null)
            configurationInterface.ConfigurationChangedDEV -= configurationChangedHandler;
          if(textManager != null)
            textManager.OnChanged -= textManagerChangedHandler;
          stopLoadingBackround();
        }

        private void DTP_DateTime_ValueChanged(object sender, System.EventArgs e)
        {
          // A date change does not call saveData. It only sets dateTimeChanged, which
          // shouldBeBTApplyEnabled can read when deciding the Apply button state.
          dateTimeChanged = true;
          BT_Apply.Enabled = shouldBeBTApplyEnabled();
        }

        /// <summary>
        /// Replaces the configuration interface and attaches the change handler. onClose and
        /// SB_Add_Click detach it again.
        /// </summary>
        public void SetConfigurationInterface(SOLRITOR.Communication.Interfaces.iConfigurationDEV _configurationInterface)
        {
          configurationInterface = _configurationInterface;
          configurationInterface.ConfigurationChangedDEV += configurationChangedHandler;
        }

        /// <summary>
        /// Returns whether a device action may go ahead. It only asks when the device is connected
        /// and Apply is enabled, so a disconnected device or no pending edits returns true.
        /// </summary>
        public bool IsDeactivationEnabled()
        {
          if(device.ConnectionState == CybeRa.UIBlocks.Interfaces.DeviceManager.eConnectionState.CONNECTED)
          {
            if(BT_Apply.Enabled)
            {
              // No is the default button.
              switch(DevExpress.XtraEditors.XtraMessageBox.Show(this, textManager.GetText("JT_CFE_APPLYCHANGES"), "CybeRa", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2))
              {
                // Yes applies the pending edits after they pass validation. Failed validation
                // stops the action.
                case System.Windows.Forms.DialogResult.Yes:
                  if(validateChanges() == false)
                    return false;
                  applyChanges();
                  break;
                // No drops the pending edits: the configuration changes are cleared, both the
                // Apply button and the date flag are reset, and the data is shown again.
                case System.Windows.Forms.DialogResult.No:
                  cfgData.ClearChanges();
                  BT_Apply.Enabled = false;
                  dateTimeChanged = false;
                  showDataSafe();
                  break;
                case System.Windows.Forms.DialogResult.Cancel:
                  return false;
                default:
                  break;
              }
            }
          }
          return true;
        }

        private delegate void dSetMoveMaskImage(System.Drawing.Image _image);
        /// <summary>
        /// Frames can arrive off the UI thread. In that case the call is queued with BeginInvoke
        /// and runs again on the UI thread without blocking the caller.
        /// </summary>
        private void setMoveMaskImage_safe(System.Drawing.Image _image)
        {
          if(InvokeRequired)
          {
            BeginInvoke(new dSetMoveMaskImage(setMoveMaskImage_safe), _image);
            return;
          }

          IM_MoveMask.Image = _image;
          IM_MoveMask.Refresh();
        }
        private void startLoadingBackround()
        {
          videoInterface.SetResolution(SOLRITOR.Communication.Interfaces.eResolution._320_240);
          // The delegate is kept in showImageHandler so stopLoadingBackround can remove the same
          // instance.
          videoInterface.ShowImage += showImageHandler = new CybeRa.UIBlocks.Interfaces.Video.dShowImage(videoInterface_ShowImage);
        }
        private void stopLoadingBackround()
        {
          videoInterface.ShowImage -= showImageHandler;
        }
        private void videoInterface_ShowImage(object _sender, CybeRa.UIBlocks.Interfaces.Video.cShowImageEventArgs _e)
        {
          setMoveMaskImage_safe(_e.Image);
        }

        /// <summary>
        /// Returns the first index whose EXIT_DELAY_SECONDS entry is at least _seconds. When no
        /// entry is large enough, the result is 0.
        /// </summary>
        private int convertSeconds2TrackBarExitDelayValue(int _seconds)
        {
          for(int i = 0; i < EXIT_DELAY_SECONDS.Length; i++)
          {
            if(EXIT_DELAY_SECONDS[i] >= _seconds)
              return i;
          }
          return 0;
        }
        private int convertTrackBarExitDelayValue2Seconds(int _trackBarValue)
        {
          // A position past the end of the table gives 0 seconds.
          if(_trackBarValue > EXIT_DELAY_SECONDS.Length - 1)
            return 0;
          return EXIT_DELAY_SECONDS[_trackBarValue];
        }
        /// <summary>
        /// Rounds seconds up to the next reaction step. For example 7 gives 3, which maps back to
        /// 10 seconds. Negative input or more than 3600 gives 0.
        /// </summary>
        private int convertSeconds2TrackBarReactionValue(int _seconds)
        {
          if(_seconds == 0)
            return 0;
          if(_seconds == 1)
            return 1;
          if(_seconds > 1 && _seconds <= 5)
            return 2;
          if(_seconds > 5 && _seconds <= 10)
            return 3;
          if(_seconds > 10 && _seconds <= 15)
            return 4;
          if(_seconds > 15 && _seconds <= 20)
            return 5;
          if(_seconds > 20 && _seconds <= 25)
            return 6;
          if(_seconds > 25 && _seconds <= 30)
            return 7;
          if(_seconds > 30 && _seconds <= 45)
            return 8;
          if(_seconds > 45 && _seconds <= 60)
            return 9;
          if(_seconds > 60 && _seconds <= 90)
            return 10;
          if(_seconds > 90 && _seconds <= 120)
            return 11;
          if(_seconds > 120 && _seconds <= 180)
            return 12;
          if(_seconds > 180 && _seconds <= 240)
            return 13;
          if(_seconds > 240 && _seconds <= 300)
            return 14;
          if(_seconds > 300 && _seconds <= 600)
            return 15;
          if(_seconds > 600 && _seconds <= 1200)
            return 16;
          if(_seconds > 1200 && _seconds <= 1800)
            return 17;
          if(_seconds > 1800 && _seconds <= 3600)
            return 18;
          return 0;
        }
        /// <summary>
        /// Rounds up to the next video length step. For example 100 gives 12, which maps back to
        /// 120 seconds. Values outside 0 to 3600 give 0.
        /// </summary>
        private int convertSeconds2TrackBarVideoLengthValue(int _seconds)
        {
          if(_seconds >= 0 && _seconds <= 5)
            return 0;
          if(_seconds > 5 && _seconds <= 10)
            return 1;
          if(_seconds > 10 && _seconds <= 15)
            return 2;
          if(_seconds > 15 && _seconds <= 20)
            return 3;
          if(_seconds > 20 && _seconds <= 25)
            return 4;
          if(_seconds > 25 && _seconds <= 30)
            return 5;
          if(_seconds > 30 && _seconds <= 35)
            return 6;
          if(_seconds > 35 && _seconds <= 40)
            return 7;
          if(_seconds > 40 && _seconds <= 45)
            return 8;
          if(_seconds > 45 && _seconds <= 50)
            return 9;
          if(_seconds > 50 && _seconds <= 55)
            return 10;
          if(_seconds > 55 && _seconds <= 60)
            return 11;
          if(_seconds > 60 && _seconds <= 120)
            return 12;
          if(_seconds > 120 && _seconds <= 300)
            return 13;
          if(_seconds > 300 && _seconds <= 600)
            return 14;
          if(_seconds > 600 && _seconds <= 900)
            return 15;
          if(_seconds > 900 && _seconds <= 1800)
            return 16;
          if(_seconds > 1800 && _seconds <= 2700)
            return 17;
          if(_seconds > 2700 && _seconds <= 3600)
            return 18;
          return 0;
        }
        private int convertTrackBarReactionValue2Seconds(int _trackBarValue)
        {
          return CONVERT_TRACKBAR_REACTION_VALUE2SECONDS(_trackBarValue);
        }
        /// <summary>
        /// Inverse of convertSeconds2TrackBarVideoLengthValue for positions 0 to 18. Any other
        /// position gives 0.
        /// </summary>
        public static int CONVERT_TRACKBAR_VIDEO_LENGTH_VALUE2SECONDS(int _trackBarValue)
        {
          switch(System.Convert.ToInt32(_trackBarValue))
          {
            case 0:
              return 5;
            case 1:
              return 10;
            case 2:
              return 15;
            case 3:
              return 20;
            case 4:
              return 25;
            case 5:
              return 30;
            case 6:
              return 35;
            case 7:
              return 40;
            case 8:
              return 45;
            case 9:
              return 50;
            case 10:
              return 55;
            case 11:
              return 60;
            case 12:
              return 120;
            case 13:
              return 300;
            case 14:
              return 600;
            case 15:
              return 900;
            case 16:
              return 1800;
            case 17:
              return 2700;
            case 18:
              return 3600;
            default:
              return 0;
          }
        }
        /// <summary>
        /// Inverse of convertSeconds2TrackBarReactionValue for positions 0 to 18. Any other
        /// position gives 0 seconds, the same as position 0.
        /// </summary>
        public static int CONVERT_TRACKBAR_REACTION_VALUE2SECONDS(int _trackBarValue)
        {
          switch(System.Convert.ToInt32(_trackBarValue))
          {
            case 0:
              return 0;
            case 1:
              return 1;
            case 2:
              return 5;
            case 3:
              return 10;
            case 4:
              return 15;
            case 5:
              return 20;
            case 6:
              return 25;
            case 7:
              return 30;
            case 8:
              return 45;
            case 9:
              return 60;
            case 10:
              return 90;
            case 11:
              return 120;
            case 12:
              return 180;
            case 13:
              return 240;
            case 14:
              return 300;
            case 15:
              return 600;
            case 16:
              return 1200;
            case 17:
              return 1800;
            case 18:
              return 3600;
            default:
              return 0;
          }
        }
        private void setTrackBarTextForValue(decimal value, System.Windows.Forms.Label _labelValue, System.Windows.Forms.Label _labelText)
        {
          // The decimal slider value is truncated to int before the reaction table lookup.
          int seconds = convertTrackBarReactionValue2Seconds((int)value);
          setTrackBarTextForSeconds(seconds, _labelValue, _labelText);
        }
        private void setTrackBarTextForSeconds(int seconds, System.Windows.Forms.Label _labelValue, System.Windows.Forms.Label _labelText)
        {
          // At 60 seconds or more the value is shown in minutes as a float, so 90 seconds shows
          // 1.5 in the current culture's format.
          if(seconds >= 60)
          {
            _labelValue.Text = ((float)seconds / 60.0f).ToString();
            _labelText.Text = textManager.GetText("JT_CFE_OUTGOING_REPORTS_MINUTES");
          }
          else
          {
            _labelValue.Text = seconds.ToString();
            _labelText.Text = textManager.GetText("JT_CFE_OUTGOING_REPORTS_SECONDS");
          }
        }
        private string getReactionTextForValue(decimal value)
        {
          return GET_REACTION_TEXT_FOR_VALUE(value, textManager);
        }
        public static string GET_REACTION_TEXT_FOR_VALUE(decimal _value, CybeRa.UIBlocks.TextManager.iTextManager _textManager)
        {
          // Returns an empty string when there is no text manager.
          if(_textManager == null)
            return "";
          switch(System.Convert.ToInt32(_value))
          {
            // Positions 0 and 1 have their own texts. Other positions show a delay, for example 10
            // gives 90 seconds, formatted as 1.5 minutes.
            case 0:
              return _textManager.GetText("JT_CFE_DET_REA_ALERTONLY");
            case 1:
              return _textManager.GetText("JT_CFE_DET_REA_IMMEDIATEALARM");
            default:
              int seconds = CONVERT_TRACKBAR_REACTION_VALUE2SECONDS(System.Convert.ToInt32(_value));
              if(seconds >= 60)
                return string.Format(_textManager.GetText("JT_CFE_DET_REA_DELAY_MIN"), (float)seconds / 60.0f);
              else
                return string.Format(_textManager.GetText("JT_CFE_DET_REA_DELAY_SEC"), seconds);
          }
        }
        public static string GET_VIDEO_LENGTH_TEXT_FOR_VALUE(decimal _value, CybeRa.UIBlocks.TextManager.iTextManager _textManager)
        {
          // Same seconds-or-minutes split as the reaction text. Position 16 gives 1800 seconds,
          // shown as 30 minutes.
          int seconds = CONVERT_TRACKBAR_VIDEO_LENGTH_VALUE2SECONDS(System.Convert.ToInt32(_value));
          if(seconds >= 60)
            return string.Format(_textManager.GetText("JT_CFE_VID_CAPTURE_MINUTES"), (float)seconds / 60.0f);
          else
            return string.Format(_textManager.GetText("JT_CFE_VID_CAPTURE_SECONDS"), seconds);
        }

        /// <summary>
        /// Rounds milliseconds up to the next snapshot step. For example 200 gives 3, which maps
        /// back to 250 ms. Values of 50 or less, and values above 30000, give 0.
        /// </summary>
        private int convertMiliseconds2TrackBarSnapshotRateValue(int _miliseconds)
        {
          if(_miliseconds <= 50)
            return 0;
          if(_miliseconds > 50 && _miliseconds <= 83)
            return 1;
          if(_miliseconds > 83 && _miliseconds <= 125)
            return 2;
          if(_miliseconds > 125 && _miliseconds <= 250)
            return 3;
          if(_miliseconds > 250 && _miliseconds <= 500)
            return 4;
          if(_miliseconds > 500 && _miliseconds <= 1000)
            return 5;
          if(_miliseconds > 1000 && _miliseconds <= 2000)
            return 6;
          if(_miliseconds > 2000 && _miliseconds <= 5000)
            return 7;
          if(_miliseconds > 5000 && _miliseconds <= 10000)
            return 8;
          if(_miliseconds > 10000 && _miliseconds <= 30000)
            return 9;
          return 0;
        }
        /// <summary>
        /// Inverse of the method above. An unknown position gives 50 ms, the same as position 0.
        /// </summary>
        private int convertTrackBarSnapshotRate2Miliseconds(int _trackBarValue)
        {
          switch(System.Convert.ToInt32(_trackBarValue))
          {
            case 0:
              return 50;
            case 1:
              return 83;
            case 2:
              return 125;
            case 3:
              return 250;
            case 4:
              return 500;
            case 5:
              return 1000;
            case 6:
              return 2000;
            case 7:
              return 5000;
            case 8:
              return 10000;
            case 9:
              return 30000;
            default:
              return 50;
          }
        }
        private string getSnapshotRateText(int miliseconds)
        {
          string text = "";
          string rate;
          // Intervals above one second are shown as whole seconds, so 5000 ms shows 5.
          if(miliseconds > 1000)
          {
            int sec = (int)((float)miliseconds / 1000.0f);
            rate = sec.ToString();
            text = string.Format(textManager.GetText("JT_CFE_SNAPSHOT_INTERVAL_VALUE3"), rate);
            return text;
          }
          if(miliseconds == 1000)
          {
            text = textManager.GetText("JT_CFE_SNAPSHOT_INTERVAL_VALUE2");
            return text;
          }
          // Intervals below one second are shown as frames per second, truncated, so 83 ms shows
          // 12 and 50 ms shows 20.
          rate = ((int)(1000.0f / miliseconds)).ToString();
          text = string.Format(textManager.GetText("JT_CFE_SNAPSHOT_INTERVAL_VALUE1"), rate);
          return text;
        }
        private void setSnapshotRateTrackBarTextForValue(decimal value, System.Windows.Forms.Label _label)
        {
          // The table never yields less than 50 ms, so the division in getSnapshotRateText always
          // has a nonzero divisor.
          int miliseconds = convertTrackBarSnapshotRate2Miliseconds((int)value);
          _label.Text = getSnapshotRateText(miliseconds);
        }

        /// <summary>
        /// Write-only. It only stores the value in the stopping field.
        /// </summary>
        public bool Stopping
        {
          set { stopping = value; }
        }

        private void SB_FactoryReset_Click(object sender, System.EventArgs e)
        {
          // The factory reset starts only after Yes in the two-part confirmation.
          if(DevExpress.XtraEditors.XtraMessageBox.Show(this, string.Format("{0}\r\n\r\n{1}", textManager.GetText("JT_CFE_FACTORYRESET_COFIRMATION"), textManager.GetText("JT_CFE_FACTORYRESET_SWITCHOFF")), "CybeRa", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
          {
            device.InvokeBeforeResetEvent();
            // The reset request is queued with a completion callback before the modal wait form
            // opens. The form is kept in a field so the callback can close it, which ends
            // ShowDialog.
            configurationInterface.RegisterConfigurationRequest(new SOLRITOR.Communication.Interfaces.cCommunicationRequest(SOLRITOR.Communication.Interfaces.cCommunicationRequest.eCommunicationType.FactoryReset, new SOLRITOR.Communication.Interfaces.cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_FactoryReset)));
            resetDeviceForm = new FResetDevice(textManager);
            resetDeviceForm.ShowDialog();
          }
        }
        private void configurationRequestQueue_Finished_FactoryReset(SOLRITOR.Communication.Interfaces.cCommunicationRequest _comRequest)
        {
          // The request may finish on another thread, so the callback re-posts itself to the UI
          // thread.
          if(InvokeRequired)
          {
            BeginInvoke(new SOLRITOR.Communication.Interfaces.cCommunicationRequest.dCommunicationRequestFinished(configurationRequestQueue_Finished_FactoryReset), _comRequest);
            return;
          }
          // The wait form is closed only if it has not already been disposed. A negative
          // acknowledgement is then reported through processCommunicationError.
          if(resetDeviceForm != null && resetDeviceForm.IsDisposed == false)
            resetDeviceForm.Close();
          if(_comRequest.Result == SOLRITOR.Communication.Interfaces.cCommunicationRequest.eCommunicationResult.NegativeAck)
            processCommunicationError(_comRequest, "JT_CFE_FACTORYRESET_SDFORMATERROR");
        }
        private bool pco1Enabled
        {
          get { return CMS1_Enabled == SOLRITOR.Devices.EYE02.Configuration.eCMSState.ENABLED; }
        }
        private bool pco2Enabled
        {
          // True when the second channel is enabled or set as backup for the first. It is false
          // whenever the first channel is enabled with the Spike2_Analog protocol.
          get { return (CMS2_Enabled == SOLRITOR.Devices.EYE02.Configuration.eCMSState.ENABLED || CMS2_Enabled == SOLRITOR.Devices.EYE02.Configuration.eCMSState.BACKUP_FOR_CMS1) && !(CMS1_Enabled == SOLRITOR.Devices.EYE02.Configuration.eCMSState.ENABLED && CMS1_CurrentlySelectedProtocol == SOLRITOR.Devices.EYE02.Configuration.eCMSProtocol.Spike2_Analog); }
        }
    }
}
