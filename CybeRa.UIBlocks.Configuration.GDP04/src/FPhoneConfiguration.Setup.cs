/*
 * Builds and drives the configuration panel for a GDP-04 phone. It localizes every caption through
 * the text manager, shows device identification and language data from a memory map, and reads or
 * writes the device configuration on a background worker. Showing the control starts an INITCFG
 * request, whose worker loads two embedded version maps, reads the device's version records under
 * the communication lock and picks memory-map plug-ins from them; LOADCFG and SAVECFG then read or
 * write the main map and, when it exists, the radio map. Every request passes through
 * startCommunication, which moves to the UI thread, needs an online device and an existing map
 * except for INITCFG, and drops requests while the worker is busy. The shared field
 * errMessageShortCut holds a text key for a failure; when it is set, fillTexts swaps the tabs for
 * an error label and reloads show that message instead of communicating.
 */
#region Using

using SOLRITOR.Devices.GDP04.Configuration.GDP04;
using System;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Communication.Interfaces;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Reflection;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using SOLRITOR.IO;
using SOLRITOR.Communication;
using SOLRITOR.Utils;
using SOLRITOR.Devices.GDP04.Configuration;
using SOLRITOR.Devices.Configuration;
using UpdateTool.PackageObjectLibrary;

#endregion Using

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public partial class FPhoneConfiguration : cCybeRaUserControl
    {
        #region Variables

        #region Variables - Constants

        /// <summary>
        /// Starts with a fixed caption, but fillTexts overwrites it with the translated text of key
        /// CF0703 once no error key is pending, so it is not a real constant.
        /// </summary>
        private String APP_NAME = "GDP-04 Configuration";
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Write-only: stores a text key for an error message and redraws the captions at once, so
        /// a non-null key immediately hides the tabs and shows the translated message in their
        /// place.
        /// </summary>
        public String ErrorMessageShortCut
        {
            set
            {
                errMessageShortCut = value;
                fillTexts();
            }
        }

        public bool OnLineState
        {
            get { return _OnLineState; }
            // Going offline detaches the PGX/PGY, RF-learning and memory-change handlers that the
            // constructor attached; setting true only stores the flag and attaches nothing.
            set
            {
                _OnLineState = value;
                if (!value)
                {
                    if (pgxyControl != null)
                    {
                        pgxyControl.PGXStateChanged -= new EventHandler(pgxyControl_PGXStateChanged);
                        pgxyControl.PGYStateChanged -= new EventHandler(pgxyControl_PGYStateChanged);
                    }
                    if (rfControl != null)
                    {
                        rfControl.RFControllerLearned -= new dRFDeviceLearned(rfControl_RFControllerLearned);
                        rfControl.RFControllerLearningCanceled -= new EventHandler(rfControl_RFControllerLearningCanceled);
                    }
                    // Unlike the other two sources, memoryManager is not null-checked here or in
                    // the constructor, so both places expect the blocks to supply it.
                    memoryManager.MemoryChanged -= new EventHandler(memoryManager_MemoryChanged);
                }
            }
        }

        #endregion

        #region Constructor - Destructor

        /// <summary>
        /// Takes its device, modem, address-book, RF, PGX/PGY and memory-manager blocks from
        /// _Blocks and subscribes to their events before the control is shown.
        /// </summary>
        public FPhoneConfiguration(CybeRa.UIBlocks.TextManager.iTextManager _textManager, IFs _Blocks)
        {
            textManager = _textManager;
            // A language change in the text manager refills the whole form through the thread-safe
            // path, because the event may be raised off the UI thread.
            textManager.OnChanged += textManager_OnChanged;
           
            device = _Blocks.device;
            // The handler delegate is also kept in deviceLineStateChanged, so the same instance is
            // available for later unsubscription.
            device.DeviceLineStateChanged += deviceLineStateChanged = device_DeviceLineStateChanged;
            
            modemCfg = _Blocks.modemCfg;
            addressBook = _Blocks.addressBook;
            rfControl = _Blocks.rfControl;
            pgxyControl = _Blocks.pgxyControl;
            memoryManager = _Blocks.memoryManager;

            InitializeComponent();

            CheckTimeDiff = true;

            TB_SMSCentreNr.MaxLength = 32;

            // Builds the picker format from the current culture; for example, a culture with short
            // date "M/d/yyyy" and short time "h:mm tt" yields "M/d/yyyy h:mm tt".
            DT_RealTimeClock.CustomFormat =
                System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;

            // The progress bar stays hidden until startCommunication launches a background
            // request.
            BEI_ProgressBar.Visibility = BarItemVisibility.Never;

            if (pgxyControl != null)
            {
                pgxyControl.PGXStateChanged += new EventHandler(pgxyControl_PGXStateChanged);
                pgxyControl.PGYStateChanged += new EventHandler(pgxyControl_PGYStateChanged);
            }

            if (rfControl != null)
            {
                rfControl.RFControllerLearned += new dRFDeviceLearned(rfControl_RFControllerLearned);
                rfControl.RFControllerLearningCanceled += new EventHandler(rfControl_RFControllerLearningCanceled);
            }

            memoryManager.MemoryChanged += new EventHandler(memoryManager_MemoryChanged);
        }
        #endregion



        #region Methods

        #region Methods - Private

        #region Data Length Check

        /// <summary>
        /// Kontrola, jestli poslany retezec ma porovnanim se specifikovanou delkou
        /// v UTF8 kodovani V POROVNANI s poslanym ret2ezcem v UTF16 kodovani
        /// </summary>
        /// <param name="str">Retezec TEXTU</param>
        /// <param name="len">Limit povolenych bytu</param>
        /// <returns>TRUE - OK</returns>
        public static bool CheckLengthUTF8(string str, int len)
        {
            bool retBool = true;

            if (str != null)
            {
                int txtCh = 0;
                
                // Counts UTF-8 bytes, not characters, so "čaj" is 4 bytes (č takes two) and fails
                // a limit of 3; a null string always passes.
                txtCh = System.Text.Encoding.UTF8.GetByteCount(str);
                retBool = (txtCh > len) ? false : true;
            }

            return retBool;
        }

        /// <returns>TRUE - OK</returns>
        public static bool CheckLengthUTF16(string str, int len)
        {
            // Unlike the UTF-8 check, a null string is counted as length 0 and then compared, so
            // it passes for any limit of 0 or more.
            bool retBool = true;

            int txtCh = 0;

            if (str != null)
            {
                // Length counts UTF-16 code units, so "čaj" is 3 and passes a limit of 3, while a
                // character outside the Basic Multilingual Plane counts as 2.
                txtCh = str.Length;
            }

            retBool = (txtCh > len) ? false : true;
            
            return retBool;
        }

        /// <summary>
        /// Detects only the ordinary space character; tabs and other whitespace are not reported,
        /// and null returns false.
        /// </summary>
        public static bool ContainsEmptyChar(string str)
        {
            bool ret = false;

            if (str != null)
            {
                ret = str.Contains(" ");
            }

            return ret;
        }


        #endregion Data Length Check

        #region Page Fill/Save

        #region Text Fill

        void textManager_OnChanged(object sender, EventArgs e)
        {
            fillForm_ThreadSafe();
        }

        /// <summary>
        /// Falls back to returning the key itself when no text manager is set, so the UI then shows
        /// raw keys such as "CF0100" instead of crashing.
        /// </summary>
        private String getText(String _id)
        {
            if (textManager != null)
            {
                return textManager.GetText(_id);
            }

            return _id;
        }

        /// <summary>
        /// Applies all captions from the current text manager; the form load, the error-key setter
        /// and reloads that carry an error key call it again to redraw.
        /// </summary>
        private void fillTexts()
        {
            this.Text = getText("JT_CFG_FORM_NAME");

            BT_Refresh1.Caption = getText("JT_CFE_REFRESH_CFG");

            // When an error key is pending, the method hides the tabs, toolbar and ribbon group,
            // shows the translated message docked over the whole control, and returns before any
            // other caption is translated.
            if (errMessageShortCut != null)
            {
                TC_Configuration.Visible = false;

                LC_Error.Visible = true;
                ribbonToolbar.Visible = false;

                LC_Error.Text = getText(errMessageShortCut);

                LC_Error.Dock = DockStyle.Fill;
                
                RPG_Config.Visible = false;

                return;
            }
            else
            {
                LC_Error.Visible = false;
                ribbonToolbar.Visible = true;
                TC_Configuration.Visible = true;
                TC_Configuration.Dock = DockStyle.Fill;

                RPG_Config.Visible = true;
            }

            // APP_NAME is replaced by its translation here and becomes the control's text,
            // overriding the JT_CFG_FORM_NAME caption set above.
            APP_NAME = getText("CF0703");

            this.Text = APP_NAME;
            RPG_Config.Text = getText("JT_CFE_GDP04Config");
            BT_Apply.Caption = getText("CF0100");

            fillInformationPageTexts();

            TP_PhoneSettings.Text = getText("TID_NASTAVENI_TELEFONU");
            GB_MessageSettings.Text = getText("TID_NASTAVENI_ZPRAV");
            GB_Language.Text = getText("CF0201");
            GB_DateTime.Text = getText("CF0202");
            CB_StatusReports.Text = getText("TID_MENU_STATUS_REPORT");
            L_Validity.Text = getText("TID_SMS_PLATNOST");
            L_SMSCentre.Text = getText("TID_SMS_CENTRUM");
            L_SelectLanguage.Text = getText("TID_JAZYK");
            L_DateTime.Text = getText("TID_DATUM_A_CAS");

            BT_CurrentTimeDE.Text = getText("CF0203");

            // Items are cleared before being added again, so refilling after a language change
            // keeps the list at five entries instead of appending duplicates.
            CB_ValidityDX.Properties.Items.Clear();
            CB_ValidityDX.Properties.Items.Add(getText("TID_VALID_MAX"));
            CB_ValidityDX.Properties.Items.Add(getText("TID_VALID_1TYDEN"));
            CB_ValidityDX.Properties.Items.Add(getText("TID_VALID_1DAY"));
            CB_ValidityDX.Properties.Items.Add(getText("TID_VALID_12HOD"));
            CB_ValidityDX.Properties.Items.Add(getText("TID_VALID_10MIN"));

            TP_Volume.Text = getText("TID_NASTAVENI_ZVUKU");
            GB_General.Text = getText("CF0301");

            GB_HANDY.Text = getText("TID_HLASITOSTI_SLUCHATKO");
            GB_HANDSFREE.Text = getText("TID_HLASITOSTI_HLASITY");
            GB_EXTERNAL_PHONE.Text = getText("TID_HLASITOSTI_EXTERNI");
            GB_Ring.Text = getText("TID_HOVOR_ZVONENI");
            GB_SMS.Text = getText("TID_ZPRAVA_ZVONENI");
            GB_KeyBoard.Text = getText("CF0304");

            CB_SilentMode.Text = getText("TID_PREPNOUT_TICHY");

            L_HANDSET_MIN.Text = getText("CF0302");
            L_HANDSET_MAX.Text = getText("CF0303");
            L_HANDSET_MICROPHONE.Text = getText("TID_MIKROFON");
            L_HANDSET_SPEAKER.Text = getText("TID_REPRODUKTOR");
            L_HANDSET_TONES.Text = getText("TID_TONY");
            
            L_HANDSFREE_MIN.Text = getText("CF0302");
            L_HANDSFREE_MAX.Text = getText("CF0303");
            L_HANDSFREE_MICROPHONE.Text = getText("TID_MIKROFON");
            L_HANDSFREE_SPEAKER.Text = getText("TID_REPRODUKTOR");
            L_HANDSFREE_TONES.Text = getText("TID_TONY");

            L_EXT_MIN.Text = getText("CF0302");
            L_EXT_MAX.Text = getText("CF0303");
            L_EXT_MICROPHONE.Text = getText("TID_MIKROFON");
            L_EXT_SPEAKER.Text = getText("TID_REPRODUKTOR");
            L_EXT_TONES.Text = getText("TID_TONY");

            L_RING_VOLUME.Text = getText("TID_HLASITOSTZVONENI");
            L_RING_MELODY.Text = getText("TID_VOLBA_MELODIE");
            L_RING_MIN.Text = getText("CF0302");
            L_RING_MAX.Text = getText("CF0303");

            L_SMS_VOLUME.Text = getText("TID_HLASITOSTZVONENI");
            L_SMS_MELODY.Text = getText("TID_VOLBA_MELODIE");
            L_SMS_MIN.Text = getText("CF0302");
            L_SMS_MAX.Text = getText("CF0303");

            L_KeyboardSounds.Text = getText("TID_ZVUK_KLAVESNICE");

            // The three keyboard-sound entries are rebuilt the same way, in the order off, quiet,
            // loud.
            CB_KeyboardSoundsDX.Properties.Items.Clear();            
            CB_KeyboardSoundsDX.Properties.Items.Add(getText("TID_VYPNUTO"));
            CB_KeyboardSoundsDX.Properties.Items.Add(getText("TID_TON_TICHY"));
            CB_KeyboardSoundsDX.Properties.Items.Add(getText("TID_TON_HLASITY"));

            TP_Display.Text = getText("CF0501");
            CB_ShowNetName.Text = getText("CF0504");
            GB_BackLight.Text = getText("CF0503");
            GB_ContrastSettings.Text = getText("CF0502");

            L_AC.Text = getText("CF0505");
            L_Battery.Text = getText("CF0506");
            L_DimmedAC.Text = getText("CF0507");
            L_DimmedBattery.Text = getText("CF0508");

            L_Contrast.Text = getText("TID_KONTRAST_LCD");

            L_MinContrast.Text = getText("CF0302");
            L_MinDisplay.Text = getText("CF0302");
            L_MaxContrast.Text = getText("CF0303");
            L_MaxDisplay.Text = getText("CF0303");

            TP_Advanced.Text = getText("CF0601");
            CB_AutomaticSMSErasing.Text = getText("CF0602");
            CB_LongSMSConfirmation.Text = getText("CF0603");
            CB_AutopowerON.Text = getText("CF0604");
            CB_KeyboardAutorepeate.Text = getText("CF0605");
            CB_HeadSetSwitch.Text = getText("CF0606");
            CB_HeadSetConnected.Text = getText("CF0707");

            TP_ExternalDevices.Text = getText("JT_CFE_ExternalDevices");

            GB_EmergencyPhoneNumbers.Text = getText("CF0806");
            GB_EmergencySMSTE.Text = getText("CF0805");
            GB_RemoteControls.Text = getText("JT_CFE_ExternalDevices");
            AddRFDevBut.Text = getText("JT_CFE_ADD_EXTERNAL_DEVICE");
            AddPhoneBut.Text = getText("CF0802");
            NameLbl.Text = getText("JT_CFE_PRG_NAME");
            GB_ExternalDevs.Text = getText("JT_CFE_PRGOUTPUTS");
            PgXLbl.Text = getText("TID_EYE_RELAY_SWITCHX");
            PgXCBox.Properties.Items.Clear();
            PgXCBox.Properties.Items.Add(getText("CF0803"));
            PgXCBox.Properties.Items.Add(getText("CF0804"));
            PgYLbl.Text = getText("TID_EYE_RELAY_SWITCHY");
            PgYCBox.Properties.Items.Clear();
            PgYCBox.Properties.Items.Add(getText("CF0803"));
            PgYCBox.Properties.Items.Add(getText("CF0804"));
            // The PGX/PGY toggle captions follow each button's current Checked state, choosing
            // between keys CF0807 and CF0808.
            PgXChBut.Text = getText(PgXChBut.Checked ? "CF0807" : "CF0808");
            PgYChBut.Text = getText(PgYChBut.Checked ? "CF0807" : "CF0808");

            SB_ConfigureInternet.Text = getText("JT_CFG_InternetConnectionCfg");
        }

        private void fillInformationPageTexts()
        {
            TP_PhoneInfo.Text = getText("CF0002");
            GB_BasicInfo.Text = getText("CF0003");
            GB_CommunicationInfo.Text = getText("CF0004");
            GB_LanguagesInfo.Text = getText("CF0005");

            L_Software.Text = getText("CF0006");
            L_Build.Text = getText("CF0007");
            L_Bootloader.Text = getText("CF0008");
            L_Keyboard.Text = getText("CF0009");
            L_Hardware.Text = getText("CF0010");
            L_GSMVersion.Text = getText("CF0011");
            L_IMEI.Text = getText("CF0012");
            L_ComProtocol.Text = getText("CF0013");
            L_Languages.Text = getText("CF0014");
        }

        /// <summary>
        /// Looks up one identification record in the basic GDP-04 memory map and returns its
        /// display value, or the CF0001 text when the identificator table or the entry is absent.
        /// </summary>
        private String getIdentificatorsValue(eIdentId _ident)
        {
            cGDP04MemoryMapBasic _map = memoryMap as cGDP04MemoryMapBasic;

            if (_map.Identificators == null)
                return getText("CF0001");
            cIdentNew retidentificator = _map.Identificators[_ident];
            
            cIdent _identificator = retidentificator;

            if (_identificator == null)
                return getText("CF0001");
            else
                return _identificator.Value2Show;
        }


        /// <summary>
        /// Fills the information tab from the current memory map; any value that cannot be read
        /// shows the CF0001 text instead.
        /// </summary>
        private void fillInformationPage()
        {
            cGDP04MemoryMapBasic gdpMemoryMap = memoryMap as cGDP04MemoryMapBasic;

            // A null or empty GSM version string is treated the same as a missing one.
            if (gdpMemoryMap.GSMVersion == null || gdpMemoryMap.GSMVersion.Length == 0)
                L_GSMVersionV.Text = getText("CF0001");
            else
                L_GSMVersionV.Text = gdpMemoryMap.GSMVersion;

            L_SoftwareV.Text = getIdentificatorsValue(eIdentId.APP_SW_VERSION); //ident_APP_SW_VERSION
            L_BuildV.Text = getIdentificatorsValue(eIdentId.APP_BUILD_VERSION); //ident_APP_BUILD_VERSION
            L_BootloaderV.Text = getIdentificatorsValue(eIdentId.APP_BOOTLOADER_VERSION); //ident_APP_BOOTLOADER_VERSION
            L_KeyboardV.Text = getIdentificatorsValue(eIdentId.APP_KEYBOARD_VERSION); //ident_APP_KEYBOARD_VERSION
            L_HardwareV.Text = getIdentificatorsValue(eIdentId.APP_BOARD_VERSION); //ident_APP_BOARD_VERSION

            if (gdpMemoryMap.DeviceInfo != null)
            {
                L_ComProtocolV.Text = gdpMemoryMap.DeviceInfo.SyviRexVersion;
                L_IMEIV.Text = (gdpMemoryMap.DeviceInfo.SerialNumber);
            }
            else
            {
                L_ComProtocolV.Text = getText("CF0001");
                L_IMEIV.Text = getText("CF0001");
            }

            // Only the Gdp04MemoryMap2645 map carries a language list; for every other map type
            // the languages label gets the CF0001 text.
            if (memoryMap is Gdp04MemoryMap2645)
            {
                cVLangArray lngArray = (gdpMemoryMap as Gdp04MemoryMap2645).Languages;
                
                if (lngArray != null)
                {
                    // Joins the ISO codes in list order with commas and no spaces, so codes A and
                    // B become "A,B"; an empty but non-null list leaves the label blank.
                    String s = String.Empty;
                    foreach (cVLang lang in lngArray)
                    {
                        if (s.Length != 0)
                        {
                            s += ",";
                        }
                        s += lang.ISO;
                    }
                    L_LanguagesV.Text = s;

                }
                else
                    L_LanguagesV.Text = getText("CF0001");
            }
            else
                L_LanguagesV.Text = getText("CF0001");
        }

        /// <summary>
        /// Fills the language picker from the 2645 map and preselects the device's current
        /// language; the group box is hidden for other map types or when the map reports that
        /// language changes are unsupported.
        /// </summary>
        private void fillLanguage()
        {
            if (memoryMap is Gdp04MemoryMap2645)
            {
                Gdp04MemoryMap2645 gdpMemoryMap = memoryMap as Gdp04MemoryMap2645;

                if (!gdpMemoryMap.LanguageChangesSupported)
                {
                    GB_Language.Visible = false;
                    return;
                }

                int i = 0;
                
                CB_LanguagesDX.Properties.Items.Clear();
                foreach (cVLang _lang in gdpMemoryMap.Languages)
                {
                    CB_LanguagesDX.Properties.Items.Add(_lang);

                    // Selects the entry whose Id equals SelectedLanguage; if several match, the
                    // last one wins, and if none matches the previous selection stays.
                    if (gdpMemoryMap.SelectedLanguage == _lang.Id)
                        CB_LanguagesDX.SelectedIndex = i;
                    i++;
                }
            }
            else
            {
                GB_Language.Visible = false;
            }

        }

        /// <summary>
        /// Invoke runs fillForm synchronously on the UI thread, so a caller on another thread waits
        /// until the form is filled.
        /// </summary>
        private void fillForm_ThreadSafe()
        {
            if (InvokeRequired)
            {
                dBasicCallback cb = new dBasicCallback(fillForm_ThreadSafe);
                this.Invoke(cb);
            }
            else
            {
                fillForm();
            }
        }

        /// <summary>
        /// Sets the PGX/PGY combo boxes from the radio flag structure, then overwrites the toggle
        /// buttons with the live output states read from the device.
        /// </summary>
        private void ReloadRFPgs()
        {
            if (radioMemoryMap[RFMEM_STRU_FLAGS].Structure is sRadioFlags_GDP04ICR_0333)
            {
                sRadioFlags_GDP04ICR_0333 flags = (sRadioFlags_GDP04ICR_0333)radioMemoryMap[RFMEM_STRU_FLAGS].Structure;
                // Bit 0 drives PGX and bit 1 drives PGY; for example, Flags 2 gives PGX index 0
                // and PGY index 1, and Flags 3 sets both to index 1.
                if ((flags.Flags & 1) > 0) PgXCBox.SelectedIndex = 1; else PgXCBox.SelectedIndex = 0;
                if ((flags.Flags & 2) > 0) PgYCBox.SelectedIndex = 1; else PgYCBox.SelectedIndex = 0;
            }

            // The live states are read only when the communication library implements the PGX/PGY
            // interface and reports support for it.
            if (device.CommunicationLibrary is iPGXYControl)
            {
                iPGXYControl t = device.CommunicationLibrary as iPGXYControl;
                if (t.PGXYSupported)
                {
                    bool state1, state2;
                    t.GetPGXState(out state1);
                    t.GetPGYState(out state2);
                    PgXChBut.Checked = state1;
                    PgYChBut.Checked = state2;
                }
            }
        }

        #endregion Text Fill


        /// <summary>
        /// Apply is enabled only while the device is online and either the main or the radio memory
        /// map reports unsaved changes.
        /// </summary>
        private void setBTApplyCorrectState()
        {
            bool state = false;

            if (device.LineState != CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
            {
                state = false;
            }
            else
            {
                if (memoryMap != null)
                {
                    // A null main map counts as unchanged here, but a changed radio map still
                    // enables Apply on its own.
                    state = memoryMap.Changed;
                }
                if ((radioMemoryMap != null) && (radioMemoryMap.Changed))
                {
                    state = true;
                }
            }

            BT_Apply.Enabled = state;
        }

        /// <summary>
        /// Enables or disables only the direct child controls of each tab page; controls nested
        /// deeper follow their parent's Enabled state.
        /// </summary>
        private void setTabPageState(bool _enabled)
        {
            foreach (XtraTabPage tabPage in TC_Configuration.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    control.Enabled = _enabled;
                }
            }
        }

        #endregion Page Fill/Save

        #endregion Methods - Private

        #region Methods - Public

        /// <summary>
        /// Zpusobi znovunacteni formulare
        /// </summary>
        public void reloadMemoryMapSafe()
        {
            // Invoke re-enters this method on the UI thread and the return stops the original call
            // from running the body a second time.
            if (InvokeRequired)
            {
                dBasicCallback cb = new dBasicCallback(reloadMemoryMapSafe); 
                this.Invoke(cb);
                return;
            }       
            // With no error key pending, a load is started; otherwise only the captions are
            // redrawn, which shows the error message.
            if (errMessageShortCut == null)
                startCommunication(eCommunicationRequest.LOADCFG);
            else
                fillTexts();
        }

        /// <summary>
        /// Lets the owner supply a ready memory map and an error key; a null key triggers a
        /// LOADCFG, a non-null one shows that message.
        /// </summary>
        public void ReloadMemoryMap(cDeviceMemoryMap _memMap, String _creatingError)
        {
            memoryMap = _memMap;
            errMessageShortCut = _creatingError;
            reloadMemoryMapSafe(); 
        }

        /// <summary>
        /// Loads the basic and radio version-map definitions from XML resources embedded in the
        /// assembly that holds cVersionMemoryMap; both maps talk through the same communication
        /// library, cast to its two interfaces.
        /// </summary>
        private void createVersionMemoryMap()
        {
            Assembly _ass = Assembly.GetAssembly(typeof(cVersionMemoryMap));
            Stream _stream = _ass.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.memory_mapbasic.xml");
            versionMemoryMap = new cVersionMemoryMap(_stream, _ass, device.CommunicationLibrary as iBasicDevice, device.CommunicationLibrary as iMemoryManagement);
            // radio

            _stream = _ass.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04ICR.radio_memory_map_basic.xml");
            radioVersionMemoryMap = new cRadioVersionMemoryMap(_stream, _ass, device.CommunicationLibrary as iBasicDevice, device.CommunicationLibrary as iMemoryManagement);
        }

        /// <summary>
        /// Identifies the type of the connected device and creates the appropriate memory map.
        /// </summary>
        private void createMemoryMap()
        {            
            // Runs on the background worker during INITCFG, and leaves its outcome in memoryMap,
            // radioMemoryMap and errMessageShortCut for the completion step.
            iBasicDevice _iDevice = device.CommunicationLibrary as iBasicDevice;

            // A disconnected device stops here with the offline key set, and neither map is
            // created or replaced.
            if (!_iDevice.Connected)
            {
                errMessageShortCut = "JT_CFE_OfflineMode";
                return;
            }

             bool _memMapVersion_read = false;
             bool _radioMemMapVersion_read = false;
            
             // Both version reads happen while holding the device's communication lock, so other
             // code that locks the same object cannot interleave its traffic with them.
             lock (_iDevice.CommunicationLock)
             {
                 _memMapVersion_read = versionMemoryMap.GetDeviceConfigurationWait();
                 try
                 {
                     _radioMemMapVersion_read = radioVersionMemoryMap.GetDeviceConfigurationWait();
                 }
                 catch (ComLibraryException err)
                 {
                     // A generic communication error on the radio read is taken to mean there is
                     // no radio configuration; any other error code propagates out of the worker.
                     if (err.ErrorCode == ComLibraryException.eComLibraryErrorCode.GenericCommunicationError)
                         _radioMemMapVersion_read = false;
                     else
                         throw err;
                 }
             }

            // Without the main version record no plug-in can be chosen, so the CF0701 key is set
            // and the radio result is ignored.
            if (!_memMapVersion_read)
            {
                errMessageShortCut = "CF0701";
                return;
            }

            

            if (_memMapVersion_read)
            { 
                sMemoryMapVersion _mmversion = (sMemoryMapVersion)versionMemoryMap["MemoryMapVersion"].Structure;
                // The plug-in is picked from the device type and the version-checker configuration
                // read from the device, and it is built with the device interface as its one
                // constructor argument.
                cConfigurationPlugInManager _memMapPlugInManager = new cConfigurationPlugInManager(device.Type, _mmversion.VersionCheckerConfig);
                object[] parameters = new object[] { _iDevice };
                memoryMap = (cDeviceMemoryMap)_memMapPlugInManager.GetPlugin(parameters);

                // If no versioned plug-in matches, a generic GDP-04 plug-in is tried; only when
                // that also yields nothing is the CF0901 key set.
                if (memoryMap == null)
                {
                    cGenericConfigurationPlugInManager _memMapGenericPlugInManager = new cGenericConfigurationPlugInManager("GDP-04");
                    memoryMap = (cDeviceMemoryMap)_memMapGenericPlugInManager.GetPlugin(parameters);
                    if (memoryMap == null)
                        errMessageShortCut = "CF0901";

                }
            }

            // When the radio version could not be read, radioMemoryMap keeps whatever value it
            // already had.
            if (_radioMemMapVersion_read)
            {
                sVersion_GDP04ICR_0333 _mmversionRADIO = (sVersion_GDP04ICR_0333)radioVersionMemoryMap["Header"].Structure;
                cConfigurationPlugInManager _memMapPlugInManager = new cConfigurationPlugInManager(device.Type, _mmversionRADIO.VersionCheckerRadioConfig);
                object[] parameters = new object[] { _iDevice };

                radioMemoryMap = (cDeviceMemoryMap)_memMapPlugInManager.GetPlugin(parameters);
            }
        }
    
        #endregion Methods - Public




        #endregion Methods


        #region Events - Callbacks

        /// <summary>
        /// Translates the captions, blanks the information values until data arrives and colors the
        /// PGX/PGY toggles.
        /// </summary>
        private void FPhoneConfiguration_Load(object sender, EventArgs e)
        {
            fillTexts();

            L_SoftwareV.Text = L_BuildV.Text = L_BootloaderV.Text = L_KeyboardV.Text = L_HardwareV.Text = L_GSMVersionV.Text = L_IMEIV.Text = L_ComProtocolV.Text = L_LanguagesV.Text = "";

            PgXChBut.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            PgXChBut.LookAndFeel.UseDefaultLookAndFeel = false;
            PgXChBut.Appearance.Options.UseBackColor = true;
            // The default look and feel is switched off so the custom back color takes effect:
            // light green when checked, tomato otherwise.
            PgXChBut.Appearance.BackColor = PgXChBut.Checked ? Color.LightGreen : Color.Tomato;
            PgXChBut.Refresh();

            PgYChBut.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            PgYChBut.LookAndFeel.UseDefaultLookAndFeel = false;
            PgYChBut.Appearance.Options.UseBackColor = true;
            PgYChBut.Appearance.BackColor = PgYChBut.Checked ? Color.LightGreen : Color.Tomato;
            PgYChBut.Refresh();
        }

        /// <summary>
        /// Moves to the UI thread with a synchronous Invoke and then requests a configuration load.
        /// </summary>
        private void startLoadingData_threadSafe()
        {
            if (InvokeRequired) // ensure thread safety
            {
                dBasicCallback _dBasicCallback = new dBasicCallback(startLoadingData_threadSafe);
                this.Invoke(_dBasicCallback);
            }
            else
            {
                startCommunication(eCommunicationRequest.LOADCFG);
            }
        }

        /// <summary>
        /// Stops the memory map's device communication when the form closes.
        /// </summary>
        private void FPhoneConfiguration_FormClosed(object sender, FormClosedEventArgs e)
        {

            memoryMap.StopCommunication();
        }

        /// <summary>
        /// Showing the control starts initialization, which builds the memory maps before any load
        /// or save is possible.
        /// </summary>
        protected override void onShow()
        {

            startCommunication(eCommunicationRequest.INITCFG);
        }

        #endregion Events - Callbacks

        /// <summary>
        /// Shared change handler for the editors; it writes the edited values through saveForm and
        /// then recomputes the Apply button.
        /// </summary>
        private void SomeValueChanged(object sender, EventArgs e)
        {
            // Changes raised before loading finishes, or while the form is being filled by code,
            // are ignored so they do not count as user edits.
            if (!loaded)
                return;

            if (fillingForm)
                return;

            saveForm();

            setBTApplyCorrectState();
        }

        private void startApplyChanges()
        {
            startCommunication(eCommunicationRequest.SAVECFG);
        }

        private void BT_Apply_ItemClick(object sender, ItemClickEventArgs e)
        {
            startApplyChanges();
        }

        /// <summary>
        /// Single entry point for all background requests; it runs on the UI thread because it
        /// touches controls and starts the worker.
        /// </summary>
        private void startCommunication(eCommunicationRequest _request)
        {
            if (InvokeRequired)
            {
                dStartCommunication _dStartCommunication =
                    new dStartCommunication(startCommunication);
                // BeginInvoke queues the call without waiting, unlike the synchronous Invoke used
                // by the other thread-safe helpers.
                BeginInvoke(_dStartCommunication, new object[] { _request });
                return;
            }

            // INITCFG skips the map and line-state checks because it is the request that creates
            // the map; load and save quietly do nothing without a map or an online device.
            if (_request != eCommunicationRequest.INITCFG)
            {
                if (memoryMap == null)
                    return;
                if (device.LineState != CybeRa.UIBlocks.Interfaces.DeviceManager.eLineState.ONLINE)
                    return;
            }

            // A request that arrives while the worker is busy is dropped, not queued, so the
            // caller must retry it later.
            if (BW_Communication.IsBusy)
                return;

            // The visible progress bar and the disabled tab control mark the running request and
            // block edits during it.
            BEI_ProgressBar.Visibility = BarItemVisibility.Always;
            TC_Configuration.Enabled = false;

            BW_Communication.RunWorkerAsync(_request);
        }

        /// <summary>
        /// Runs on the worker thread; each request first handles the main map and then the radio
        /// map only when one exists.
        /// </summary>
        private void BW_Communication_DoWork(object sender, DoWorkEventArgs e)
        {
            eCommunicationRequest _request = (eCommunicationRequest)e.Argument;
            switch (_request)
            {
                case eCommunicationRequest.LOADCFG:
                    memoryMap.GetDeviceConfigurationWait();
                    if (radioMemoryMap != null)
                    { radioMemoryMap.GetDeviceConfigurationWait(); }
                    break;

                case eCommunicationRequest.SAVECFG:
                    memoryMap.SetDeviceConfigurationWait();
                    if (radioMemoryMap != null)
                    { radioMemoryMap.SetDeviceConfigurationWait(); }
                    break;

                case eCommunicationRequest.INITCFG:
                    // The error key is cleared first so that only failures from this
                    // initialization are reported.
                    errMessageShortCut = null;

                    createVersionMemoryMap();
                    
                    createMemoryMap();
                    
                    break;
            }

            // The request itself becomes the worker result, so the completion handler can tell
            // which operation finished.
            e.Result = e.Argument;
        }
    }
}
