using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using UpdateTool.PackageObjectLibrary;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using System.Web.Services.Protocols;

namespace UpdateTool.Forms
{
    public partial class FSelectFirmware : FUpdateParent
    {
        #region fields
        /// <summary>
        /// Information if new version of software has been detected
        /// </summary>
        bool newEasySoftwareExist = false;
        /// <summary>
        /// information if Expert mode was enabled
        /// </summary>
        bool advancedMode = false;
        #endregion
        /// <summary>
        /// Creates the window and translates its texts
        /// </summary>
        public FSelectFirmware()
        {
            this.InitializeComponent();
            L_Header.Text = "";
            L_EasyMessage.Text = "";
            //define headers
            L_DeviceName.Text = cResourceReader.Instance.GetText("UT0419");
            L_CurrentValue.Text = cResourceReader.Instance.GetText("UT0414");
            L_NewValue.Text = cResourceReader.Instance.GetText("UT0415");
            //translate buttons
            BT_Cancel4.Text = cResourceReader.Instance.GetText("UT0422");
            BT_Show.Text = cResourceReader.Instance.GetText("UT0423");
            BT_Load.Text = cResourceReader.Instance.GetText("JT_UT_UPDATE");
            GB_DeviceConfiguration.Text = cResourceReader.Instance.GetText("UT0425");

            this.BT_AdvancedMode.Text = cResourceReader.Instance.GetText("JT_CFE_ShowDetails");




            
            // The text must be empty before showAdvancedEasyMode runs, so the first call skips the
            // device-dependent refresh until data is loaded.
            L_EasyMessage.Text = "";
            // Starts in simple view, because advancedMode is false at this point.
            showAdvancedEasyMode();
        }
        /// <summary>
        /// Initializing the table containing information about the connected device and the selected software
        /// </summary>
        private void initTable()
        {
            string deviceName = cDataStore.Instance.HwIdentificators[eIdentId.FG_TextName] == null ? cResourceReader.Instance.GetText("UT0419") : ((cIdent)cDataStore.Instance.HwIdentificators[eIdentId.FG_TextName]).Value2Show;
            L_DeviceName.Text = deviceName;
            newEasySoftwareExist = deviceUpdateConfigurationChanged;
            if (newEasySoftwareExist)
            {
                L_Header.Text = cResourceReader.Instance.GetText("UT0420");
                L_EasyMessage.Text = cResourceReader.Instance.GetText("JT_UT_UpdatesAvailable");
            }
            else
            {
                L_Header.Text = cResourceReader.Instance.GetText("UT0421");
                L_EasyMessage.Text = cResourceReader.Instance.GetText("UT0421");
            }
            // Load stays disabled when nothing differs from the device, in either mode. In simple
            // mode it also needs newEasySoftwareExist, which has just been set to the same value.
            BT_Load.Enabled = deviceUpdateConfigurationChanged && (advancedMode || newEasySoftwareExist);

            // The rows are rebuilt from scratch on every call, so each PackageChanged handler
            // re-enters here. Old rows are only removed from the panel; their event subscriptions
            // are not undone.
            SC_Updates.Controls.Clear();
            cIdentificators identificatorsLevel2 = cDataStore.Instance.IdentificatorsLevel2;
            if (identificatorsLevel2 != null)
            {
                // Level 2 status
                if (identificatorsLevel2[eIdentId.LIC_Branding] != null)
                {
                    UC_Update HMIDispUpdate = new UC_Update(ePackageType.DisplayOEM);
                    SC_Updates.Controls.Add(HMIDispUpdate);
                    HMIDispUpdate.PackageChanged += new UC_Update.dPackageChanged(sw_PackageChanged);
                }
                // Level 2 status
                if (identificatorsLevel2[eIdentId.LIC_ELL] != null)
                {
                    UC_Update languageUpdate = new UC_Update(ePackageType.LANGUAGE);
                    // Only the language row raises sw_LanguagePackageChanged, which rebuilds the
                    // table without asking the server again; most other rows go through
                    // sw_PackageChanged, which reloads from the server first.
                    SC_Updates.Controls.Add(languageUpdate);
                    //update control List
                    languageUpdate.PackageChanged += new UC_Update.dPackageChanged(sw_LanguagePackageChanged);
                }
                // Level 2 status
                if (identificatorsLevel2[eIdentId.LIC_PurCaptionSelector] != null)
                {
                    UC_Update PurCaptionSelectorUpdate = new UC_Update(ePackageType.PurCaptionSelector);
                    SC_Updates.Controls.Add(PurCaptionSelectorUpdate);
                    //update control List
                    PurCaptionSelectorUpdate.PackageChanged += new UC_Update.dPackageChanged(sw_PackageChanged);
                }
                // Level 2 status
                if (identificatorsLevel2[eIdentId.LIC_IVMapCfg] != null)
                {
                    UC_Update IVMapCfgUpdate = new UC_Update(ePackageType.IVMapCfg);
                    SC_Updates.Controls.Add(IVMapCfgUpdate);
                    //update control List
                    IVMapCfgUpdate.PackageChanged += new UC_Update.dPackageChanged(sw_AudioMenuPackageChanged);
                }
                // Level 2 status
                if (identificatorsLevel2[eIdentId.LIC_DSPMemory] != null)
                {
                    UC_Update DSPUpdate = new UC_Update(ePackageType.DSPUpdate);
                    SC_Updates.Controls.Add(DSPUpdate);
                    //update control List
                    DSPUpdate.PackageChanged += new UC_Update.dPackageChanged(sw_PackageChanged);
                }

                if (identificatorsLevel2[eIdentId.LIC_Artwork] != null)
                {
                    UC_Update ArtUpdate = new UC_Update(ePackageType.ArtWork);
                    SC_Updates.Controls.Add(ArtUpdate);
                    //update control List
                    ArtUpdate.PackageChanged += new UC_Update.dPackageChanged(sw_PackageChanged);
                }
            }
            // Software and bootloader rows are always added, even when no level 2 identification
            // was read. Every other row depends on its LIC_ entry being present.
            UC_Update SOftwareUpdate = new UC_Update(ePackageType.Software);
            SC_Updates.Controls.Add(SOftwareUpdate);
            //update control List
            SOftwareUpdate.PackageChanged += new UC_Update.dPackageChanged(sw_PackageChanged);
            UC_Update BootloaderUpdate = new UC_Update(ePackageType.BOOTLOADER);
            SC_Updates.Controls.Add(BootloaderUpdate);
            //update control List
            BootloaderUpdate.PackageChanged += new UC_Update.dPackageChanged(sw_PackageChanged);
        }
        /// <summary>
        /// After the change of type of software obtains information about the software from the server and initializes the table containing information about the connected device and the selected software 
        /// </summary>
        /// <param name="_type"></param>
        private void sw_PackageChanged(ePackageType _type)
        {
            // _automaticallySelectBestPackages is false here so the user's manual choice is not
            // replaced. _showServerConnectionError is false, so a failed server query stays
            // silent. loadConfiguration already calls initTable, so the table is built twice.
            loadConfiguration(false, false, _type);
            initTable();
        }
        /// <summary>
        /// Initializes the table containing information about the connected device and the selected language software
        /// </summary>
        /// <param name="_type"></param>
        private void sw_LanguagePackageChanged(ePackageType _type)
        {
            initTable();
        }
        /// <summary>
        /// Initializes the table containing information about the connected device and the selected audio menu software
        /// </summary>
        /// <param name="_type"></param>
        private void sw_AudioMenuPackageChanged(ePackageType _type)
        {
            initTable();
        }
        /// <summary>
        /// Method loads the software information from the server, whether the server is accessible, the automatic selection of software packages and under what type of software will be downloaded 
        /// </summary>
        /// <param name="_showServerConnectionError">Whether an unavailable server is reported</param>
        /// <param name="_automaticallySelectBestPackages">Automatic selection of software packages</param>
        /// <param name="_type">Under what type of software</param>
        private void loadConfiguration(bool _showServerConnectionError, bool _automaticallySelectBestPackages, ePackageType _type)
        {
            FGetAvailablePackages fGetAllAvailablePackages = new FGetAvailablePackages(_automaticallySelectBestPackages, _type);
            fGetAllAvailablePackages.ShowDialog(this);
            // The server error message is shown only on request. The table is rebuilt afterwards
            // whatever the result.
            if (_showServerConnectionError && fGetAllAvailablePackages.Result == eGetAvalablePackagesResult.ServerOrConnectionError)
            {
                MessageBox.Show(this, cResourceReader.Instance.GetText("UT0407"), "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            initTable();
        }
        /// <summary>
        /// After selecting Cancel button closes this window
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_e"></param>
        private void BT_Cancel4_Click(object _sender, EventArgs _e)
        {
            Cancel();
        }
        /// <summary>
        /// Checks whether the installed software identify the selected software
        /// </summary>
        /// <returns></returns>
        private bool isSelectedSoftwareIdenticalToTheDeviceSoftware()
        {
            // Every identifier is checked for null before it is cast. However,
            // SelectedPackages[Software][0] throws when the software selection is empty, so
            // callers must ensure at least one software package is selected.
            return cDataStore.Instance.HwIdentificators[eIdentId.FG_ModelId] != null
                && cDataStore.Instance.HwIdentificators[eIdentId.FG_SoftPartNo] != null
                && cDataStore.Instance.SelectedPackages[ePackageType.Software][0].Identificators[eIdentId.ContentSoftPartNo] != null
                && cDataStore.Instance.SelectedPackages[ePackageType.Software][0].Identificators[eIdentId.InternalSoftPartNo] != null
                && ((cIdent)cDataStore.Instance.SelectedPackages[ePackageType.Software][0].Identificators[eIdentId.ContentSoftPartNo]).Value2Show == ((cIdent)cDataStore.Instance.HwIdentificators[eIdentId.FG_ModelId]).Value2Show
                && ((cIdent)cDataStore.Instance.SelectedPackages[ePackageType.Software][0].Identificators[eIdentId.InternalSoftPartNo]).Value2Show == ((cIdent)cDataStore.Instance.HwIdentificators[eIdentId.FG_SoftPartNo]).Value2Show;
        }
        /// <summary>
        /// Checks whether selected voice menu is identical with the installed voice menu
        /// </summary>
        /// <returns></returns>
        private bool VoiceMenuSelectedAreIdnetical()
        {
            // The voice menu counts as unchanged exactly when no IVMapCfg package is selected; the
            // installed audio menu is not compared.
            return cDataStore.Instance.SelectedPackages[ePackageType.IVMapCfg].Count == 0;
        }
        /// <summary>
        /// Checks whether selected language identified with the installed language
        /// </summary>
        /// <returns></returns>
        private bool LanguagesSelectedAreIdentical()
        {
            // nemáme dekodovaný Language Fingerprint
            if (cDataStore.Instance.HwIdentificators[eIdentId.FG_Language] == null)
            {
                return true;
            }

            // Value is cast straight to string, so a fingerprint stored as any other type throws
            // here.
            string LanguageFingerprint = (string)((cIdent)cDataStore.Instance.HwIdentificators[eIdentId.FG_Language]).Value;
            string[] fp = LanguageFingerprint.Split(new Char[] { ',' });

            // A fingerprint with fewer than three fields, such as "1,2", cannot be read. It is
            // treated as no language change rather than blocking the update.
            if (fp.Length < 3)
            {
                return true;
            }

            //Language Refresh done or not started
            if (fp[0] == "0" || fp[2] == "0")
            {
                return true;
            }

            // With a fingerprint that asks for a refresh but no language list read from the
            // device, the languages are reported as different. That alone makes
            // deviceUpdateConfigurationChanged true.
            if (cDataStore.Instance.Languages == null)
            {
                return false;
            }

            // No external languages on the device and none selected counts as identical, even in
            // expert mode, because this check runs before the advancedMode check.
            if (cDataStore.Instance.Languages.ExternalCount == 0 && cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Count == 0)
            {
                return true;
            }

            if (advancedMode)
            {
                return false;     //in expert mode the languages are always treated as changed
            }

            // Only external languages are counted. For example, 2 internal and 3 external
            // installed against 3 selected passes this count check and goes on to the ISO match.
            if (cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Count != cDataStore.Instance.Languages.ExternalCount)
            {
                return false;     //set of languages is not the same as selected language
            }

            bool _set_is_the_same = true;

            // Every external installed language must find a selected package with the same ISO_639
            // code. A selected package without that identifier compares as "". Duplicate selected
            // ISOs are not detected once the counts match.
            foreach (cVLang _installed_lang in cDataStore.Instance.Languages)
            {
                bool _lang_is_the_same = false;

                // Internal languages are skipped because they are not part of the external set
                // compared against the selection.
                if (_installed_lang.Location == eLangMemoryLocation.Internal)
                {
                    continue;   //the language is present internaly in the device
                }

                foreach (cPackageFile _selected_lang in cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE])
                {
                    string _selected_lang_iso = _selected_lang.Identificators[eIdentId.ISO_639] == null ? "" : ((cIdent)_selected_lang.Identificators[eIdentId.ISO_639]).Value.ToString();

                    if (_installed_lang.ISO == _selected_lang_iso)
                    {
                        _lang_is_the_same = true;
                        break;
                    }
                }

                if (!_lang_is_the_same)
                {
                    _set_is_the_same = false; //the installed language is not in selected list
                    break;
                }
            }
            return _set_is_the_same;
        }

        private bool showMessageExternalLanguageMemmoryChanging()
        {
            if (cDataStore.Instance.Languages == null)
            {
                return false;
            }
            int languagesToUpdateCount = cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Count;

            // This is true when the update would leave fewer external languages than the device
            // now holds, for example 4 installed and 2 selected. It is false when the language
            // list is unknown.
            return cDataStore.Instance.Languages.ExternalCount > languagesToUpdateCount;
        }
        /// <summary>
        /// Gets the information if any package differing from the device content is selected
        /// </summary>
        private bool deviceUpdateConfigurationChanged
        {
            get
            {
                // Bootloader is not listed, so a bootloader-only selection never counts as a
                // change and Load refuses it.
                return cDataStore.Instance.SelectedPackages[ePackageType.Software].Count != 0
                    || !LanguagesSelectedAreIdentical()
                    || cDataStore.Instance.SelectedPackages[ePackageType.PurCaptionSelector].Count != 0
                    || cDataStore.Instance.SelectedPackages[ePackageType.DisplayOEM].Count != 0
                    || cDataStore.Instance.SelectedPackages[ePackageType.DSPUpdate].Count != 0
                    || cDataStore.Instance.SelectedPackages[ePackageType.ArtWork].Count != 0
                    || !VoiceMenuSelectedAreIdnetical();
            }
        }
        /// <summary>
        /// After you select the Accept button, set the DialogResult. Saves the settings 
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_e"></param>
        private void BT_Load_Click(object _sender, EventArgs _e)
        {
            //close in case that software and language are identical
            if (!deviceUpdateConfigurationChanged)
            {
                // Nothing differs from the device, so the dialog closes with No and the reason is
                // left in ErrorMessage for the caller.
                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0408");
                DialogResult = DialogResult.No;
                Close();
                return;
            }
            // A bootloader is never sent without software; a selected bootloader is dropped when
            // no software package is selected.
            if (cDataStore.Instance.SelectedPackages[ePackageType.Software].Count == 0)
            {
                cDataStore.Instance.SelectedPackages[ePackageType.BOOTLOADER].Clear();
            }
            DialogResult = DialogResult.Yes;
            Close();
        }
        /// <summary>
        /// After the display of the window obtaining information about the software from the server and the initialization of the table containing information about the connected device and the selected software
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_e"></param>
        private void FSelectFirmware_Shown(object _sender, EventArgs _e)
        {
            // DoEvents lets the form finish painting before the modal server query blocks; the 500
            // ms pause delays that query by the same amount.
            Application.DoEvents();
            System.Threading.Thread.Sleep(500);
            // The first load picks the best packages automatically and reports an unreachable
            // server, unlike later reloads.
            loadConfiguration(true, true, ePackageType.NONE);       //get best packages
            Application.DoEvents();
        }

        private void TLP_Main_Paint(object _sender, PaintEventArgs _e)
        {

        }

        private void DGV_DeviceConfiguration_SelectionChanged(object _sender, EventArgs _e)
        {

        }
        /// <summary>
        /// After you select the button Details see the detailed information about the connected device and the selected software
        /// </summary>
        /// <param name="_sender"></param>
        /// <param name="_e"></param>
        private void BT_Show_Click(object _sender, EventArgs _e)
        {
            FDetails fDetails = new FDetails();
            // Sort on ArrayList needs the elements to be mutually comparable; the "as cIdentNew"
            // cast below leaves id null for any other element type, and the following line then
            // throws.
            ArrayList arLevel1 = new ArrayList(cDataStore.Instance.HwIdentificators.Values);
            arLevel1.Sort();
            // IdentificatorsLevel2 may be null, as initTable allows; the level 2 list is then empty.
            ArrayList arLevel2 = cDataStore.Instance.IdentificatorsLevel2 == null ? new ArrayList() : new ArrayList(cDataStore.Instance.IdentificatorsLevel2.Values);
            arLevel2.Sort();
            ArrayList arLst = new ArrayList();
            arLst.Add(cResourceReader.Instance.GetText("UT0411"));
            arLst.Add(cResourceReader.Instance.GetText("UT0413"));
            foreach (object o in arLevel1)
            {
                cIdentNew id = o as cIdentNew;
                arLst.Add(String.Format("{0}\t{1}", id.Id, id.Value2Show));
            }
            arLst.Add(cResourceReader.Instance.GetText("UT0412"));
            arLst.Add(cResourceReader.Instance.GetText("UT0413"));
            foreach (object o in arLevel2)
            {
                cIdentNew id = o as cIdentNew;
                arLst.Add(String.Format("{0}\t{1}", id.Id, id.Value2Show));
            }

            if (cDataStore.Instance.AudioMenuList != null)
            {
                arLst.Add("Audio menu:");
                foreach (cAudioMenu audioMenu in cDataStore.Instance.AudioMenuList)
                    arLst.Add(String.Format("{0}\t{1}\t{2}\t{3}", audioMenu.ISO, audioMenu.Version, audioMenu.UpdateCounter, audioMenu.MemSize));
            }

            if (cDataStore.Instance.Languages != null)
            {
                arLst.Add("Languages:");
                foreach (cVLang language in cDataStore.Instance.Languages)
                    arLst.Add(String.Format("{0}\t{1}\t{2}\t{3}", language.ISO, language.Id, language.Name, language.Location));
            }

            fDetails.FillList((string[])arLst.ToArray(typeof(string)));
            fDetails.ShowDialog(this);
        }

        private void BT_BootloaderValue_Click(object _sender, EventArgs _e)
        {
            FSoftwareConfiguration fBootloader = new FSoftwareConfiguration(ePackageType.BOOTLOADER);
            fBootloader.ShowDialog();
            initTable();
        }

        private void BT_SoftwareValue_Click(object _sender, EventArgs _e)
        {
            FSoftwareConfiguration fSoftware = new FSoftwareConfiguration(ePackageType.Software);
            fSoftware.ShowDialog();
            initTable();
        }

        private void BT_LanguagesValue_Click(object _sender, EventArgs _e)
        {
            FSoftwareConfiguration fLanguages = new FSoftwareConfiguration(ePackageType.LANGUAGE);
            fLanguages.ShowDialog();
            initTable();
        }

        private void button1_Click(object _sender, EventArgs _e)
        {

        }

        private void GB_DeviceConfiguration_Enter(object _sender, EventArgs _e)
        {

        }

        private void BT_AdvancedMode_Click(object _sender, EventArgs _e)
        {
            // Switching mode changes the result of LanguagesSelectedAreIdentical, which always
            // returns false in expert mode once a language refresh is pending. As a result, Load
            // can enable when the view is toggled.
            advancedMode = !advancedMode;
            showAdvancedEasyMode();
        }
        /// <summary>
        /// Switches the window between the detailed and the simple view
        /// </summary>
        private void showAdvancedEasyMode()
        {
            if (advancedMode)
            {
                SC_Updates.Visible = panel3.Visible = panel2.Visible = panel1.Visible = L_Header.Visible = BT_Show.Visible = true;
                L_EasyMessage.Visible = false;
                // The expression equals deviceUpdateConfigurationChanged in this branch, since
                // advancedMode is true. Leaving expert mode recomputes it with the simple-mode
                // condition.
                BT_Load.Enabled = deviceUpdateConfigurationChanged && (advancedMode || newEasySoftwareExist);
                return;
            }
            // Texts are refreshed only once initTable has filled L_EasyMessage. In the constructor
            // it is still empty, so the simple view starts blank until the first load.
            if (L_EasyMessage.Text.Length > 0)
            {
                newEasySoftwareExist = deviceUpdateConfigurationChanged;
                if (newEasySoftwareExist)
                {
                    L_Header.Text = cResourceReader.Instance.GetText("UT0420");
                    L_EasyMessage.Text = cResourceReader.Instance.GetText("JT_UT_UpdatesAvailable");
                }
                else
                {
                    L_Header.Text = cResourceReader.Instance.GetText("UT0421");
                    L_EasyMessage.Text = cResourceReader.Instance.GetText("UT0421");
                }
            }
            SC_Updates.Visible = panel3.Visible = panel2.Visible = panel1.Visible = L_Header.Visible = BT_Show.Visible = false;
            // L_EasyMessage overlaps the table area in the designer, so it is brought to the front
            // to stay visible over the hidden panels.
            L_EasyMessage.BringToFront();
            L_EasyMessage.Visible = true;
            BT_Load.Enabled = deviceUpdateConfigurationChanged && (advancedMode || newEasySoftwareExist);
        }



    }
}
