/*
 * Moves device settings between the configuration form's controls and the device memory maps, and
 * starts background load and save requests. fillForm copies the switches, gains, language, clock,
 * device name, land-line and paired-phone structures into controls, and shows or hides groups to
 * match the structure types the device reported. saveForm writes the controls back into the same
 * structures, so both methods must stay in step field by field and with the same offsets. The
 * fillingForm flag is shared state: fillForm sets it so that saveForm does nothing while controls
 * are being filled. startCommunication hands a request to the BW_Communication worker after
 * checking the device is ready, and setBTApplyCorrectState turns on Apply only while some memory
 * map reports a change.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;


using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

using CybeRa.Components;
using CybeRa.UIBlocks.Interfaces;

using SOLRITOR.Communication;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices;
using SOLRITOR.Devices.BTP06;
using SOLRITOR.Devices.BTP06.Configuration;
using SOLRITOR.Devices.Configuration;
using SOLRITOR.Utils;


namespace CybeRa.UIBlocks.Configuration.BTP06
{
    public partial class FDeviceConfiguration : cCybeRaUserControl
    {
        /// <summary>
        /// Fills every control from the current memory maps when the device is online; otherwise it
        /// only refreshes texts and disables the tab pages. The whole fill runs with fillingForm
        /// set, and the finally block clears it even when an exception escapes.
        /// </summary>
        private void fillForm()
        {
            // saveForm returns at once while this flag is true, so values assigned to controls
            // during the fill are not written back into the memory maps halfway through.
            this.fillingForm = true;
            try
            {
                // Texts are refreshed first and in both branches, so labels stay current even when
                // the device is offline and nothing else is filled.
                this.fillTexts();
                if (this.device.LineState == Interfaces.DeviceManager.eLineState.ONLINE)
                {
                    // With no main memory map, this skips the switches, gains, language, clock and
                    // device-name parts, but the land-line and paired-phone parts below still run.
                    if (this.memoryMap != null)
                    {
                        this.fillInformationPage();

                        // Any exception while reading the main map shows the CF0706 error and
                        // calls Close(); the land-line and paired-phone parts after the catch
                        // still run.
                        try
                        {
                            if (this.memoryMap[MEM_STRU_SWITCHES] != null)
                            {
                                // The switches structure comes in two shapes, and each is checked
                                // with its own "is" test. The two blocks fill the same controls,
                                // and only the 1955 shape also carries a country setting.
                                if (this.memoryMap[MEM_STRU_SWITCHES].Structure is sSwitches1855)
                                {
                                    sSwitches1855 switches = (sSwitches1855)this.memoryMap[MEM_STRU_SWITCHES].Structure;

                                    TB_BackLightACMAC.Value = switches.FullBackLightAC;
                                    TB_BackLightDimmedACMAC.Value = switches.DimmedBackLightAC;

                                    // Contrast is clamped to 16..36 so the slider gets 0..20 after
                                    // the offset of 16 is taken off. For example, a stored 10
                                    // becomes 16 and gives slider 0, and a stored 40 becomes 36
                                    // and gives slider 20. saveForm adds the 16 back.
                                    if (switches.LCD_Contrast < 16)
                                        switches.LCD_Contrast = 16;
                                    if (switches.LCD_Contrast > 36)
                                        switches.LCD_Contrast = 36;

                                    TB_ContrastMAC.Value = switches.LCD_Contrast - 16;
                                    CB_KeyboardAutorepeate.Checked = switches.KeyboardTiming;
                                    CB_AutopowerON.Checked = switches.AutoACOn;
                                    CB_LongSMSConfirmation.Checked = switches.AskIfMoreSMS;

                                    // The validity period is clamped to 1..5 on the structure. No
                                    // control on this form shows it, and saveForm does not write
                                    // it.
                                    if (switches.ValidityPeriod > 5)
                                        switches.ValidityPeriod = 5;
                                    if (switches.ValidityPeriod < 1)
                                        switches.ValidityPeriod = 1;

                                    // These byte flags count as set for any non-zero value.
                                    // saveForm writes them back as exactly 1 or 0.
                                    CB_HeadSetSwitch.Checked = switches.HSS_Active > 0;
                                    CB_InternalContacts.Checked = switches.InternalContacts > 0;
                                }
                                if (this.memoryMap[MEM_STRU_SWITCHES].Structure is sSwitches1955)
                                {
                                    sSwitches1955 switches = (sSwitches1955)this.memoryMap[MEM_STRU_SWITCHES].Structure;

                                    TB_BackLightACMAC.Value = switches.FullBackLightAC;
                                    TB_BackLightDimmedACMAC.Value = switches.DimmedBackLightAC;

                                    // Same 16..36 clamp and offset as for the 1855 shape; see the
                                    // example above.
                                    if (switches.LCD_Contrast < 16)
                                        switches.LCD_Contrast = 16;
                                    if (switches.LCD_Contrast > 36)
                                        switches.LCD_Contrast = 36;

                                    TB_ContrastMAC.Value = switches.LCD_Contrast - 16;
                                    CB_KeyboardAutorepeate.Checked = switches.KeyboardTiming;
                                    CB_AutopowerON.Checked = switches.AutoACOn;
                                    CB_LongSMSConfirmation.Checked = switches.AskIfMoreSMS;

                                    CB_HeadSetSwitch.Checked = switches.HSS_Active > 0;
                                    CB_InternalContacts.Checked = switches.InternalContacts > 0;

                                    // An index outside PSTN_COUNTRIES is reset to 0 on the
                                    // structure as well as in the combo, so the first country is
                                    // selected. For example, with 10 countries, an index of 12
                                    // gives selection 0.
                                    if (switches.CountrySettingIndex < 0 || switches.CountrySettingIndex >= cDeviceConstants.PSTN_COUNTRIES.Length)
                                    {
                                        switches.CountrySettingIndex = 0;
                                        CBE_CountrySetting.SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        CBE_CountrySetting.SelectedIndex = switches.CountrySettingIndex;
                                    }
                                }
                            }

                            if (this.memoryMap[MEM_STRU_GAINS] != null)
                            {
                                // The 1855 gains shape has no land-line values. The visibility set
                                // here is assigned again below for every gains shape.
                                if (this.memoryMap[MEM_STRU_GAINS].Structure is sGains1855)
                                {
                                    this.GC_LandLine_Handy.Visible = false;
                                    this.GC_LandLine_HandsFree.Visible = false;

                                    sGains1855 gains = (sGains1855)this.memoryMap[MEM_STRU_GAINS].Structure;
                                    this.TB_HANDSFREE_SPEAKERMAC.Value = gains.GainLoudSpk;
                                    this.TB_HANDSFREE_TONESMAC.Value = gains.GainLoudTone;
                                    this.TB_HANDSET_SPEAKERMAC.Value = gains.GainHandySpk;
                                    this.TB_HANDSET_TONESMAC.Value = gains.GainHandyTone;

                                    this.TB_SMS_VOLUMEMAC.Value = gains.SMS_Gain;
                                    this.NUD_SMS_MELODYDX.Value = gains.SMS_Melody;

                                    this.TB_RING_VOLUMEMAC.Value = gains.Ring_Gain;
                                    this.NUD_RING_MELODYDX.Value = gains.Ring_Melody;

                                    this.CB_SilentMode.Checked = gains.SilentMode;

                                    // The stored key-sound level is 1-based and the combo index is
                                    // 0-based, clamped to 0..2. Level 1 gives index 0, level 3
                                    // gives index 2, level 7 is clamped to 2, and level 0 is
                                    // clamped to 0. saveForm writes index + 1, so it always stores
                                    // 1..3.
                                    int keySoundLevel = gains.KEYSOUND_Level - 1;
                                    if (keySoundLevel > 2)
                                        keySoundLevel = 2;
                                    if (keySoundLevel < 0)
                                        keySoundLevel = 0;

                                    this.CB_KeyboardSoundsDX.SelectedIndex = keySoundLevel;
                                }

                                // Land-line gain groups are visible for any gains shape other than
                                // 1855, which leaves them visible for the 1955 shape whose
                                // land-line sliders are filled below.
                                this.GC_LandLine_Handy.Visible = !(this.memoryMap[MEM_STRU_GAINS].Structure is sGains1855);
                                this.GC_LandLine_HandsFree.Visible = !(this.memoryMap[MEM_STRU_GAINS].Structure is sGains1855);

                                // Group captions join two localized texts with " - " and are
                                // rebuilt on every fill, so they follow a language change.
                                this.GB_HANDSFREE.Text = string.Format("{0} - {1}",
                                    this.getText("TID_HLASITOSTI_HLASITY"),
                                    this.getText("TID_T_MOBILNI_LINKA")
                                );

                                this.GB_HANDY.Text = string.Format("{0} - {1}",
                                    this.getText("TID_HLASITOSTI_SLUCHATKO"),
                                    this.getText("TID_T_MOBILNI_LINKA")
                                );

                                // The 1955 gains shape has the four land-line gains plus every
                                // value the 1855 shape has. The key-sound mapping is the same as
                                // above.
                                if (this.memoryMap[MEM_STRU_GAINS].Structure is sGains1955)
                                {
                                    sGains1955 gains = (sGains1955)this.memoryMap[MEM_STRU_GAINS].Structure;
                                    this.TB_LL_Microphone_HandsFree.Value = gains.GainLineLoudMic;
                                    this.TB_LL_Speaker_HandsFree.Value = gains.GainLineLoudSpk;
                                    this.TB_LL_Microphone_Handy.Value = gains.GainLineHandyMic;
                                    this.TB_LL_Speaker_Handy.Value = gains.GainLineHandySpk;

                                    this.TB_HANDSFREE_SPEAKERMAC.Value = gains.GainLoudSpk;
                                    this.TB_HANDSFREE_TONESMAC.Value = gains.GainLoudTone;
                                    this.TB_HANDSET_SPEAKERMAC.Value = gains.GainHandySpk;
                                    this.TB_HANDSET_TONESMAC.Value = gains.GainHandyTone;

                                    this.TB_SMS_VOLUMEMAC.Value = gains.SMS_Gain;
                                    this.NUD_SMS_MELODYDX.Value = gains.SMS_Melody;

                                    this.TB_RING_VOLUMEMAC.Value = gains.Ring_Gain;
                                    this.NUD_RING_MELODYDX.Value = gains.Ring_Melody;

                                    this.CB_SilentMode.Checked = gains.SilentMode;

                                    int keySoundLevel = gains.KEYSOUND_Level - 1;
                                    if (keySoundLevel > 2)
                                        keySoundLevel = 2;
                                    if (keySoundLevel < 0)
                                        keySoundLevel = 0;

                                    this.CB_KeyboardSoundsDX.SelectedIndex = keySoundLevel;
                                }
                            }

                            // The language control is filled by fillLanguage, which runs between
                            // the gains and the clock parts and inside the same try block.
                            this.fillLanguage();

                            // Only the 1855 memory map type carries a real-time clock. For any
                            // other map type the date/time group is hidden.
                            if (this.memoryMap is cBTP06MemoryMap1855)
                            {
                                DateTime dt = (this.memoryMap as cBTP06MemoryMap1855).RealTimeClock;
                                // DateTime.MinValue means the device gave no clock value, so the
                                // picker shows the PC's current time instead. In that case the
                                // drift check below always passes.
                                if ((this.memoryMap as cBTP06MemoryMap1855).RealTimeClock != DateTime.MinValue)
                                    DT_RealTimeClock.Value = (this.memoryMap as cBTP06MemoryMap1855).RealTimeClock;
                                else
                                    DT_RealTimeClock.Value = DateTime.Now;

                                // The drift check runs once and then clears CheckTimeDiff, so
                                // later refills do not show the message again until the flag is
                                // set to true again.
                                if (this.CheckTimeDiff)
                                {
                                    this.CheckTimeDiff = false;
                                    DateTime currentDateTime = DateTime.Now;
                                    DateTime phoneDateTime = DT_RealTimeClock.Value;
                                    // The phone clock may differ from the PC clock by at most 30
                                    // minutes either way. For example, with the PC at 12:00 the
                                    // allowed span is 11:30..12:30, so a phone reading 12:45
                                    // triggers the message.
                                    TimeSpan timeCorridor = new TimeSpan(0, 30, 0);
                                    DateTime lowerLimit = currentDateTime - timeCorridor;
                                    DateTime upperLimit = currentDateTime + timeCorridor;

                                    Trace.WriteLine(string.Format("currdt {0} - phone {1}", currentDateTime.ToLongTimeString(), phoneDateTime.ToLongTimeString()));
                                    Trace.WriteLine(string.Format("lowerlimit {0} - upperlimit {1}", lowerLimit.ToLongTimeString(), upperLimit.ToLongTimeString()));

                                    // When the clock is outside the span, the CF0904 message is
                                    // shown, the phone-settings tab is selected and focus goes to
                                    // BT_CurrentTimeDE.
                                    if (phoneDateTime < lowerLimit || phoneDateTime > upperLimit)
                                    {
                                        XtraMessageBox.Show(this, this.textManager.GetText("CF0904"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        this.TC_Configuration.SelectedTabPage = this.TP_PhoneSettings;
                                        this.BT_CurrentTimeDE.Select();
                                    }
                                }
                            }
                            else
                            {
                                this.GB_DateTime.Visible = false;
                            }

                            // The Bluetooth group is shown only for the 1855 memory map type that
                            // also reports DeviceNameSupported. The device name text box is filled
                            // only in that case.
                            if (this.memoryMap is cBTP06MemoryMap1855)
                            {
                                if ((this.memoryMap as cBTP06MemoryMap1855).DeviceNameSupported)
                                {
                                    this.TB_DeviceName.Text = (this.memoryMap as cBTP06MemoryMap1855).DeviceName;
                                    this.GB_Bluetooth.Visible = true;
                                }
                                else
                                {
                                    this.GB_Bluetooth.Visible = false;
                                }
                            }
                            else
                            {
                                this.GB_Bluetooth.Visible = false;
                            }
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(this, this.getText("CF0706"), APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Close();
                        }
                    }

                    // Country settings and the call-settings tab are hidden by default and shown
                    // again below only when the land-line map holds a 2EAA structure, so other
                    // devices never show them.
                    this.GC_CountrySettings.Visible = false;
                    this.TP_CallSettings.PageVisible = false;

                    if (this.memoryMapLines != null)
                    {
                        if (this.memoryMapLines["Main"] != null)
                        {
                            if (this.memoryMapLines["Main"].Structure is sLandLineConfig2EAA)
                            {
                                this.GC_CountrySettings.Visible = true;
                                this.TP_CallSettings.PageVisible = true;

                                sLandLineConfig2EAA landLineConfig = (sLandLineConfig2EAA)this.memoryMapLines["Main"].Structure;
                                this.TB_OutsideCallPrefix.Text = landLineConfig.OutsideCallPrefix;
                                this.TB_NationalPrefix.Text = landLineConfig.NationalPrefix;

                                // Each loop selects the first combo item whose cComboBoxItem value
                                // equals the stored rule. If no item matches, the combo keeps its
                                // previous selection.
                                foreach (object obj in this.CBE_MobileNumber.Properties.Items)
                                {
                                    if (obj is cComboBoxItem && (eRulesForContacts)(obj as cComboBoxItem).Value == landLineConfig.MobileRules)
                                    {
                                        this.CBE_MobileNumber.SelectedItem = obj;
                                        break;
                                    }
                                }

                                foreach (object obj in this.CBE_HomeNumber.Properties.Items)
                                {
                                    if (obj is cComboBoxItem && (eRulesForContacts)(obj as cComboBoxItem).Value == landLineConfig.HomeRules)
                                    {
                                        this.CBE_HomeNumber.SelectedItem = obj;
                                        break;
                                    }
                                }

                                foreach (object obj in this.CBE_WorkNumber.Properties.Items)
                                {
                                    if (obj is cComboBoxItem && (eRulesForContacts)(obj as cComboBoxItem).Value == landLineConfig.WorkRules)
                                    {
                                        this.CBE_WorkNumber.SelectedItem = obj;
                                        break;
                                    }
                                }

                                // The rule list control takes the line selection rules directly.
                                // saveForm reads them back through SaveLineSelectionRules.
                                this.uC_RuleList1.Config = landLineConfig.LineSelectionRules;
                            }
                        }
                    }

                    // With no paired-device maps, the mobile phones group is hidden. Otherwise it
                    // is shown as soon as one slot holds a 2CAA main structure, and if no slot
                    // does, its visibility is left as it was.
                    if (this.pairedDevMemoryMap == null)
                    {
                        this.GC_MobilePhones.Visible = false;
                    }
                    else
                    {
                        // The form has exactly three phone slots, so indexes 0..2 map to the
                        // numbered label and power-save controls. A null slot leaves its controls
                        // untouched.
                        for (int i = 0; i < 3; ++i)
                        {
                            if (this.pairedDevMemoryMap[i] != null)
                            {
                                if (this.pairedDevMemoryMap[i]["Main"] != null && this.pairedDevMemoryMap[i]["Main"].Structure is sMobileMain2CAA)
                                {
                                    sMobileMain2CAA main = (sMobileMain2CAA)this.pairedDevMemoryMap[i]["Main"].Structure;
                                    switch (i)
                                    {
                                        case 0:
                                            // An ID of 0xFFFF hides that slot's label and
                                            // power-save checkbox, but the checkbox is still set
                                            // from the structure.
                                            if (main.ID == 0xFFFF)
                                            {
                                                this.L_MobilePhone1.Visible = this.CB_PowerSave1.Visible = false;
                                            }
                                            else
                                            {
                                                this.L_MobilePhone1.Visible = this.CB_PowerSave1.Visible = true;
                                                // The name replaces the label text only when it is
                                                // not blank after trimming. Otherwise the label
                                                // keeps its current text.
                                                if (main.Name.Trim().Length > 0)
                                                    this.L_MobilePhone1.Text = main.Name.Trim();
                                            }
                                            this.CB_PowerSave1.Checked = main.PowerSaveMode;
                                            break;
                                        case 1:
                                            if (main.ID == 0xFFFF)
                                            {
                                                this.L_MobilePhone2.Visible = this.CB_PowerSave2.Visible = false;
                                            }
                                            else
                                            {
                                                this.L_MobilePhone2.Visible = this.CB_PowerSave2.Visible = true;
                                                if (main.Name.Trim().Length > 0)
                                                    this.L_MobilePhone2.Text = main.Name.Trim();
                                            }
                                            this.CB_PowerSave2.Checked = main.PowerSaveMode;
                                            break;
                                        case 2:
                                            if (main.ID == 0xFFFF)
                                            {
                                                this.L_MobilePhone3.Visible = this.CB_PowerSave3.Visible = false;
                                            }
                                            else
                                            {
                                                this.L_MobilePhone3.Visible = this.CB_PowerSave3.Visible = true;
                                                if (main.Name.Trim().Length > 0)
                                                    this.L_MobilePhone3.Text = main.Name.Trim();
                                            }
                                            this.CB_PowerSave3.Checked = main.PowerSaveMode;
                                            break;
                                    }
                                    this.GC_MobilePhones.Visible = true;
                                }
                                if (this.pairedDevMemoryMap[i]["Main"] != null && this.pairedDevMemoryMap[i]["Main"].Structure is sMobileMain2CAA)
                                {
                                    sMobileMain2CAA main = (sMobileMain2CAA)this.pairedDevMemoryMap[i]["Main"].Structure;
                                    switch (i)
                                    {
                                        case 0:
                                            if (main.ID == 0xFFFF)
                                            {
                                                this.L_MobilePhone1.Visible = this.CB_PowerSave1.Visible = false;
                                            }
                                            else
                                            {
                                                this.L_MobilePhone1.Visible = this.CB_PowerSave1.Visible = true;
                                                if (main.Name.Trim().Length > 0)
                                                    this.L_MobilePhone1.Text = main.Name.Trim();
                                            }
                                            this.CB_PowerSave1.Checked = main.PowerSaveMode;
                                            break;
                                        case 1:
                                            if (main.ID == 0xFFFF)
                                            {
                                                this.L_MobilePhone2.Visible = this.CB_PowerSave2.Visible = false;
                                            }
                                            else
                                            {
                                                this.L_MobilePhone2.Visible = this.CB_PowerSave2.Visible = true;
                                                if (main.Name.Trim().Length > 0)
                                                    this.L_MobilePhone2.Text = main.Name.Trim();
                                            }
                                            this.CB_PowerSave2.Checked = main.PowerSaveMode;
                                            break;
                                        case 2:
                                            if (main.ID == 0xFFFF)
                                            {
                                                this.L_MobilePhone3.Visible = this.CB_PowerSave3.Visible = false;
                                            }
                                            else
                                            {
                                                this.L_MobilePhone3.Visible = this.CB_PowerSave3.Visible = true;
                                                if (main.Name.Trim().Length > 0)
                                                    this.L_MobilePhone3.Text = main.Name.Trim();
                                            }
                                            this.CB_PowerSave3.Checked = main.PowerSaveMode;
                                            break;
                                    }
                                    this.GC_MobilePhones.Visible = true;
                                }
                            }
                        }
                    }

                    // Apply is re-evaluated after the fill, because the memory maps' Changed flags
                    // decide whether it is enabled.
                    this.setBTApplyCorrectState();
                    this.setTabPageState(true);
                }
                else
                {
                    // When offline, nothing is filled, and the tab page controls are disabled so
                    // stale values cannot be edited.
                    this.setTabPageState(false);
                }
            }
            finally
            {
                this.fillingForm = false;
            }
        }

        /// <summary>
        /// Enables or disables every control placed directly on each tab page of TC_Configuration.
        /// Nested controls follow their parent's Enabled state in Windows Forms.
        /// </summary>
        private void setTabPageState(bool _enabled)
        {
            foreach (XtraTabPage page in this.TC_Configuration.TabPages)
            {
                foreach (Control ctrl in page.Controls)
                    ctrl.Enabled = _enabled;
            }
        }

        /// <summary>
        /// Writes control values back into the memory map structures, mirroring fillForm with the
        /// opposite offsets. Each edited structure is assigned back to its Structure property so
        /// the map holds the new value. Nothing is sent to the device here; sending is a separate
        /// SAVECFG request.
        /// </summary>
        private void saveForm()
        {
            // Returns without writing while fillForm is assigning values, because the controls
            // would otherwise push partly filled values into the maps.
            if (this.fillingForm)
                return;

            if (this.memoryMap[MEM_STRU_SWITCHES] != null)
            {
                if (this.memoryMap[MEM_STRU_SWITCHES].Structure is sSwitches1855)
                {
                    sSwitches1855 switches = (sSwitches1855)this.memoryMap[MEM_STRU_SWITCHES].Structure;
                    switches.FullBackLightAC = TB_BackLightACMAC.Value;
                    switches.DimmedBackLightAC = TB_BackLightDimmedACMAC.Value;
                    // The slider range 0..20 maps back to contrast 16..36; slider 5, for example,
                    // stores 21.
                    switches.LCD_Contrast = (byte)(TB_ContrastMAC.Value + 16);
                    switches.KeyboardTiming = CB_KeyboardAutorepeate.Checked;
                    switches.AutoACOn = CB_AutopowerON.Checked;
                    switches.AskIfMoreSMS = CB_LongSMSConfirmation.Checked;
                    switches.HSS_Active = (byte)(CB_HeadSetSwitch.Checked ? 1 : 0);
                    switches.InternalContacts = (byte)(CB_InternalContacts.Checked ? 1 : 0);

                    this.memoryMap[MEM_STRU_SWITCHES].Structure = switches;
                }
                if (this.memoryMap[MEM_STRU_SWITCHES].Structure is sSwitches1955)
                {
                    sSwitches1955 switches = (sSwitches1955)this.memoryMap[MEM_STRU_SWITCHES].Structure;
                    switches.FullBackLightAC = TB_BackLightACMAC.Value;
                    switches.DimmedBackLightAC = TB_BackLightDimmedACMAC.Value;
                    switches.LCD_Contrast = (byte)(TB_ContrastMAC.Value + 16);
                    switches.KeyboardTiming = CB_KeyboardAutorepeate.Checked;
                    switches.AutoACOn = CB_AutopowerON.Checked;
                    switches.AskIfMoreSMS = CB_LongSMSConfirmation.Checked;
                    switches.HSS_Active = (byte)(CB_HeadSetSwitch.Checked ? 1 : 0);
                    switches.InternalContacts = (byte)(CB_InternalContacts.Checked ? 1 : 0);
                    // The country index is written only when an item is selected, so an empty
                    // selection keeps the stored index.
                    if (this.CBE_CountrySetting.SelectedItem != null)
                    {
                        switches.CountrySettingIndex = (byte)this.CBE_CountrySetting.SelectedIndex;
                    }

                    this.memoryMap[MEM_STRU_SWITCHES].Structure = switches;
                }
            }
            if (this.memoryMap[MEM_STRU_GAINS] != null)
            {
                if (this.memoryMap[MEM_STRU_GAINS].Structure is sGains1855)
                {
                    sGains1855 gains = (sGains1855)this.memoryMap[MEM_STRU_GAINS].Structure;

                    gains.GainLoudSpk = (byte)this.TB_HANDSFREE_SPEAKERMAC.Value;
                    gains.GainLoudTone = (byte)this.TB_HANDSFREE_TONESMAC.Value;
                    gains.GainHandySpk = (byte)this.TB_HANDSET_SPEAKERMAC.Value;
                    gains.GainHandyTone = (byte)this.TB_HANDSET_TONESMAC.Value;

                    gains.SMS_Gain = (byte)this.TB_SMS_VOLUMEMAC.Value;
                    gains.SMS_Melody = (byte)this.NUD_SMS_MELODYDX.Value;

                    gains.Ring_Gain = (byte)this.TB_RING_VOLUMEMAC.Value;
                    gains.Ring_Melody = (byte)this.NUD_RING_MELODYDX.Value;

                    gains.SilentMode = this.CB_SilentMode.Checked;
                    // Combo index 0..2 is stored as key-sound level 1..3, the inverse of the fill
                    // mapping.
                    gains.KEYSOUND_Level = (byte)(this.CB_KeyboardSoundsDX.SelectedIndex + 1);

                    this.memoryMap[MEM_STRU_GAINS].Structure = gains;
                }
                if (this.memoryMap[MEM_STRU_GAINS].Structure is sGains1955)
                {
                    sGains1955 gains = (sGains1955)this.memoryMap[MEM_STRU_GAINS].Structure;

                    gains.GainLineLoudMic = (byte)this.TB_LL_Microphone_HandsFree.Value;
                    gains.GainLineLoudSpk = (byte)this.TB_LL_Speaker_HandsFree.Value;
                    gains.GainLineHandyMic = (byte)this.TB_LL_Microphone_Handy.Value;
                    gains.GainLineHandySpk = (byte)this.TB_LL_Speaker_Handy.Value;

                    gains.GainLoudSpk = (byte)this.TB_HANDSFREE_SPEAKERMAC.Value;
                    gains.GainLoudTone = (byte)this.TB_HANDSFREE_TONESMAC.Value;
                    gains.GainHandySpk = (byte)this.TB_HANDSET_SPEAKERMAC.Value;
                    gains.GainHandyTone = (byte)this.TB_HANDSET_TONESMAC.Value;

                    gains.SMS_Gain = (byte)this.TB_SMS_VOLUMEMAC.Value;
                    gains.SMS_Melody = (byte)this.NUD_SMS_MELODYDX.Value;

                    gains.Ring_Gain = (byte)this.TB_RING_VOLUMEMAC.Value;
                    gains.Ring_Melody = (byte)this.NUD_RING_MELODYDX.Value;

                    gains.SilentMode = this.CB_SilentMode.Checked;
                    gains.KEYSOUND_Level = (byte)(this.CB_KeyboardSoundsDX.SelectedIndex + 1);

                    this.memoryMap[MEM_STRU_GAINS].Structure = gains;
                }

                // This land-line save and the paired-device save below sit inside the gains check,
                // so they run only when the MEM_STRU_GAINS entry is present.
                if (this.memoryMapLines != null)
                {
                    if (this.memoryMapLines["Main"] != null)
                    {
                        if (this.memoryMapLines["Main"].Structure is sLandLineConfig2EAA)
                        {
                            sLandLineConfig2EAA landLineConfig = (sLandLineConfig2EAA)this.memoryMapLines["Main"].Structure;
                            landLineConfig.OutsideCallPrefix = this.TB_OutsideCallPrefix.Text;
                            landLineConfig.NationalPrefix = this.TB_NationalPrefix.Text;

                            // Each rule is written only when its combo has a selection, so an
                            // unselected combo keeps the stored rule.
                            if (this.CBE_MobileNumber.SelectedItem != null)
                                landLineConfig.MobileRules = (eRulesForContacts)(this.CBE_MobileNumber.SelectedItem as cComboBoxItem).Value;
                            if (this.CBE_HomeNumber.SelectedItem != null)
                                landLineConfig.HomeRules = (eRulesForContacts)(this.CBE_HomeNumber.SelectedItem as cComboBoxItem).Value;
                            if (this.CBE_WorkNumber.SelectedItem != null)
                                landLineConfig.WorkRules = (eRulesForContacts)(this.CBE_WorkNumber.SelectedItem as cComboBoxItem).Value;

                            // Line selection rules are handed to the structure's
                            // SaveLineSelectionRules method rather than assigned directly, the
                            // opposite of the Config assignment in fillForm.
                            landLineConfig.SaveLineSelectionRules(this.uC_RuleList1.Config);

                            this.memoryMapLines["Main"].Structure = landLineConfig;
                        }
                    }
                }

                if (this.pairedDevMemoryMap != null)
                {
                    // Each of the three slots that holds a 2CAA main structure gets its power-save
                    // flag from the matching numbered checkbox.
                    for (int i = 0; i < 3; ++i)
                    {
                        if (pairedDevMemoryMap[i] != null)
                        {
                            if (this.pairedDevMemoryMap[i]["Main"] != null && this.pairedDevMemoryMap[i]["Main"].Structure is sMobileMain2CAA)
                            {
                                sMobileMain2CAA main = (sMobileMain2CAA)this.pairedDevMemoryMap[i]["Main"].Structure;
                                switch (i)
                                {
                                    case 0:
                                        main.PowerSaveMode = this.CB_PowerSave1.Checked;
                                        break;
                                    case 1:
                                        main.PowerSaveMode = this.CB_PowerSave2.Checked;
                                        break;
                                    case 2:
                                        main.PowerSaveMode = this.CB_PowerSave3.Checked;
                                        break;
                                }
                                this.pairedDevMemoryMap[i]["Main"].Structure = main;
                            }
                            if (this.pairedDevMemoryMap[i]["Main"] != null && this.pairedDevMemoryMap[i]["Main"].Structure is sMobileMain2CAA)
                            {
                                sMobileMain2CAA main = (sMobileMain2CAA)this.pairedDevMemoryMap[i]["Main"].Structure;
                                switch (i)
                                {
                                    case 0:
                                        main.PowerSaveMode = this.CB_PowerSave1.Checked;
                                        break;
                                    case 1:
                                        main.PowerSaveMode = this.CB_PowerSave2.Checked;
                                        break;
                                    case 2:
                                        main.PowerSaveMode = this.CB_PowerSave3.Checked;
                                        break;
                                }
                                this.pairedDevMemoryMap[i]["Main"].Structure = main;
                            }
                        }
                    }
                }
            }

            // The language is written only for the 1855 map type, when an item is selected and the
            // map reports LanguageChangesSupported. The Id is taken from the selected cVLang.
            if (this.memoryMap is cBTP06MemoryMap1855)
            {
                if (this.CB_LanguagesDX.SelectedItem != null)
                {
                    cBTP06MemoryMap1855 mem = this.memoryMap as cBTP06MemoryMap1855;
                    if (mem.LanguageChangesSupported)
                    {
                        mem.SelectedLanguage = (this.CB_LanguagesDX.SelectedItem as cVLang).Id;
                    }
                }
            }

            // The picker value is always written back for the 1855 map type, including when
            // fillForm put the PC time there because the device gave none.
            if (this.memoryMap is cBTP06MemoryMap1855)
            {
                DateTime val = DT_RealTimeClock.Value;
                (this.memoryMap as cBTP06MemoryMap1855).RealTimeClock = DT_RealTimeClock.Value;
            }

            // The device name is written only when the map reports DeviceNameSupported, the same
            // condition that shows the Bluetooth group.
            if (this.memoryMap is cBTP06MemoryMap1855)
            {
                if ((this.memoryMap as cBTP06MemoryMap1855).DeviceNameSupported)
                {
                    (this.memoryMap as cBTP06MemoryMap1855).DeviceName = this.TB_DeviceName.Text;
                }
            }
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread, it re-invokes itself on the UI thread
        /// through Invoke, which waits for it to finish, and then returns. With no pending error
        /// shortcut it starts a load; otherwise it only refreshes texts.
        /// </summary>
        private void reloadMemoryMapSafe()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new dBasicCallback(this.reloadMemoryMapSafe));
                return;
            }

            if (this.errMessageShortCut == null)
                this.startCommunication(eCommunicationRequest.LOADCFG);
            else
                this.fillTexts();
        }

        /// <summary>
        /// Same marshalling as reloadMemoryMapSafe, but it always requests LOADCFG.
        /// startCommunication may still drop the request through its guards.
        /// </summary>
        private void startLoadingData_threadSafe()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new dBasicCallback(this.startLoadingData_threadSafe));
                return;
            }

            this.startCommunication(eCommunicationRequest.LOADCFG);
        }

        /// <summary>
        /// Starts a SAVECFG request. It sends whatever saveForm last wrote into the memory maps and
        /// does not call saveForm itself.
        /// </summary>
        private void startApplyChanges()
        {
            this.startCommunication(eCommunicationRequest.SAVECFG);
        }

        /// <summary>
        /// Queues one request on the background worker after checking the guards, and returns
        /// silently when a guard fails, so the request is dropped rather than retried. INITCFG
        /// skips the memory-map and online checks, since it runs before those exist or apply.
        /// </summary>
        private void startCommunication(eCommunicationRequest _request)
        {
            if (_request != eCommunicationRequest.INITCFG)
            {
                if (this.memoryMap == null)
                    return;
                if (this.device.LineState != Interfaces.DeviceManager.eLineState.ONLINE)
                    return;
            }

            if (this.applicationMainFrame.IsApplicationClosing)
                return;

            // Only one request runs at a time; a request made while the worker is busy is
            // discarded.
            if (this.BW_Communication.IsBusy)
                return;

            // The progress bar is shown, and the tab control, Apply and Refresh are disabled
            // before the worker starts, so the user cannot edit or issue a second request
            // meanwhile. This method does not re-enable them.
            this.BEI_ProgressBar.Visibility = BarItemVisibility.Always;
            this.TC_Configuration.Enabled = false;
            this.BT_Apply.Enabled = false;
            this.BT_Refresh.Enabled = false;

            this.BW_Communication.RunWorkerAsync(_request);
        }

        /// <summary>
        /// Apply is enabled only when the device is online and at least one of the main map, a
        /// paired-device map or the land-line map reports Changed. The !enable checks skip the
        /// remaining maps once one change has been found.
        /// </summary>
        private void setBTApplyCorrectState()
        {
            bool enable;

            if (this.device.LineState != Interfaces.DeviceManager.eLineState.ONLINE)
                enable = false;
            else
            {
                if (this.memoryMap == null)
                    enable = false;
                else
                    enable = this.memoryMap.Changed;

                if (this.pairedDevMemoryMap != null && !enable)
                {
                    for (int i = 0; i < 3; ++i)
                    {
                        if (this.pairedDevMemoryMap[i] != null && this.pairedDevMemoryMap[i].Changed)
                            enable = true;
                    }
                }

                if (this.memoryMapLines != null && !enable)
                {
                    enable = this.memoryMapLines.Changed;
                }
            }

            this.BT_Apply.Enabled = enable;
        }

        /// <summary>
        /// returns current communication driver
        /// </summary>
        private iBasicDevice driver
        {
            // Casts the device's communication library with "as", so this is null when that
            // library does not implement iBasicDevice.
            get { return this.device.CommunicationLibrary as iBasicDevice; }
        }

    }
}
