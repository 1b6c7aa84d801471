/*
 * Part of the BTP-06 configuration control: it wires the text manager and device events, fills
 * captions from text IDs, builds combo items, and shows the read-only device information from the
 * current memory map. fillTexts switches between two layouts depending on errMessageShortCut: a
 * full-size error label, or the configuration tabs with the ribbon toolbar. The information and
 * language pages read memoryMap as a cBTP06MemoryMapBasic and take languages only from a
 * cBTP06MemoryMap1855. fillForm_ThreadSafe moves onto the UI thread before calling fillForm.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.Utils;

using SOLRITOR.Devices.Configuration;
using SOLRITOR.Utils;
using SOLRITOR.Devices.BTP06;


using SOLRITOR.Communication.OBEX;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.Interfaces;
using CybeRa.Components;

using UpdateTool.PackageObjectLibrary;
using SOLRITOR.Devices.BTP06.Configuration;

using CybeRa.UIBlocks.Configuration.EYE02.Forms;

namespace CybeRa.UIBlocks.Configuration.BTP06
{
    public partial class FDeviceConfiguration : cCybeRaUserControl
    {
        /// <summary>
        /// Starts with a fixed default and is replaced by the localized "CF0703" text each time
        /// fillTexts runs without an error message.
        /// </summary>
        private String APP_NAME = "BTP-06 Configuration";
        private Boolean CheckTimeDiff = true;

        /// <summary>
        /// The three arguments are stored before InitializeComponent, so the event handlers are
        /// attached before any control exists.
        /// </summary>
        public FDeviceConfiguration(iTextManager _textManager, iDevice _device, iApplicationFrameInterface _applicationMainFrame)
        {
            applicationMainFrame = _applicationMainFrame;
            textManager = _textManager;
            // Subscribing here dereferences _textManager, so a null text manager fails in the
            // constructor even though getText itself tolerates null.
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            device = _device;
            // The chained assignment subscribes the handler and also keeps that same delegate
            // instance in the deviceLineStateChanged field; _device must be non-null here.
            device.DeviceLineStateChanged += deviceLineStateChanged = new dDeviceLineStateChanged(device_DeviceLineStateChanged);

            // Must come before the lines below, because the designer code creates
            // DT_RealTimeClock, BEI_ProgressBar, uC_RuleList1 and GC_MobilePhones.
            InitializeComponent();

            // The pattern is read once from the constructing thread's culture. For en-US it
            // becomes "M/d/yyyy h:mm tt", and a later culture change does not update it.
            DT_RealTimeClock.CustomFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
            // The progress bar starts hidden.
            BEI_ProgressBar.Visibility = BarItemVisibility.Never;

            // The rule list gets the text manager before the Changed handler is attached.
            uC_RuleList1.Init(textManager);
            uC_RuleList1.Changed += new EventHandler(uC_RuleList1_Changed);

            // The mobile phones group is hidden, although fillTexts still sets its captions.
            GC_MobilePhones.Visible = false;
        }

        #region Texts

        /// <summary>
        /// Falls back to the ID itself when there is no text manager, so a caption would read, for
        /// example, "CF0100".
        /// </summary>
        private String getText(String _id)
        {
            if(textManager != null)
                return textManager.GetText(_id);
            return _id;
        }

        /// <summary>
        /// Sets the form title to "JT_CFG_FORM_NAME" first. In the normal layout that title is
        /// overwritten below by APP_NAME.
        /// </summary>
        private void fillTexts()
        {
            this.Text = getText("JT_CFG_FORM_NAME");
            BT_Refresh.Caption = getText("JT_CFE_REFRESH_CFG");
            
            // A non-null errMessageShortCut is treated as a text ID. The tabs, toolbar and page
            // group are hidden, and only the error label fills the control.
            if(errMessageShortCut != null)
            {
                TC_Configuration.Visible = false;
                LC_Error.Visible = true;
                ribbonToolbar.Visible = false;

                LC_Error.Text = getText(errMessageShortCut);
                LC_Error.Dock = DockStyle.Fill;
                RPG_Config.Visible = false;

            }
            else
            {
                LC_Error.Visible = false;
                ribbonToolbar.Visible = true;
                TC_Configuration.Visible = true;
                TC_Configuration.Dock = DockStyle.Fill;
                RPG_Config.Visible = true;


                // APP_NAME is rebuilt on every call, so a language change through the text manager
                // updates it.
                APP_NAME = getText("CF0703");
                this.Text = APP_NAME;

                RPG_Config.Text = getText("JT_CFE_GDP04Config");

                BT_Apply.Caption = getText("CF0100");

                fillInformationPageTexts();

                //FirstTab
                TP_PhoneSettings.Text = getText("JT_CFG_GENERALSETTINGS");
                GB_Language.Text = getText("CF0201");
                GB_DateTime.Text = getText("CF0202");

                L_SelectLanguage.Text = getText("TID_JAZYK");
                L_DateTime.Text = getText("TID_DATUM_A_CAS");
                BT_CurrentTimeDE.Text = getText("CF0203");

                GB_Call.Text = getText("GB_Call");
                CB_HideOwnNum.Text = getText("CB_HideOwnNum");
                
                GB_Bluetooth.Text = getText("GB_Bluetooth");
                L_DeviceName.Text = getText("L_DeviceName");

                GB_Advanced.Text = getText("CF0601");
                CB_LongSMSConfirmation.Text = getText("CF0603");


                GC_MobilePhones.Text = getText("TID_M_MOBILNI_TELEFONY");

                // The localized text is a format string whose {0} receives the phone number, so
                // "Phone {0}" gives "Phone 1". A text containing {1} would make string.Format
                // throw.
                L_MobilePhone1.Text = string.Format(getText("L_PAIREDPHONENUM"),1);
                L_MobilePhone2.Text = string.Format(getText("L_PAIREDPHONENUM"),2);
                L_MobilePhone3.Text = string.Format(getText("L_PAIREDPHONENUM"),3);

                CB_PowerSave1.Text = getText("TID_S_USPORNY_REZIM");
                CB_PowerSave2.Text = getText("TID_S_USPORNY_REZIM");
                CB_PowerSave3.Text = getText("TID_S_USPORNY_REZIM");

                //SecondTab
                TP_Volume.Text = getText("TID_NASTAVENI_ZVUKU");
                GB_General.Text = getText("CF0301");
                GB_Ring.Text = getText("TID_HOVOR_ZVONENI");
                GB_SMS.Text = getText("TID_ZPRAVA_ZVONENI");
                GB_KeyBoard.Text = getText("CF0304");

                CB_SilentMode.Text = getText("TID_PREPNOUT_TICHY");

                L_HANDSET_MIN.Text = getText("CF0302");
                L_HANDSET_MAX.Text = getText("CF0303");
                L_HANDSET_SPEAKER.Text = getText("TID_REPRODUKTOR");
                L_HANDSET_TONES.Text = getText("TID_TONY");

                L_HANDSFREE_MIN.Text = getText("CF0302");
                L_HANDSFREE_MAX.Text = getText("CF0303");
                L_HANDSFREE_SPEAKER.Text = getText("TID_REPRODUKTOR");
                L_HANDSFREE_TONES.Text = getText("TID_TONY");

                L_RING_VOLUME.Text = getText("TID_HLASITOSTZVONENI");
                L_RING_MELODY.Text = getText("TID_VOLBA_MELODIE");
                L_RING_MIN.Text = getText("CF0302");
                L_RING_MAX.Text = getText("CF0303");

                L_SMS_VOLUME.Text = getText("TID_HLASITOSTZVONENI");
                L_SMS_MELODY.Text = getText("TID_VOLBA_MELODIE");
                L_SMS_MIN.Text = getText("CF0302");
                L_SMS_MAX.Text = getText("CF0303");

                L_KeyboardSounds.Text = getText("TID_ZVUK_KLAVESNICE");
                // Clearing first keeps repeated calls from duplicating entries. The added order
                // fixes the indexes: 0 is off, 1 is quiet, 2 is loud.
                CB_KeyboardSoundsDX.Properties.Items.Clear();
                CB_KeyboardSoundsDX.Properties.Items.Add(getText("TID_VYPNUTO"));
                CB_KeyboardSoundsDX.Properties.Items.Add(getText("TID_TON_TICHY"));
                CB_KeyboardSoundsDX.Properties.Items.Add(getText("TID_TON_HLASITY"));

                L_LL_Min_Handy.Text = getText("CF0302");
                L_LL_Max_Handy.Text = getText("CF0303");
                L_LL_Microphone_Handy.Text = getText("TID_MIKROFON");
                L_LL_Speaker_Handy.Text = getText("TID_REPRODUKTOR");

                L_LL_Min_HandsFree.Text = getText("CF0302");
                L_LL_Max_HandsFree.Text = getText("CF0303");
                L_LL_Microphone_HandsFree.Text = getText("TID_MIKROFON");
                L_LL_Speaker_HandsFree.Text = getText("TID_REPRODUKTOR");

                GB_HANDSFREE.Text = getText("TID_HLASITOSTI_HLASITY");
                GB_HANDY.Text = getText("TID_HLASITOSTI_SLUCHATKO");

                // Joins two localized texts as "{first} - {second}" for each landline group
                // caption.
                GC_LandLine_HandsFree.Text = string.Format("{0} - {1}", getText("TID_HLASITOSTI_HLASITY"), getText("JT_AB0215"));
                GC_LandLine_Handy.Text = string.Format("{0} - {1}", getText("TID_HLASITOSTI_SLUCHATKO"), getText("JT_AB0215"));
                //ThirdTab
                TP_Display.Text = getText("CF0501");
                GB_BackLight.Text = getText("CF0503");
                GB_ContrastSettings.Text = getText("CF0502");

                L_AC.Text = getText("CF0505");
                L_DimmedAC.Text = getText("CF0507");
                L_Contrast.Text = getText("TID_KONTRAST_LCD");
                L_MinContrast.Text = getText("CF0302");
                L_MinDisplay.Text = getText("CF0302");
                L_MaxContrast.Text = getText("CF0303");
                L_MaxDisplay.Text = getText("CF0303");

                //FifthTab

                CB_AutopowerON.Text = getText("CF0604");
                // The "(vst)" suffix is appended verbatim after the localized text.
                CB_KeyboardAutorepeate.Text = getText("CF0605")+"(vst)";
                CB_HeadSetSwitch.Text = getText("CF0606");
                CB_InternalContacts.Text = getText("JT_CFG_INTERNALCONTACS");

                //Fourth tab
                TP_CallSettings.Text = getText("TID_M_NASTAVENI_VYTACENI");
                GC_RulesForNumbers.Text = getText("TID_M_PRAVIDLA_VOLBY_LINKY");
                GC_Lines.Text = getText("TID_M_VNEJSI_PREDVOLBA");
                GC_CountrySettings.Text = getText("TID_T_NASTAVENI_ZEME");
                L_CountrySetting.Text = getText("TID_T_ZEME");
                L_OutsideCallPrefix.Text = getText("TID_PREFIX");
                L_NationalPrefix.Text = getText("TID_M_NARODNI_PREDVOLBA");

                // The country and contact-rule combos are rebuilt here on every call.
                fillCountrySettingCombo(CBE_CountrySetting);

                GC_RulesForContacts.Text = getText("TID_M_LINKA_U_KONTAKTU");
                L_WorkNumber.Text = getText("TID_T_CISLO_PRACE");
                fillRulesForContactsCombo(CBE_WorkNumber);

                L_HomeNumber.Text = getText("TID_T_CISLO_DOMA");
                fillRulesForContactsCombo(CBE_HomeNumber);

                L_MobileNumber.Text = getText("TID_T_CISLO_MOBIL");
                fillRulesForContactsCombo(CBE_MobileNumber);
            }
        }

        /// <summary>
        /// Each item pairs an eRulesForContacts value with its localized caption, in the order
        /// AlwaysAsk, PevnaLinka, MobilniLinka, so item index follows that order.
        /// </summary>
        private void fillRulesForContactsCombo(ComboBoxEdit _combo)
        {
            _combo.Properties.Items.Clear();
            _combo.Properties.Items.Add(new cComboBoxItem(eRulesForContacts.AlwaysAsk, getText("TID_M_VZDY_DOTAZ")));
            _combo.Properties.Items.Add(new cComboBoxItem(eRulesForContacts.PevnaLinka, getText("TID_T_PEVNA_LINKA")));
            _combo.Properties.Items.Add(new cComboBoxItem(eRulesForContacts.MobilniLinka, getText("TID_T_MOBILNI_LINKA")));
        }

        /// <summary>
        /// Adds the sPSTNCountry values themselves rather than wrapped items, so each row shows the
        /// struct's ToString and the selected item is the struct.
        /// </summary>
        private void fillCountrySettingCombo(ComboBoxEdit _combo)
        {
            _combo.Properties.Items.Clear();

            foreach (cDeviceConstants.sPSTNCountry countrySettings in cDeviceConstants.PSTN_COUNTRIES)
            {
                _combo.Properties.Items.Add(countrySettings);
            }
        }

        /// <summary>
        /// Same shape as the contact-rule combo: a cleared list with three cComboBoxItem entries
        /// pairing an eLineSelectionMode value with localized text.
        /// </summary>
        private void fillLineSelectionCombo(ComboBoxEdit _combo)
        {
            _combo.Properties.Items.Clear();
            _combo.Properties.Items.Add(new cComboBoxItem(eLineSelectionMode.AlwaysAsk, getText("TID_M_VZDY_DOTAZ")));
            _combo.Properties.Items.Add(new cComboBoxItem(eLineSelectionMode.FixedLine, getText("TID_M_VZDY_LINKA")));
            _combo.Properties.Items.Add(new cComboBoxItem(eLineSelectionMode.MobilLine, getText("TID_M_VZDY_MOBIL")));
        }

        /// <summary>
        /// Four sync intervals are added in a fixed order, with SyncOff at index 0. selectSyncCombo
        /// relies on that index as its fallback.
        /// </summary>
        private void fillSyncCombo(ComboBoxEdit _combo)
        {
            _combo.Properties.Items.Clear();
            _combo.Properties.Items.Add(new cComboBoxItem(eSync.SyncOff, getText("TID_VYPNUTO")));
            _combo.Properties.Items.Add(new cComboBoxItem(eSync.Sync5min, getText("TID_SYNC_5M")));
            _combo.Properties.Items.Add(new cComboBoxItem(eSync.Sync1h, getText("TID_SYNC_1H")));
            _combo.Properties.Items.Add(new cComboBoxItem(eSync.Sync1d, getText("TID_SYNC_1D")));
        }

        /// <summary>
        /// Scans the items in order and selects the first one whose Value cast to eSync equals
        /// _sync; for example, Sync1h selects the third item after fillSyncCombo. The combo must
        /// already be filled.
        /// </summary>
        private void selectSyncCombo(ComboBoxEdit _combo, eSync _sync)
        {
            cComboBoxItem cbItem;

            foreach (Object o in _combo.Properties.Items)
            {
                cbItem = o as cComboBoxItem;
                if((eSync)cbItem.Value == _sync)
                {
                    _combo.SelectedItem = cbItem;
                    break;
                }
            }

            // The fallback to the first item applies only when nothing is selected. If no item
            // matches, an earlier selection is left in place.
            if (_combo.SelectedItem == null)
            {
                _combo.SelectedItem = _combo.Properties.Items[0];
            }
        }

        private void fillInformationPageTexts()
        {
            TP_PhoneInfo.Text = getText("JT_CFG_ABOUTDEVICE");
            GB_BasicInfo.Text = getText("CF0003");
            GB_CommunicationInfo.Text = getText("CF0004");
            GB_LanguagesInfo.Text = getText("CF0005");
            L_Software.Text = getText("CF0006");
            L_Bootloader.Text = getText("CF0008");
            L_Keyboard.Text = getText("CF0009");
            L_Hardware.Text = getText("CF0010");
            L_IMEI.Text = getText("CF0012");
            L_ComProtocol.Text = getText("CF0013");
            L_Languages.Text = getText("CF0014");
        }
        #endregion

        #region Fill Form
        /// <summary>
        /// Reads memoryMap as cBTP06MemoryMapBasic; any other type gives null and the first
        /// property access throws. A missing collection or entry returns the localized "CF0001"
        /// text, otherwise the identificator's Value2Show.
        /// </summary>
        private String getIdentificatorsValue(eIdentId _ident)
        {
            String retVal;
            cBTP06MemoryMapBasic bdt = memoryMap as cBTP06MemoryMapBasic;

            if (bdt.Identificators == null)
            {
                return getText("CF0001");
            }

            if (bdt.Identificators[_ident] == null)
            {
                return getText("CF0001");
            }
            else
            {
                cIdentNew ident = bdt.Identificators[_ident];
                retVal = ident.Value2Show;
            }

            return retVal;
        }

        /// <summary>
        /// Fills the value labels next to the captions set in fillInformationPageTexts. Each
        /// missing piece shows the same "CF0001" text instead of leaving the label stale.
        /// </summary>
        private void fillInformationPage()
        {
            cBTP06MemoryMapBasic bdt = memoryMap as cBTP06MemoryMapBasic;

            L_SoftwareV.Text = getIdentificatorsValue(eIdentId.IDENT_20_SW_VERSION);
            L_BootloaderV.Text = getIdentificatorsValue(eIdentId.IDENT_10_BOOTLOADER_VERSION);
            L_KeyboardV.Text = getIdentificatorsValue(eIdentId.IDENT_04_KLAVESNICE);
            L_HardwareV.Text = getIdentificatorsValue(eIdentId.IDENT_02_HARDWARE);

            // DeviceInfo supplies both the protocol version and the serial number, and the serial
            // number is shown in the IMEI label.
            if (bdt.DeviceInfo != null)
            {
                L_ComProtocolV.Text = bdt.DeviceInfo.SyviRexVersion;
                L_IMEIV.Text = bdt.DeviceInfo.SerialNumber;
            }
            else
            {
                L_ComProtocolV.Text = getText("CF0001");
                L_IMEIV.Text = getText("CF0001");
            }

            // Only the 1855 memory map carries languages, so other maps show the "CF0001" text.
            if (memoryMap is cBTP06MemoryMap1855)
            {
                cVLangArray languages = ((cBTP06MemoryMap1855)bdt).Languages;
                if (languages != null)
                {
                    String langs = "";
                    foreach (cVLang lang in languages)
                    {
                        // A comma goes only between entries, so ISO codes cs, en, de give
                        // "cs,en,de" and an empty array gives an empty string.
                        if (langs.Length != 0)
                        {
                            langs += ",";
                        }
                        langs += lang.ISO;
                    }

                    L_LanguagesV.Text = langs;
                }
                else
                {
                    L_LanguagesV.Text = getText("CF0001");
                }
            }
            else
            {
                L_LanguagesV.Text = getText("CF0001");
            }
        }

        /// <summary>
        /// The language group stays visible only for an 1855 memory map that reports
        /// LanguageChangesSupported. In that case the combo is rebuilt from its language list.
        /// </summary>
        private void fillLanguage()
        {
            if (memoryMap is cBTP06MemoryMap1855)
            {
                cBTP06MemoryMap1855 mmap = (cBTP06MemoryMap1855)memoryMap;
                if (!mmap.LanguageChangesSupported)
                {
                    GB_Language.Visible = false;
                }
                else
                {
                    int i = 0;
                    CB_LanguagesDX.Properties.Items.Clear();
                    foreach (cVLang lang in mmap.Languages)
                    {
                        CB_LanguagesDX.Properties.Items.Add(lang);
                        // i tracks the position of the item just added. The list was cleared
                        // first, so i equals its index, and the item whose Id matches
                        // SelectedLanguage becomes selected.
                        if (mmap.SelectedLanguage == lang.Id)
                            CB_LanguagesDX.SelectedIndex = i;
                        i++;
                    }
                }
            }
            else
            {
                GB_Language.Visible = false;
            }
        }

        /// <summary>
        /// When called from a non-UI thread, the method re-invokes itself through Invoke, which
        /// blocks until fillForm has finished on the UI thread. On the UI thread it calls fillForm
        /// directly.
        /// </summary>
        private void fillForm_ThreadSafe()
        {
            if (InvokeRequired)
            {
                dBasicCallback d = new dBasicCallback(fillForm_ThreadSafe);
                this.Invoke(d);
            }
            else
            {
                fillForm();
            }
        }
        #endregion
    }
}
