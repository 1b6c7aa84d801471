/*
 * Event handlers for the GDP04 phone configuration control: they react to the end of background
 * communication, to the device line state and to edits in the controls. A line going online starts
 * INITCFG, which normally leads to LOADCFG; when that finishes, fillForm copies memoryMap and
 * radioMemoryMap into the controls, and saveForm copies them back. Changed values are reported
 * through SomeValueChanged. The radio tab edits fixed-length arrays of panic numbers and remote
 * controls inside radioMemoryMap, assigning each edited structure back to its entry before
 * rebuilding the list. A remote-control slot whose address has 0xFF in its top byte counts as
 * free.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Diagnostics;
using System.Windows.Forms;
using UpdateTool.PackageObjectLibrary;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;
using SOLRITOR.IO;
using SOLRITOR.Devices.Configuration;
using SOLRITOR.Devices.GDP04.Configuration;
using SOLRITOR.Devices.GDP04.Configuration.GDP04;
using SOLRITOR.Communication.OBEX;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.Configuration.GDP04 {
	public partial class FPhoneConfiguration : cCybeRaUserControl {

		/// <summary>
		/// Runs when the communication worker ends; the worker must leave the eCommunicationRequest
		/// it served in e.Result, or the cast fails. The request is only acted on if it was INITCFG
		/// or the device is still online.
		/// </summary>
		void BW_Communication_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			eCommunicationRequest communicationRequest = (eCommunicationRequest)e.Result;
			if (communicationRequest == eCommunicationRequest.INITCFG || 
			    device.LineState == Interfaces.DeviceManager.eLineState.ONLINE) {
			
				// After a LOADCFG, CANCELED and ERR_TIMEOUT close the control and return at once,
				// skipping the button and progress-bar updates at the end. Any status not listed
				// falls through to those updates, as does FINISHED.
				switch (communicationRequest) {
					case eCommunicationRequest.LOADCFG:
						switch (memoryMap.ProcessingStatus) {
							case eProcessingStatus.CANCELED:
								Close();
								return;
							case eProcessingStatus.ERR_TIMEOUT:
								MessageBox.Show(this, getText("CF0701"), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
								Close();
								return;
							case eProcessingStatus.FINISHED:
								fillForm();
								// loaded is set only after fillForm has completed a successful
								// LOADCFG.
								loaded = true;
								break;
						}
						break;
					// A SAVECFG that ends in FINISHED shows nothing; only CANCELED and ERR_TIMEOUT
					// are reported to the user.
					case eCommunicationRequest.SAVECFG:
						switch (memoryMap.ProcessingStatus) {
							case eProcessingStatus.CANCELED:
								MessageBox.Show(this, getText("CF0704"), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
								break;
							case eProcessingStatus.ERR_TIMEOUT:
								MessageBox.Show(this, getText("CF0705"), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
						}
						break;
					case eCommunicationRequest.INITCFG:
						// With errMessageShortCut null, INITCFG chains straight into LOADCFG and
						// returns. The tab control stays disabled and the progress bar stays shown
						// until the LOADCFG completion comes back through this same method.
						if (errMessageShortCut == null) {
							startCommunication(eCommunicationRequest.LOADCFG);
							return;
						} else {
							this.fillForm();
						}
						break;
				}
			}
			// Common ending: Apply and Refresh get their state (Refresh only when online), the
			// tabs are enabled and the progress bar is hidden.
			setBTApplyCorrectState();
			BT_Refresh1.Enabled = (device.LineState == Interfaces.DeviceManager.eLineState.ONLINE);
			this.TC_Configuration.Enabled = true;
			this.BEI_ProgressBar.Visibility = BarItemVisibility.Never;
		}

		private void TB_SMSCentreNr_KeyPress(object sender, KeyPressEventArgs e) {
			// Every non-digit key is swallowed, except control keys such as Backspace. Pasted
			// text does not go through this event.
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Puts the PC time into the clock picker, then runs the Apply handler with null sender and
		/// arguments, so that handler must not touch them. fillForm then reloads the controls from
		/// the maps.
		/// </summary>
		private void BT_CurrentTime_Click(object sender, EventArgs e) {
			DT_RealTimeClock.Value = System.DateTime.Now;
			BT_Apply_ItemClick(null, null);
			fillForm();
		}

		/// <summary>
		/// Does the same as BT_CurrentTime_Click; fillForm guides the user to this button when the
		/// clocks differ.
		/// </summary>
		private void BT_CurrentTimeDE_Click(object sender, EventArgs e) {
			DT_RealTimeClock.Value = System.DateTime.Now;
			BT_Apply_ItemClick(null, null);
			fillForm();
		}

		/// <summary>
		/// Each slider handler mirrors the slider value into its label and then reports the change
		/// through SomeValueChanged. The handlers that follow have the same pattern for their own
		/// slider and label.
		/// </summary>
		private void TB_BackLightACMAC_ValueChanged(object sender, decimal value) {
			this.ACLbl.Text = TB_BackLightACMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_BackLightBatteryMAC_ValueChanged(object sender, decimal value) {
			BatteryLbl.Text = TB_BackLightBatteryMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_BackLightDimmedACMAC_ValueChanged(object sender, decimal value) {
			this.DimmACLbl.Text = TB_BackLightDimmedACMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_BackLightDimmedBatteryMAC_ValueChanged(object sender, decimal value) {
			DimmBatteryLbl.Text = TB_BackLightDimmedBatteryMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_ContrastMAC_ValueChanged(object sender, decimal value) {
			ContrastLbl.Text = TB_ContrastMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_RING_VOLUMEMAC_ValueChanged(object sender, decimal value) {
			RingVolumeLbl.Text = TB_RING_VOLUMEMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_SMS_VOLUMEMAC_ValueChanged(object sender, decimal value) {
			SMSVolumeLbl.Text = TB_SMS_VOLUMEMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_HANDSET_MICROPHONEMAC_ValueChanged(object sender, decimal value) {
			HandsetMicrophoneLbl.Text = TB_HANDSET_MICROPHONEMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_HANDSET_SPEAKERMAC_ValueChanged(object sender, decimal value) {
			HandsetSpeakerLbl.Text = TB_HANDSET_SPEAKERMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_HANDSET_TONESMAC_ValueChanged(object sender, decimal value) {
			HandsetToneLbl.Text = TB_HANDSET_TONESMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_HANDSFREE_MICROPHONEMAC_ValueChanged(object sender, decimal value) {
			HandsfreeMicrophoneLbl.Text = TB_HANDSFREE_MICROPHONEMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_HANDSFREE_SPEAKERMAC_ValueChanged(object sender, decimal value) {
			HandsfreeSpeakerLbl.Text = TB_HANDSFREE_SPEAKERMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_HANDSFREE_TONESMAC_ValueChanged(object sender, decimal value) {
			HandsfreeToneLbl.Text = TB_HANDSFREE_TONESMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_EXT_MICROPHONEMAC_ValueChanged(object sender, decimal value) {
			ExtMicrophoneLbl.Text = TB_EXT_MICROPHONEMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_EXT_SPEAKERMAC_ValueChanged(object sender, decimal value) {
			ExtSpeakerLbl.Text = TB_EXT_SPEAKERMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		private void TB_EXT_TONESMAC_ValueChanged(object sender, decimal value) {
			ExtToneLbl.Text = TB_EXT_TONESMAC.Value.ToString();
			SomeValueChanged(null, EventArgs.Empty);
		}

		/// <summary>
		/// Melody, list and combo handlers have nothing of their own to store; they only signal a
		/// change.
		/// </summary>
		private void NUD_RING_MELODYDX_ValueChanged(object sender, System.EventArgs e) {
			SomeValueChanged(null, System.EventArgs.Empty);
		}

		private void NUD_SMS_MELODYDX_ValueChanged(object sender, System.EventArgs e) {
			SomeValueChanged(null, System.EventArgs.Empty);
		}

		private void CB_KeyboardSoundsDX_SelectedIndexChanged(object sender, System.EventArgs e) {
			SomeValueChanged(null, System.EventArgs.Empty);
		}

		private void CB_ValidityDX_SelectedIndexChanged(object sender, System.EventArgs e) {
			SomeValueChanged(null, System.EventArgs.Empty);
		}

		private void CB_LanguagesDX_SelectedIndexChanged(object sender, System.EventArgs e) {
			SomeValueChanged(null, System.EventArgs.Empty);
		}

		/// <summary>
		/// Does nothing if no modem configuration object is present.
		/// </summary>
		private void SB_ConfigureInternet_Click(object sender, System.EventArgs e) {
			if (modemCfg != null) {
				modemCfg.ConfigureInternetConnection();
			}
		}

		/// <summary>
		/// Going online sets CheckTimeDiff, so the fillForm that follows the load compares the
		/// clocks once. Any other state refreshes the controls through the thread-safe fill, since
		/// this event may arrive off the UI thread.
		/// </summary>
		private void device_DeviceLineStateChanged(object _sender, cDeviceEventArgs _e) {
			Debug.Print("device_DeviceLineStateChanged: " + _e.Device.LineState);
			if (device.LineState == Interfaces.DeviceManager.eLineState.ONLINE) {
				CheckTimeDiff = true;
				startCommunication(eCommunicationRequest.INITCFG);
			} else {
				fillForm_ThreadSafe();
			}
		}

		private void AddPhoneBut_Click(object sender, System.EventArgs e) {
			if (radioMemoryMap != null) {
				// Opens the phone number editor. The number is stored only when the editor returns
				// OK.
				PhoneNumberEditor edt = new PhoneNumberEditor(textManager,addressBook);
				if (edt.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
					object structure = radioMemoryMap[RFMEM_STRU_NUMBERS].Structure;
					sRadioPanicNumbers_GDP04ICR_0333 deviceStruct = (sRadioPanicNumbers_GDP04ICR_0333)structure;
					int i;
					// Looks for the first slot whose PanicNumber is the empty string. For example,
					// with five slots and 0 to 2 in use, i stops at 3. If every slot is used, i
					// ends equal to Length and the else branch shows a message.
					for (i=0; i<deviceStruct.panicNumbers.Length; i++) {
						if ( deviceStruct.panicNumbers[i].PanicNumber == string.Empty)
							break;
					}
					if (i < deviceStruct.panicNumbers.Length) {
						deviceStruct.panicNumbers[i].PanicNumber = edt.PhoneNumber;
						// The editor's ReportAs index is converted into phone number flags by
						// UC_PhoneNumControl.
						deviceStruct.panicNumbers[i].Flags = UC_PhoneNumControl.index2ePhoneNumberFlags(edt.ReportAs);
						// Assigning the structure back to the map entry stores the edit. The list
						// is then rebuilt and the change reported.
						radioMemoryMap[RFMEM_STRU_NUMBERS].Structure = deviceStruct;
						ReloadRFPhoneNumbers();
						SomeValueChanged(this, new EventArgs());
					} else {
						DevExpress.XtraEditors.XtraMessageBox.Show("Plno uz nelze pridavat.");
					}
				}
			}
		}

		private void BT_Refresh_ItemClick(object sender, ItemClickEventArgs e) {
			startCommunication(eCommunicationRequest.LOADCFG);
		}

		/// <summary>
		/// Detaches deviceLineStateChanged from the device's line state event when the control
		/// closes.
		/// </summary>
		protected override void onClose() {
			device.DeviceLineStateChanged -= deviceLineStateChanged;
		}

		#region **** PhoneTab RF ****

		/// <summary>
		/// Validates a new PGX name as it is typed. Text that ContainsEmptyChar flags, or that
		/// fails CheckLengthUTF8 with a limit of 31, is refused by cancelling the change.
		/// </summary>
		void PGXNameTE_EditValueChanging(object sender, ChangingEventArgs e) {
			string newValue = e.NewValue as string;
			if (!ContainsEmptyChar(newValue)) {
				if (!CheckLengthUTF8(newValue, 30+1)) {
					e.Cancel = true;
					return;
				}
				// An accepted name clears RADIO_PGX_NAME_SHOW in the radio flags, but only if the
				// flags entry holds the expected structure type.
				if (radioMemoryMap[RFMEM_STRU_FLAGS].Structure is sRadioFlags_GDP04ICR_0333) {
					sRadioFlags_GDP04ICR_0333 flags = (sRadioFlags_GDP04ICR_0333)radioMemoryMap[RFMEM_STRU_FLAGS].Structure;
					flags.Flags &= ~eRadioFlags.RADIO_PGX_NAME_SHOW;							
					radioMemoryMap[RFMEM_STRU_FLAGS].Structure = flags;
				}
			} else {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Same validation as the PGX name, but clears RADIO_PGY_NAME_SHOW instead.
		/// </summary>
		void PGYNameTE_EditValueChanging(object sender, ChangingEventArgs e) {
			string newValue = e.NewValue as string;
			if (!ContainsEmptyChar(newValue)) {
				if (!CheckLengthUTF8(newValue, 30+1)) {
					e.Cancel = true;
					return;
				}
				if (radioMemoryMap[RFMEM_STRU_FLAGS].Structure is sRadioFlags_GDP04ICR_0333) {
					sRadioFlags_GDP04ICR_0333 flags = (sRadioFlags_GDP04ICR_0333)radioMemoryMap[RFMEM_STRU_FLAGS].Structure;
					flags.Flags &= ~eRadioFlags.RADIO_PGY_NAME_SHOW;							
					radioMemoryMap[RFMEM_STRU_FLAGS].Structure = flags;
				}
			}
			else {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Unlike the name handlers, this does no empty-character check. Text is checked only when
		/// a radio map exists, and the limit passed to CheckLengthUTF16 is 49 * 2 + 1 = 99.
		/// </summary>
		void emergencySMSTE_EditValueChanging(object sender, ChangingEventArgs e) {

			if (radioMemoryMap != null) {
				string newValue = e.NewValue as string;
				if (!CheckLengthUTF16(newValue, 49 * 2 + 1)) {
					e.Cancel = true;
					return;
				}
				// An accepted text clears RADIO_SIREN_SMS_SHOW.
				if (radioMemoryMap[RFMEM_STRU_FLAGS].Structure is sRadioFlags_GDP04ICR_0333) {
					sRadioFlags_GDP04ICR_0333 flags = (sRadioFlags_GDP04ICR_0333)radioMemoryMap[RFMEM_STRU_FLAGS].Structure;
					flags.Flags &= ~eRadioFlags.RADIO_SIREN_SMS_SHOW;							
					radioMemoryMap[RFMEM_STRU_FLAGS].Structure = flags;
				}
			}
		}

		/// <summary>
		/// Acts only if the communication library implements iPGXYControl and reports PGXY support.
		/// It sends the new state to the device first, then relabels and recolours the button:
		/// light green when checked, tomato when not.
		/// </summary>
		void PgXChBut_CheckedChanged(object sender, EventArgs e) {
			if (device.CommunicationLibrary is iPGXYControl) {
				iPGXYControl ctrl = device.CommunicationLibrary as iPGXYControl;
				if (ctrl.PGXYSupported) {
					ctrl.SetPGXState(PgXChBut.Checked);
					// CF0807 is used when checked and CF0808 when unchecked.
					PgXChBut.Text = getText(((PgXChBut.Checked) ? "CF0807" : "CF0808"));
					PgXChBut.LookAndFeel.Style = LookAndFeelStyle.Style3D;
					PgXChBut.LookAndFeel.UseDefaultLookAndFeel = false;
					PgXChBut.Appearance.Options.UseBackColor = true;
					PgXChBut.Appearance.BackColor = (PgXChBut.Checked) ? Color.LightGreen : Color.Tomato;
					PgXChBut.Refresh();
				}
			}
		}

		/// <summary>
		/// The PGY counterpart of the PGX button handler: the state is sent with SetPGYState and
		/// the same label and colour rules apply.
		/// </summary>
		void PgYChBut_CheckedChanged(object sender, EventArgs e) {

			if (device.CommunicationLibrary is iPGXYControl) {
				iPGXYControl ctrl = device.CommunicationLibrary as iPGXYControl;
				if (ctrl.PGXYSupported) {
					ctrl.SetPGYState(PgYChBut.Checked);

					PgYChBut.Text = getText(((PgYChBut.Checked) ? "CF0807" : "CF0808"));
					Skin cs = CommonSkins.GetSkin(this.LookAndFeel);
					Color c = cs.TranslateColor(System.Drawing.SystemColors.Control);

					PgYChBut.LookAndFeel.Style = LookAndFeelStyle.Style3D;
					PgYChBut.LookAndFeel.UseDefaultLookAndFeel = false;
					PgYChBut.Appearance.Options.UseBackColor = true;
					PgYChBut.Appearance.BackColor = (PgYChBut.Checked) ? Color.LightGreen : Color.Tomato;
					PgYChBut.Refresh();
				}
			}
		}

		/// <summary>
		/// The flags structure is cast without a type check here. Index 0 clears
		/// RADIO_PGX_DITHERING_ALLOWED and any other index sets it; the structure is then written
		/// back and the change reported.
		/// </summary>
		private void PgXCBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (radioMemoryMap != null) {
				sRadioFlags_GDP04ICR_0333 flags = (sRadioFlags_GDP04ICR_0333)radioMemoryMap[RFMEM_STRU_FLAGS].Structure;
				if (PgXCBox.SelectedIndex == 0)
					flags.Flags &= ~eRadioFlags.RADIO_PGX_DITHERING_ALLOWED;							
				else
					flags.Flags |= eRadioFlags.RADIO_PGX_DITHERING_ALLOWED;							
				radioMemoryMap[RFMEM_STRU_FLAGS].Structure = flags;	
				SomeValueChanged(null, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Same as the PGX box, but for RADIO_PGY_DITHERING_ALLOWED.
		/// </summary>
		private void PgYCBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (radioMemoryMap != null) {
				sRadioFlags_GDP04ICR_0333 flags = (sRadioFlags_GDP04ICR_0333)radioMemoryMap[RFMEM_STRU_FLAGS].Structure;
				if (PgYCBox.SelectedIndex == 0)
					flags.Flags &= ~eRadioFlags.RADIO_PGY_DITHERING_ALLOWED;							
				else
					flags.Flags |= eRadioFlags.RADIO_PGY_DITHERING_ALLOWED;							
				radioMemoryMap[RFMEM_STRU_FLAGS].Structure = flags;	
				SomeValueChanged(null, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Puts the radio part into learn mode and blocks on a modal message form while it waits.
		/// When the list has no free slot, a warning is shown instead.
		/// </summary>
		private void AddRFDevBut_Click(object sender, System.EventArgs e) {
			if (rfControl != null) {
				if (!IsRCListFull()) {
					rfControl.Switch2LearnMode();
					msgForm = new MsgForm(textManager);
					// A Cancel result ends learn mode only when ForceClose is false. A form closed
					// with ForceClose set leaves learn mode alone.
					if (msgForm.ShowDialog() == DialogResult.Cancel) 
						if (!msgForm.ForceClose) {
							rfControl.CancelLearnMode();
						}
				} else {
					XtraMessageBox.Show(this, textManager.GetText("TID_D_PLNY_SEZNAM"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Renames the remote control at e.Index. The new name arrives in the PhoneNumber field of
		/// the event arguments.
		/// </summary>
		private void ce_EditItem(object sender, RFEventArgs e) {
			sRadioRCDevice_GDP04ICR_0333 structure = (sRadioRCDevice_GDP04ICR_0333)radioMemoryMap[RFMEM_STRU_DEVICES].Structure;
			{
				structure.RCDevices[e.Index].Name = e.PhoneNumber;
				radioMemoryMap[RFMEM_STRU_DEVICES].Structure = structure;
			}
			ReloadRFRemoteControlers();
			SomeValueChanged(this, new EventArgs());
		}

		void ceRF_DeleteItem(object sender, RFEventArgs e) {
			sRadioRCDevice_GDP04ICR_0333 deviceStruct = (sRadioRCDevice_GDP04ICR_0333)radioMemoryMap[RFMEM_STRU_DEVICES].Structure;
			// Shifts every entry after e.Index one place to the left. For example, with four slots
			// and e.Index = 1, slot 1 gets slot 2 and slot 2 gets slot 3.
			for (int i=0; i<deviceStruct.RCDevices.Length-1; i++) {  
						//posun dat v pameti doleva proti pozadavku delete
				if (i >= e.Index) {
					deviceStruct.RCDevices[i].Name = deviceStruct.RCDevices[i+1].Name;
					deviceStruct.RCDevices[i].Address = deviceStruct.RCDevices[i+1].Address;
				}
			}
					//	posledni prvek prazdny
			deviceStruct.RCDevices[deviceStruct.RCDevices.Length-1].Address |= 0xFF000000u;
			radioMemoryMap[RFMEM_STRU_DEVICES].Structure = deviceStruct;
			ReloadRFRemoteControlers();
			SomeValueChanged(this, new EventArgs());
		}

		/// <summary>
		/// Opens the editor preset with the item's current number and its flags mapped to a
		/// ReportAs index. The slot at e.Index is overwritten only on OK.
		/// </summary>
		private void cePN_EditItem(object sender, RFEventArgs e) {
			PhoneNumberEditor edt = new PhoneNumberEditor(textManager,addressBook);
			edt.ReportAs = UC_PhoneNumControl.ePhoneNumberFlags2Index(e.Flag);
			edt.PhoneNumber = e.PhoneNumber;
			if (edt.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
				object structure = radioMemoryMap[RFMEM_STRU_NUMBERS].Structure;
				sRadioPanicNumbers_GDP04ICR_0333 deviceStruct = (sRadioPanicNumbers_GDP04ICR_0333)structure;
				deviceStruct.panicNumbers[e.Index].PanicNumber = edt.PhoneNumber;
				deviceStruct.panicNumbers[e.Index].Flags = UC_PhoneNumControl.index2ePhoneNumberFlags(edt.ReportAs);
				radioMemoryMap[RFMEM_STRU_NUMBERS].Structure = deviceStruct;
				ReloadRFPhoneNumbers();
				SomeValueChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Same left shift as the remote-control delete, applied to the panic numbers.
		/// </summary>
		void cePN_DeleteItem(object sender, RFEventArgs e) {
		object structure = radioMemoryMap[RFMEM_STRU_NUMBERS].Structure;
		sRadioPanicNumbers_GDP04ICR_0333 deviceStruct = (sRadioPanicNumbers_GDP04ICR_0333)structure;
		for (int i=0; i<deviceStruct.panicNumbers.Length-1; i++ )   { 
			if (i >= e.Index) {
				deviceStruct.panicNumbers[i].PanicNumber = deviceStruct.panicNumbers[i+1].PanicNumber;
				deviceStruct.panicNumbers[i].Flags = deviceStruct.panicNumbers[i+1].Flags;
			}
		}
		// The last slot gets an empty number, which AddPhoneBut_Click then treats as free; its
		// Flags stay as they were.
		deviceStruct.panicNumbers[deviceStruct.panicNumbers.Length-1].PanicNumber = string.Empty;
		radioMemoryMap[RFMEM_STRU_NUMBERS].Structure = deviceStruct;
		ReloadRFPhoneNumbers();
		SomeValueChanged(this, new EventArgs());
	}

		#region Generic code

		/// <summary>
		/// Returns false if another active slot already has the name. The slot at index is skipped,
		/// so keeping an item's own name passes. Slots with 0xFF in the top byte are ignored. This
		/// method is handed as a delegate to the name editors.
		/// </summary>
		protected bool IsRCNameUnique(string aName, int index) {
			bool res = true;
			object structure = radioMemoryMap[RFMEM_STRU_DEVICES].Structure;
			sRadioRCDevice_GDP04ICR_0333 deviceStruct = (sRadioRCDevice_GDP04ICR_0333)structure;
			for (int i=0; i<deviceStruct.RCDevices.Length; i++) {
					//jen aktivni RC 
				sRadioRCAddress_GDP04ICR_0333 rcStruct = deviceStruct.RCDevices[i];
				uint address = rcStruct.Address;
				if ((address & 0xFF000000u) != 0xFF000000u)  {
					if (i != index && rcStruct.Name == aName) {
						res = false;
						break;
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Returns true unless some slot has 0xFF in its top address byte. An empty array therefore
		/// counts as full.
		/// </summary>
		protected bool IsRCListFull() {
			bool res = true;
			object structure = radioMemoryMap[RFMEM_STRU_DEVICES].Structure;
			sRadioRCDevice_GDP04ICR_0333 deviceStruct = (sRadioRCDevice_GDP04ICR_0333)structure;
			for (int i=0; i<deviceStruct.RCDevices.Length; i++) {
				sRadioRCAddress_GDP04ICR_0333 rcStruct = deviceStruct.RCDevices[i];
				if ((rcStruct.Address & 0xFF000000u) == 0xFF000000u)  {
					res = false;
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// Compares only the low 24 bits of active slots. For example, 0xAB123456 matches a stored
		/// 0x00123456.
		/// </summary>
		protected bool RCAddressExists(uint anAddress) {
			bool res = false;
			object structure = radioMemoryMap[RFMEM_STRU_DEVICES].Structure;
			sRadioRCDevice_GDP04ICR_0333 deviceStruct = (sRadioRCDevice_GDP04ICR_0333)structure;
			for (int i=0; i<deviceStruct.RCDevices.Length; i++) {
					//jen aktivni RC 
				sRadioRCAddress_GDP04ICR_0333 rcStruct = deviceStruct.RCDevices[i];
				if ((rcStruct.Address & 0xFF000000u) != 0xFF000000u) {
					if ((rcStruct.Address & 0x00FFFFFFu) == (anAddress & 0x00FFFFFFu)) {
						res = true;
						break;
					}
				}
			}
			return res;
}

		/// <summary>
		/// Can be called off the UI thread. In that case it re-runs itself through a blocking
		/// Invoke, because it opens a dialog and changes controls.
		/// </summary>
		private void SetNewRCName(uint anAddress) {
			if (InvokeRequired) {
				dUIntParam d = new dUIntParam(SetNewRCName);
				Invoke(d, new object[] { anAddress });
				return;
			}
			// A learned address that is already stored only produces the CF0903 message.
			if (!RCAddressExists(anAddress)) {
				RCNameEditor edt = new RCNameEditor(textManager);
				edt.IsNameUnique = new dCheckName(IsRCNameUnique);
				if (edt.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
					string name = edt.NameTE.Text;
					bool found= false;
					object structure = radioMemoryMap[RFMEM_STRU_DEVICES].Structure;
					sRadioRCDevice_GDP04ICR_0333 deviceStruct = (sRadioRCDevice_GDP04ICR_0333)structure;
					for (int i=0; i<deviceStruct.RCDevices.Length; i++) {
						sRadioRCAddress_GDP04ICR_0333 rcStruct = deviceStruct.RCDevices[i];
						uint address = rcStruct.Address;
						// The name goes into the first free slot, and the address is stored with
						// its top byte cleared so the slot becomes active. If no slot is free,
						// nothing is stored and nothing is applied.
						if ((address & 0xFF000000u) == 0xFF000000u)  {
							deviceStruct.RCDevices[i].Name = name;
							deviceStruct.RCDevices[i].Address = (anAddress & 0x00FFFFFFu);
							found = true;
							break;
						}
					}
					if (found) {
						radioMemoryMap[RFMEM_STRU_DEVICES].Structure = deviceStruct;
						// Order matters: saveForm first writes the controls into the map,
						// startApplyChanges then sends it, and only after that is the list
						// rebuilt.
						saveForm();
						startApplyChanges();
						ReloadRFRemoteControlers();
					}
				}
			} else {
				XtraMessageBox.Show(this, textManager.GetText("CF0903"));
			}
		}

		/// <summary>
		/// thread saefly form closing
		/// </summary>
		private void CloseMsgForm() {
			// ShutDown runs on the thread that owns msgForm.
			if (msgForm.InvokeRequired) {
				dNoParam d = new dNoParam(CloseMsgForm);
				msgForm.Invoke(d);
				return;
			}
			msgForm.ShutDown();
		}

		private void CancelMsgForm() {
			// Off the message form's thread this goes through CloseMsgForm, which calls ShutDown.
			// On the form's thread it calls Close directly.
			if (msgForm.InvokeRequired) {
				dNoParam d = new dNoParam(CloseMsgForm);
				msgForm.Invoke(d);
				return;
			}
			msgForm.Close();
		}

		#endregion

		#endregion **** PhoneTab RF ****

		/// <summary>
		/// Reads the current PGX state from the device through pgxyControl and shows it on the
		/// button. Setting Checked can run PgXChBut_CheckedChanged when the value changes.
		/// </summary>
		private void SetPgXChButChecked() {
			if (InvokeRequired) {
				Invoke(new dNoParam(SetPgXChButChecked));
				return;
			} else {
					bool checkedState;
					pgxyControl.GetPGXState(out checkedState);
					PgXChBut.Checked = checkedState;
				}
		}

		/// <summary>
		/// Reads the PGY state from the device and shows it on the button, marshalling to the UI
		/// thread first.
		/// </summary>
		private void SetPgYChButChecked() {
			if (InvokeRequired) {
				Invoke(new dNoParam(SetPgYChButChecked));
				return;
			}
			else {
				bool checkedState;
				pgxyControl.GetPGYState(out checkedState);
				PgYChBut.Checked = checkedState;
			}
		}

		/// <summary>
		/// Tells the user that the device configuration changed, then reloads the memory map
		/// through reloadMemoryMapSafe. Both steps run on the UI thread.
		/// </summary>
		private void ReloadPhoneSetting() {
			if (InvokeRequired) {
				dNoParam d = new dNoParam(ReloadPhoneSetting);
				Invoke(d);
				return;
			}
			XtraMessageBox.Show(this, textManager.GetText("JT_CFE_DEVICE_CFG_CHANGED"),"CybeRa", MessageBoxButtons.OK,MessageBoxIcon.Information);
			reloadMemoryMapSafe();		
		}

		protected void ReloadRFRemoteControlers() {    // removes all remote control items from the list and creates them again
			int  j=0;
			// j is not advanced after a removal, because the next control moves down into position
			// j. Children that are not UC_RFControl are kept.
			while( j < SC_ExternalDevicesList.Controls.Count)   {
				if ( SC_ExternalDevicesList.Controls[j] is UC_RFControl)  {
					SC_ExternalDevicesList.Controls.RemoveAt(j);
				} else {
					j++;   
				}
			}

			object structure = radioMemoryMap[RFMEM_STRU_DEVICES].Structure;
			sRadioRCDevice_GDP04ICR_0333 deviceStruct = (sRadioRCDevice_GDP04ICR_0333)structure;

			// Goes from the last slot down to 0 and creates a row only for active slots. The order
			// of adding decides how Dock Top stacks the rows. Each row keeps its slot number in
			// Tag, TabIndex and Index, and that number is what the edit and delete handlers
			// receive.
			for (int i=deviceStruct.RCDevices.Length-1; i>-1; i--) {
				sRadioRCAddress_GDP04ICR_0333 rcStruct = deviceStruct.RCDevices[i];
				uint address = rcStruct.Address;
				Trace.WriteLine(string.Format("RC #{0}: \"{1}\" {2}",i,rcStruct.Name,rcStruct.Address));
				if ((address & 0xFF000000u) != 0xFF000000u)   {

					UC_RFControl control = new UC_RFControl(textManager);
					control.Tag = i;
					control.TabIndex = i;
					control.Index = i;
					control.Dock = DockStyle.Top;
					control.NameTE.Text = rcStruct.Name;
					control.IsNameUnique = new dCheckName(IsRCNameUnique);
					control.BT_Edit.Text = getText("JT_EDIT");
					control.BT_Delete.Text = getText("JT_CFE_RF_Delete");
					control.EditItem += new RFEventHandler(ce_EditItem);
					control.DeleteItem += new RFEventHandler(ceRF_DeleteItem);
					SC_ExternalDevicesList.Controls.Add(control);
				}
			}
		}


		/// <summary>
		/// Fills the controls from the memory maps: texts always; with a map, the information
		/// page, the language list, the clock, the SMS centre and the switches; with a radio map,
		/// its outputs, panic numbers and remote controls. fillingForm keeps saveForm from writing
		/// half-filled controls back.
		/// </summary>
		private void fillForm() {
			// fillingForm is cleared in the finally block even when there is no map and the method
			// returns early.
			fillingForm = true;
			try {
				fillTexts();
				if (memoryMap == null)
					return;
				fillInformationPage();
				fillLanguage();
				if (memoryMap is cGDP04MemoryMap0255) {
					DateTime clock = (memoryMap as cGDP04MemoryMap0255).RealTimeClock;
					// A clock equal to DateTime.MinValue is shown as the PC's current time
					// instead.
					DT_RealTimeClock.Value = (clock != DateTime.MinValue) ? clock : DateTime.Now;
					// Once per connection the clock is compared with the PC clock; more than 30
					// minutes apart, the user is led to the button that sets it.
					if (CheckTimeDiff) {
						CheckTimeDiff = false;
						// For example, device 10:00 and PC 10:45 gives 45 minutes, which triggers
						// the message; a 20-minute gap does not.
						if (Math.Abs((DT_RealTimeClock.Value - DateTime.Now).TotalMinutes) > 30) {
							XtraMessageBox.Show(this, getText("CF0904"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
							TC_Configuration.SelectedTabPage = TP_PhoneSettings;
							BT_CurrentTimeDE.Select();
						}
					}
				} else {
					GB_DateTime.Visible = false;
				}
				if (memoryMap is cGDP04MemoryMap0655)
					TB_SMSCentreNr.Text = (memoryMap as cGDP04MemoryMap0655).SMSCentreNumber;
				// The switch controls are filled only when the entry exists and holds
				// sSwitches1155_GDP04IW.
				if (memoryMap[MEM_STRU_SWITCHES] != null && memoryMap[MEM_STRU_SWITCHES].Structure is sSwitches1155_GDP04IW) {
					sSwitches1155_GDP04IW switches = (sSwitches1155_GDP04IW)memoryMap[MEM_STRU_SWITCHES].Structure;
					TB_BackLightACMAC.Value = switches.FullBackLightAC;
					TB_BackLightBatteryMAC.Value = switches.FullBackLightBAT;
					TB_BackLightDimmedACMAC.Value = switches.DimmedBackLightAC;
					TB_BackLightDimmedBatteryMAC.Value = switches.DimmedBackLightBAT;
					TB_ContrastMAC.Value = switches.LCD_Contrast;
					CB_ShowNetName.Checked = switches.ShowNetName;
					CB_StatusReports.Checked = switches.StatusReport;
					CB_ValidityDX.SelectedIndex = switches.ValidityPeriod;
					CB_KeyboardAutorepeate.Checked = switches.KeyboardTiming;
					CB_AutopowerON.Checked = switches.AutoACOn;
					CB_LongSMSConfirmation.Checked = switches.AskIfMoreSMS;
					CB_AutomaticSMSErasing.Checked = switches.AutoFreeSMSStorage;
					// Any nonzero HSS_Active shows as checked. saveForm writes back 1 or 0.
					CB_HeadSetSwitch.Checked = switches.HSS_Active > 0;
				}
				if (radioMemoryMap != null) {
					// The radio outputs are reloaded only while online, since they are read from
					// the live device. Numbers and remote controls come from the map alone.
					if (radioMemoryMap[RFMEM_STRU_FLAGS] != null && device.LineState == Interfaces.DeviceManager.eLineState.ONLINE)
						ReloadRFPgs();
					if (radioMemoryMap[RFMEM_STRU_NUMBERS] != null)
						ReloadRFPhoneNumbers();
					if (radioMemoryMap[RFMEM_STRU_DEVICES] != null)
						ReloadRFRemoteControlers();
				}
			} finally {
				fillingForm = false;
			}
		}

		/// <summary>
		/// Writes the controls back into the memory map structures that fillForm read; the clock,
		/// the SMS centre and the language go to the map itself. Does nothing while fillForm is
		/// running.
		/// </summary>
		private void saveForm() {
			// Returns at once while fillForm is running, because the control events it fires would
			// otherwise copy half-filled controls into the map.
			if (fillingForm || memoryMap == null)
				return;
			if (memoryMap[MEM_STRU_SWITCHES] != null && memoryMap[MEM_STRU_SWITCHES].Structure is sSwitches1155_GDP04IW) {
				sSwitches1155_GDP04IW switches = (sSwitches1155_GDP04IW)memoryMap[MEM_STRU_SWITCHES].Structure;
				switches.FullBackLightAC = TB_BackLightACMAC.Value;
				switches.FullBackLightBAT = TB_BackLightBatteryMAC.Value;
				switches.DimmedBackLightAC = TB_BackLightDimmedACMAC.Value;
				switches.DimmedBackLightBAT = TB_BackLightDimmedBatteryMAC.Value;
				// Contrast and validity period are narrowed to byte; the other slider values are
				// assigned without a cast.
				switches.LCD_Contrast = (byte)TB_ContrastMAC.Value;
				switches.ShowNetName = CB_ShowNetName.Checked;
				switches.StatusReport = CB_StatusReports.Checked;
				switches.ValidityPeriod = (byte)CB_ValidityDX.SelectedIndex;
				switches.KeyboardTiming = CB_KeyboardAutorepeate.Checked;
				switches.AutoACOn = CB_AutopowerON.Checked;
				switches.AskIfMoreSMS = CB_LongSMSConfirmation.Checked;
				switches.AutoFreeSMSStorage = CB_AutomaticSMSErasing.Checked;
				switches.HSS_Active = (byte)(CB_HeadSetSwitch.Checked ? 1 : 0);
				memoryMap[MEM_STRU_SWITCHES].Structure = switches;
			}
			if (memoryMap is cGDP04MemoryMap0255)
				(memoryMap as cGDP04MemoryMap0255).RealTimeClock = DT_RealTimeClock.Value;
			if (memoryMap is cGDP04MemoryMap0655)
				(memoryMap as cGDP04MemoryMap0655).SMSCentreNumber = TB_SMSCentreNr.Text;
			// The language is written only when the map is Gdp04MemoryMap2645 and the selected
			// item is a cVLang.
			if (memoryMap is Gdp04MemoryMap2645 && CB_LanguagesDX.SelectedItem is cVLang)
				(memoryMap as Gdp04MemoryMap2645).SelectedLanguage = (CB_LanguagesDX.SelectedItem as cVLang).Id;
		}
	}
}
