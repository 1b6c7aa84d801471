/*
 * Builds, on a background thread, the suitable and selected update packages for each package type
 * and stores them in the shared cDataStore singleton while the borderless dialog shows a busy
 * image. For each type, in a fixed order, loadPackages picks base identificators, collects
 * matching local packages, adds server packages that are not duplicates by file name, sorts them,
 * and then either hands off to the language or voice menu selection or applies update-counter and
 * version rules to pick one package. The chosen package's identificators are joined into Level1 or
 * Level2, which later types read as their base. Result holds SUCCESS unless the server step or the
 * worker fails, and the form closes itself when the worker completes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
using SOLRITOR.Communication;
using SOLRITOR.Communication.OBEX;
using UpdateCentreService = UpdateTool.Library.UpdateCentre.UpdateCentreService;

namespace UpdateTool.Forms
{
    public partial class FGetAvailablePackages : Form
    {
        #region Graphic components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel P_Main;
        private System.Windows.Forms.Label L_Description;
        /// <summary>
        /// A PictureBox that shows a resource image centered; no progress value is ever set on it
        /// from this code.
        /// </summary>
        private System.Windows.Forms.PictureBox PB_ProgressBar;

        #endregion


        /// <summary>
        /// worker
        /// </summary>
        private BackgroundWorker worker = new BackgroundWorker();

        /// <summary>
        /// result
        /// </summary>
        private eGetAvalablePackagesResult result = eGetAvalablePackagesResult.SUCCESS;

        /// <summary>
        /// Replaced by a new service instance on every getServerPackages call, so it only ever
        /// refers to the service used for the most recent package type.
        /// </summary>
        private UpdateCentreService downloadCentreService;

        /// <summary>
        /// When false, a suitable package with a higher update counter than the device does not
        /// take the direct selection path in loadPackages and is judged by the fallback rules
        /// instead.
        /// </summary>
        private bool automaticallySelectBestPackages = true;

        /// <summary>
        /// For this type, loadPackages leaves an empty selection empty instead of choosing a
        /// package automatically, and for VOICEMENU the audio menu rebuild is not forced.
        /// </summary>
        private ePackageType packageType2ExcludeFromAutomatic;

        #region Constructor and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FGetAvailablePackages"/> class.
        /// </summary>
        public FGetAvailablePackages(bool _automaticallySelectBestPackages, ePackageType _packageType2ExcludeFromAutomatic)
        {
            // Must run first, because it creates L_Description and the other controls used below.
            InitializeComponent();
            packageType2ExcludeFromAutomatic = _packageType2ExcludeFromAutomatic;
            automaticallySelectBestPackages = _automaticallySelectBestPackages;
            // Replaces the designer's fixed label text with the localized text.
            L_Description.Text = cResourceReader.Instance.GetText("UT0901");
            this.worker.WorkerSupportsCancellation = true;
            // DoWork runs on a thread-pool thread, so everything it calls must not touch controls
            // directly; RunWorkerCompleted is raised back on the UI thread because the worker is
            // started from the Shown handler.
            this.worker.DoWork +=new DoWorkEventHandler(worker_DoWork);
            this.worker.RunWorkerCompleted +=new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent as shown never assigns components, so this branch only acts if
            // it is set elsewhere.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read by the caller once the form has closed; it is written on the worker thread, and the
        /// worker has finished by the time the form closes.
        /// </summary>
        public eGetAvalablePackagesResult Result
        {
            get { return result; }
        }

        #endregion

        #region event handling

        private void FGetAvailablePackages_Shown(object sender, EventArgs e)
        {
            // Shown is raised once, after the form is first displayed, so the worker starts
            // exactly once and the dialog is already visible while loading runs.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Gets the server packages.
        /// </summary>
        /// <param name="_idents">The _idents.</param>
        /// <param name="_type">The _type.</param>
        /// <returns></returns>
        private cPackageFile[] getServerPackages(cIdentificators _idents, ePackageType _type)
        {
            // A fresh service object per call; it is used both for the package list and for each
            // package's identificators.
            downloadCentreService = new UpdateCentreService();
            cPackageFile[] result;

            try
            {
                string error_message = "";
                // The identificators are converted to the web service types before the request.
                UpdateTool.Library.UpdateCentre.cIdentNew[] idents = cWebServiceConversion.IdentNewArray_Base2Web(_idents.IdentArray);
                // The package type is mapped by name with Enum.Parse, so each local ePackageType
                // name used here must exist in the web service enum; a missing name throws and
                // lands in the catch below as a connection failure. The filter string and the
                // serial port's access rights are passed through unchanged.
                cPackageNew[] packages = cWebServiceConversion.PackageNewArray_Web2Base(downloadCentreService.AvialablePackages_Beta(
                                            idents, "[1-3]_0_0_[3-9]", (UpdateTool.Library.UpdateCentre.ePackageType)Enum.Parse(typeof(UpdateTool.Library.UpdateCentre.ePackageType), _type.ToString()),
                                            (UpdateTool.Library.UpdateCentre.eSoftwareDownloadAccessRight)cSerialPort.Instance.UpdateAccessRights));
                // A null package list returns null without touching the result field, so
                // loadPackages simply continues with local packages only and Result stays SUCCESS.
                if (packages == null)
                    return null;

                // The array has one slot per server package; a slot stays null when that package's
                // identificators cannot be fetched.
                result = new cPackageFile[packages.Length];
                for (int i = 0; i < result.Length; i++)
                {
                    UpdateTool.Library.UpdateCentre.cIdentNew[] idents_new = downloadCentreService.GetIdentificators_message(packages[i].Id, out error_message);
                    // On failure the service's error text is shown and the slot is skipped;
                    // loadPackages ignores null entries.
                    if (idents_new == null)
                    {
                        System.Windows.Forms.MessageBox.Show(error_message);
                        continue;
                    }
                    
                    cIdentificators idents_itr = new cIdentificators(cWebServiceConversion.IdentNewArray_Web2Base(idents_new));
                    // Each package file is built from the server package and its own
                    // identificators, not from the identificators sent in the request.
                    result[i] = cPackageNew.CreatePackageFile(packages[i], idents_itr);
                }
            }
            catch (System.Net.WebException)
            {
                // Both catch blocks do the same: store the localized error text for later display,
                // mark the whole run as a server failure and return null, so the calling type
                // continues with local packages only.
                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0207");
                // The local variable named result shadows the field, so this.result is needed to
                // set the form's outcome.
                this.result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
                return null;
            }
            catch (Exception)
            {
                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0207");
                this.result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
                return null;
            }
            // May contain null entries, one for each package whose identificators could not be
            // read.
            return result;
        }

        /// <summary>
        /// Shows the message info box safe.
        /// </summary>
        /// <param name="_text">The _text.</param>
        private void showMessageInfoBoxSafe(string _text)
        {
            // True when called from the worker thread; Invoke then runs this same method
            // synchronously on the UI thread, where InvokeRequired is false, and the worker waits
            // until the user closes the box.
            if (this.InvokeRequired)
            {
                dMessageBoxShow showMessageBox = new dMessageBoxShow(showMessageInfoBoxSafe);
                Invoke(showMessageBox, new object[] { _text });
                return;
            }
            // The form is passed as owner so the box appears in front of the dialog.
            MessageBox.Show(this, _text.ToString(), "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Shows the not found languages message.
        /// </summary>
        /// <param name="_notFoundLanguages">The _not found languages.</param>
        private void showNotFoundLanguagesMessage(System.Collections.ArrayList _notFoundLanguages)
        {
            string errorText = "";
            // An empty list shows nothing.
            if (_notFoundLanguages.Count != 0)
            {
                string langsErr = "";
                // Items may be cVLang, cPackageFile or cAudioMenu objects; errorText is
                // overwritten per item, so the last recognized item decides which localized text
                // is used for the whole message.
                foreach (object notFoundLanguage in _notFoundLanguages)
                {
                    string iso = "";
                    string name = "";
                    if (notFoundLanguage is cVLang)
                    {
                        iso = (notFoundLanguage as cVLang).ISO;
                        name = (notFoundLanguage as cVLang).Name;
                        errorText = ((LangSupport.TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("UT0409");
                    }
                    else if (notFoundLanguage is cPackageFile)
                    {
                        cPackageFile packageFile = notFoundLanguage as cPackageFile;
                        if (packageFile.Type == ePackageType.LANGUAGE)
                        {
                            // The identificator indexer yields null when the identificator is
                            // absent, which is reported as unknown.
                            if (packageFile.Identificators[eIdentId.ISO] != null)
                                iso = ((cIdent)packageFile.Identificators[eIdentId.ISO]).Value2Show;
                            else 
                                iso = "unknown";
                            errorText = ((LangSupport.TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("UT0409");
                        }
                        else if (packageFile.Type == ePackageType.VOICEMENU)
                        {
                            if (packageFile.Identificators[eIdentId.LANG_ISO] != null)
                                iso = ((cIdent)packageFile.Identificators[eIdentId.LANG_ISO]).Value2Show;
                            else 
                                iso = "unknown";
                            errorText = ((LangSupport.TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("JT_UT_VoiceMenuPreselectError");
                        }
                        // For package files the display name is the package text, whatever its
                        // type.
                        name = packageFile.Text;
                    }
                    else if (notFoundLanguage is cAudioMenu)
                    {
                        iso = (notFoundLanguage as cAudioMenu).ISO;
                        // Audio menus have no separate name, so name equals ISO and only the ISO
                        // is listed.
                        name = iso;
                        errorText = ((LangSupport.TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("JT_UT_VoiceMenuPreselectError");
                    }
                    // Each entry ends with "\n\r". Example: name German and ISO DEU give "German
                    // (DEU)", while a cAudioMenu with ISO ENG gives just "ENG".
                    langsErr += name == iso ? string.Format("{0}\n\r", name) : string.Format("{0} ({1})\n\r", name, iso);
                }
                
                // errorText is used as a format string with the collected list as argument 0; if
                // no item was of a recognized kind it stays empty and the box shows empty text.
                showMessageInfoBoxSafe(string.Format(errorText, langsErr));
            }
        }

        /// <summary>
        /// Determines whether [is space available in memory] [the specified _packages].
        /// </summary>
        /// <param name="_packages">The _packages.</param>
        /// <param name="_newPackage">The _new package.</param>
        /// <returns>
        /// 	<c>true</c> if [is space available in memory] [the specified _packages]; otherwise, <c>false</c>.
        /// </returns>
        private bool isSpaceAvailableInMemory (cPackageFileList _packages, cPackageFile _newPackage)
        {
            // Sums the voice menu memory size of the packages already accepted in this pass.
            int numBytesInUse = 0;
            foreach (cPackageFile package in _packages)
                numBytesInUse += package.Identificators.GetMemorySize(ePackageType.VOICEMENU);
            // The device capacity is taken from the VOICEMENU memory size in IdentificatorsLevel2.
            int maxMemSizeInBytes = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.VOICEMENU);
            int newPackageSize = _newPackage.Identificators.GetMemorySize(ePackageType.VOICEMENU);
            // The comparison is strict. Example: 300 bytes in use plus a 200 byte package against
            // a 500 byte limit gives 500 < 500, false, so the package is rejected.
            return (numBytesInUse + newPackageSize < maxMemSizeInBytes);
        }

        /// <summary>
        /// Checks the audio menu.
        /// </summary>
        /// <param name="_forceRebuild">if set to <c>true</c> [_force rebuild].</param>
        private void checkAudioMenu(bool _forceRebuild)
        {
            // Rebuilding runs on the first audio menu pass or when forced. loadPackages forces it
            // unless VOICEMENU is the type excluded from automatic selection.
            if (!cDataStore.Instance.AudioMenuFirstMake && !_forceRebuild)
                return;

            // Built from scratch and assigned at the end, so any earlier VOICEMENU selection is
            // fully replaced.
            cPackageFileList newVMPackages = new cPackageFileList();

            // Comma-separated language list, taken from the ISO identificator of the first
            // selected OFFLINE package if it has one, otherwise from all device languages.
            string textLanguages = "";
            //get Audio menu ISO codes from voice files, if user doesn't assign any voice files, takes all languages on device.
            if (cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE] != null &&
                cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE].Count > 0 &&
                cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE][0].Identificators != null &&
                cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE][0].Identificators[eIdentId.ISO] != null)
                textLanguages = cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE][0].Identificators[eIdentId.ISO].Value2Show;
            else if (cDataStore.Instance.Languages != null)
                foreach (cVLang lang in cDataStore.Instance.Languages)
                {
                    if (textLanguages.Length != 0)
                        textLanguages += ",";
                    textLanguages += lang.ISO;
                }
            //always download English version.
            textLanguages += ",ENG";
            // When neither source gives a language, the string is ",ENG", which splits into an
            // empty entry and ENG; the empty entry matches packages without a LANG_ISO
            // identificator.
            string[] langs = textLanguages.Split(',');

            
            // Languages are handled in list order, so earlier ones claim memory first and ENG is
            // checked last.
            foreach (string language in langs)
            {
                cPackageFile selectedPackage = null;
                // SuitablePackages was sorted by loadPackages before this runs; the scan stops at
                // the first package whose language matches.
                foreach (cPackageFile voiceMenuLanguagePackage in cDataStore.Instance.SuitablePackages[ePackageType.VOICEMENU])
                {
                    string currLang = voiceMenuLanguagePackage.Identificators[eIdentId.LANG_ISO] == null ? "" : 
                                        voiceMenuLanguagePackage.Identificators[eIdentId.LANG_ISO].Value2Show;
                    string version = voiceMenuLanguagePackage.Identificators.GetVersion(ePackageType.VOICEMENU);
                    int size = voiceMenuLanguagePackage.Identificators.GetMemorySize(ePackageType.VOICEMENU);
                    int updateCounter = voiceMenuLanguagePackage.Identificators.GetUpdateCounter(ePackageType.VOICEMENU);
                    if (currLang.ToUpper() == language.ToUpper())
                    {
                        bool languageIsOnDevice = false;
                        // Without a device audio menu list, the language is skipped: the scan
                        // stops and nothing is selected for it.
                        if (cDataStore.Instance.AudioMenuList == null)
                            break;
                        // even the device can have more than one instance of the language...
                        foreach (cAudioMenu deviceAudioMenu in cDataStore.Instance.AudioMenuList)
                        {
                            //pokud nemam v pameti novejsi verzi hlasoveho menu, provedu checkni
                            cPackageFile tmpAudioMenu = new cPackageFile();
                            // A temporary package describing the device's installed menu, so its
                            // identificators can be compared with the CheckMarjorVersion of
                            // Level2.
                            tmpAudioMenu.Text = deviceAudioMenu.Version;
                            tmpAudioMenu.Identificators.Add(new cIdentNew(eIdentId.LANG_ISO, deviceAudioMenu.ISO, "", "", eIdentStatus.EQUAL));
                            tmpAudioMenu.Identificators.Add(new cIdentNew(eIdentId.AUDIO_MENU_VERSION_BETA, string.Format("3.{0},{1},0,0", deviceAudioMenu.ISO, deviceAudioMenu.Version), "", "", eIdentStatus.EQUAL));
                            // Computed for every device menu, though it is only used when the
                            // menu's ISO matches the current language.
                            bool differentVersions = cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(
                                tmpAudioMenu.Identificators, ePackageType.VOICEMENU);
                            if (language.ToUpper() == deviceAudioMenu.ISO.ToUpper())
                            {
                                languageIsOnDevice = true;
                                //pri prvni aktualizaci zajistim, ze se mi precte hlasove menu i v pripade, ze nejni updatovaci, ale nesedi verze
                                //po te co mam v db hlasove menu co nejnovejsi verzi jdu dal..
                                if (!differentVersions || updateCounter > deviceAudioMenu.UpdateCounter)
                                {
                                    // selectedPackage can only ever become the current package
                                    // here, so further device menus with the same ISO do not
                                    // change the choice.
                                    if (selectedPackage == null || selectedPackage.Identificators.GetUpdateCounter(ePackageType.VOICEMENU) < updateCounter)
                                        selectedPackage = voiceMenuLanguagePackage;
                                }
                            }
                        }
                        // Once a matching package is found the scan always stops. If the language
                        // is on the device, the package stays selected only if some installed
                        // instance qualified above; if the language is not on the device, the
                        // package is taken.
                        if (languageIsOnDevice || (selectedPackage != null && selectedPackage.Identificators.GetUpdateCounter(ePackageType.VOICEMENU) >= updateCounter))
                            break;
                        else
                        {
                            selectedPackage = voiceMenuLanguagePackage;
                            break;
                        }
                    }
                }
                // A package that does not fit next to those already accepted is dropped; the
                // language then gets no voice menu.
                if (selectedPackage != null && isSpaceAvailableInMemory(newVMPackages, selectedPackage))
                    newVMPackages.Add(selectedPackage);
            }
            cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU] = newVMPackages;
        }

        /// <summary>
        /// Checks the languages.
        /// </summary>
        private void checkLanguages()
        {
            // vyselektuji jazyky, ktere mam na DB na SEL
            if (cDataStore.Instance.IdentificatorsLevel2 == null || cDataStore.Instance.IdentificatorsLevel2[eIdentId.LANG_ISOS] == null)
                return;

            // Two cases: with no preselected language packages, packages are derived from the
            // device languages; otherwise each preselected package is replaced by its suitable
            // counterpart.
            if (cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Count == 0)
            {
                if (cDataStore.Instance.Languages == null)
                {
                    // The list is already empty here; the method returns before any message is
                    // shown.
                    cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Clear();
                    return;
                }

                cPackageFileList packageFileList = new cPackageFileList();
                string[] languagesAvailableInMemory = new string[0];

                // List of ISO codes.
                if (cDataStore.Instance.SelectedPackages[ePackageType.GPS].Count > 0)
                {
                    // With a GPS package selected, the ISO list comes from Level2, which already
                    // holds the identificators joined in by the GPS step.
                    if (cDataStore.Instance.IdentificatorsLevel2[eIdentId.ISO] != null)
                        languagesAvailableInMemory = (cDataStore.Instance.IdentificatorsLevel2[eIdentId.ISO].Value as string).Split(',');
                }
                else
                {
                    // Gets list of installed languages from device.
                    string[] langs = new string[cDataStore.Instance.Languages.InternalCount];
                    int i = 0;
                    foreach (cVLang lang in cDataStore.Instance.Languages)
                    {
                        if (lang.Location == eLangMemoryLocation.INTERNAL_MEMORY)
                        {
                            langs[i] = lang.ISO;
                            i++;
                        }
                    }

                    languagesAvailableInMemory = langs;
                }

                ArrayList notFoundLanguages = new ArrayList();
                foreach (cVLang memoryLang in cDataStore.Instance.Languages)
                {
                    bool languageIsOnDevice = false;
                    bool languageIsInPackage = false;
                    foreach (string language in languagesAvailableInMemory)
                    {
                        // This comparison is case-sensitive, unlike the package lookup below,
                        // which upper-cases both sides.
                        if (language == memoryLang.ISO)
                        {
                            languageIsOnDevice = true;
                            break;
                        }
                    }
                    // A language not found in internal memory is looked up by ISO, ignoring case,
                    // among suitable LANGUAGE packages. The first match is taken.
                    if (!languageIsOnDevice)    // if the current language is not on device, find it in packages in DB
                    {
                        foreach (cPackageFile languagePack in cDataStore.Instance.SuitablePackages[ePackageType.LANGUAGE])
                        {
                            string currLang = languagePack.Identificators[eIdentId.ISO] == null ? "" : 
                                                languagePack.Identificators[eIdentId.ISO].Value as string;
                            if (currLang.ToUpper() == memoryLang.ISO.ToUpper())
                            {
                                packageFileList.Add(languagePack);
                                languageIsInPackage = true;
                                break;
                            }
                        }
                    }
                    // Only languages that are neither in memory nor available as a package are
                    // reported, as cVLang items.
                    if (!languageIsOnDevice && !languageIsInPackage)
                        notFoundLanguages.Add(memoryLang);
                }

                // Languages already in memory get no package, so the new selection holds only the
                // packages needed for missing languages.
                cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE] = packageFileList;
                showNotFoundLanguagesMessage(notFoundLanguages);
            }
            else
            {
                ArrayList notFoundLanguages = new ArrayList();

                // Gets list of packages, which contain all languages from SELECTED (=preselected languages).
                cPackageFileList packageFileList = new cPackageFileList();
                foreach (cPackageFile SELpackageFile in cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE])
                {
                    bool found = true;
                    // found starts true and is cleared on a match, so true after the loop means
                    // the preselected package has no suitable counterpart.
                    foreach (cPackageFile Phyp in cDataStore.Instance.SuitablePackages[ePackageType.LANGUAGE])
                    {
                        string iso_Phyp = Phyp.Identificators[eIdentId.ISO] == null ? "" : Phyp.Identificators[eIdentId.ISO].Value.ToString().ToUpper();
                        // A missing ISO on both sides gives two empty strings, which count as a
                        // match.
                        string iso_SEL = SELpackageFile.Identificators[eIdentId.ISO] == null ? "" : SELpackageFile.Identificators[eIdentId.ISO].Value.ToString().ToUpper();
                        if (iso_Phyp == iso_SEL)
                        {
                            found = false;
                            packageFileList.Add(Phyp);
                            break;
                        }
                    }

                    
                    if (found)
                    {
                        // Unmatched preselected packages are reported as cPackageFile items and
                        // dropped from the selection.
                        notFoundLanguages.Add(SELpackageFile);
                    }
                }

                
                
                // The matched suitable packages replace the preselected ones, in the order of the
                // preselection.
                cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE] = packageFileList;
                showNotFoundLanguagesMessage(notFoundLanguages);
            }
        }

        /// <summary>
        /// Loads the packages.
        /// </summary>
        /// <param name="_type">The _type.</param>
        private void loadPackages(ePackageType _type)
        {
            cIdentificators baseIdentificators;
            // FIRMWARE checks against the hardware identificators, STACK3G against Level1 from the
            // firmware step, and every other type against Level2.
            switch (_type)
            {
                case ePackageType.FIRMWARE:
                    baseIdentificators = cDataStore.Instance.HwIdentificators;
                    break;
                case ePackageType.STACK3G:
                    baseIdentificators = cDataStore.Instance.IdentificatorsLevel1;
                    break;
                default:
                    baseIdentificators = cDataStore.Instance.IdentificatorsLevel2;
                    break;
            }

            // Suitable packages are rebuilt for this type on every call.
            cDataStore.Instance.ClearSuitablePackages(_type);

            // A local package must match the base identificators and be of this type.
            foreach (cPackageFile packageFile in cDataStore.Instance.LocalPackages)
                if (packageFile.Identificators.CheckIdentificators(baseIdentificators) && packageFile.Type == _type)
                    cDataStore.Instance.Add2SuitablePackages(packageFile);
            
            // Returns null when the server returned no list or failed, in which case only local
            // packages are used.
            cPackageFile[] packages = getServerPackages(baseIdentificators, _type);

            if (packages != null)
            {
                foreach (cPackageFile package in packages)
                {
                    if (package == null)
                        continue;

                    bool ok = true;
                    // Server packages whose file name is already among the suitable ones are
                    // skipped, so a local copy wins over the server copy.
                    foreach (cPackageFile packageFile in cDataStore.Instance.SuitablePackages[_type])
                    {
                        if (package == null)
                            continue;
                        if (packageFile.FileName == package.FileName)
                        {
                            ok = false;
                            break;
                        }
                    }
                    if (ok)
                        cDataStore.Instance.Add2SuitablePackages(package);
                }
            }
            cDataStore.Instance.SortSuitablePackages(_type);

            // Reused below as a plain match flag: true when a selected package's file name is
            // still among the suitable ones.
            bool differentVersions = false;
            if (_type == ePackageType.LANGUAGE)
            {
                // LANGUAGE and VOICEMENU return early, so they never join their package into the
                // base identificators and never write Level1 or Level2.
                checkLanguages();
                return;
            }
            if (_type == ePackageType.VOICEMENU)
            {
                // Forced unless VOICEMENU is the excluded type; otherwise the rebuild runs only on
                // the first audio menu pass.
                checkAudioMenu(ePackageType.VOICEMENU != packageType2ExcludeFromAutomatic);
                return;
            }

            if (cDataStore.Instance.SuitablePackages[_type].Count > 0)
            {
                // Selected packages are walked from the end so RemoveAt(s) does not shift the
                // indexes still to be visited. Each one is kept only if it matches a suitable
                // package itself.
                for (int s = cDataStore.Instance.SelectedPackages[_type].Count - 1; s >= 0; s--)
                {
                    differentVersions = false;
                    cPackageFile packageFile = cDataStore.Instance.SelectedPackages[_type][s];
                    for (int i = 0; i < cDataStore.Instance.SuitablePackages[_type].Count; i++)
                    {
                        if (packageFile.FileName == cDataStore.Instance.SuitablePackages[_type][i].FileName)
                        {
                            differentVersions = true;
                            break;
                        }
                    }
                    if (!differentVersions)
                        cDataStore.Instance.SelectedPackages[_type].RemoveAt(s);
                }
                // Automatic selection only runs when no valid preselection is left and the type is
                // not excluded; a surviving preselection is kept as is.
                if (cDataStore.Instance.SelectedPackages[_type].Count == 0 && _type != packageType2ExcludeFromAutomatic)
                {
                    // After sorting, index 0 is the single candidate for every type in the switch
                    // below.
                    cDataStore.Instance.SuitablePackages[_type].Sort();
                    // Only the listed types are handled; any other type keeps its empty selection.
                    switch (_type)
                    {
                        case ePackageType.FIRMWARE:
                        case ePackageType.STACK3G:
                        case ePackageType.SERVICE_MODE:
                        case ePackageType.OFFLINE:
                        case ePackageType.GPS:
                        case ePackageType.CONFIG_STUB:
                            if (cDataStore.Instance.SuitablePackages[_type].Count > 0)
                            {
                                cPackageFile suitablePackage = cDataStore.Instance.SuitablePackages[_type][0];
                                // Without a major firmware version in the hardware identificators,
                                // the STACK3G candidate is selected directly, without checking
                                // counters.
                                if (_type == ePackageType.STACK3G && cDataStore.Instance.HwIdentificators[eIdentId.FIRMWWARE_VERSION_MAJOR] == null)
                                {
                                    cDataStore.Instance.SelectedPackages[_type].Clear();
                                    cDataStore.Instance.SelectedPackages[_type].Add(suitablePackage);
                                }
                                else
                                {
                                    int counter = suitablePackage.Identificators.GetUpdateCounter(_type);
                                    // A candidate without an update counter (-1) leaves the
                                    // selection empty; break leaves the switch.
                                    if (counter == -1)
                                    {
                                        cDataStore.Instance.SelectedPackages[_type].Clear();
                                        break;
                                    }
                                    int hwCounter = cDataStore.Instance.HwIdentificators.GetUpdateCounter(_type);
                                    // A device without a counter for this type always gets the
                                    // candidate.
                                    if (hwCounter == -1)
                                    {
                                        cDataStore.Instance.SelectedPackages[_type].Clear();
                                        cDataStore.Instance.SelectedPackages[_type].Add(suitablePackage);
                                    }
                                    else
                                    {
                                        // A newer candidate is selected directly when automatic
                                        // selection is on; CONFIG_STUB is additionally checked by
                                        // version below.
                                        if (counter > hwCounter && automaticallySelectBestPackages)
                                        {
                                            //TH_005, k web content verify, pokud jsou rozdilne nautit web content
                                            if (_type == ePackageType.CONFIG_STUB)
                                            {
                                                // The candidate's version is read from the base
                                                // identificators and the device version from the
                                                // hardware identificators.
                                                string webContentVer = baseIdentificators.GetVersion(_type);
                                                string deviceWebContentVer = cDataStore.Instance.HwIdentificators.GetVersion(_type);
                                                // Accepts only major.minor with one to four digits
                                                // each; any other string counts as 0.0.
                                                Regex versionRegex = new Regex(@"\A(\d{1,4})\.(\d{1,4})\Z");
                                                Match optVerM = versionRegex.Match(webContentVer);

                                                // Wc - web content, opt - optional, dv - device
                                                int optVerMajor = optVerM.Success ? System.Convert.ToInt32(optVerM.Groups[1].Value) : 0;
                                                int optVerMinor = optVerM.Success ? System.Convert.ToInt32(optVerM.Groups[2].Value) : 0;

                                                Match dvVerM = versionRegex.Match(deviceWebContentVer);

                                                // Wc - web content, opt - optional, dv - device
                                                int dvVerMajor = dvVerM.Success ? System.Convert.ToInt32(dvVerM.Groups[1].Value) : 0;
                                                int dvVerMinor = dvVerM.Success ? System.Convert.ToInt32(dvVerM.Groups[2].Value) : 0;

                                                // Compared as numbers, so "2.10" beats "2.9": majors
                                                // are equal and 10 > 9, so the candidate is
                                                // selected.
                                                if (optVerMajor > dvVerMajor || (optVerMajor == dvVerMajor && optVerMinor > dvVerMinor))
                                                {
                                                    cDataStore.Instance.SelectedPackages[_type].Clear();
                                                    cDataStore.Instance.SelectedPackages[_type].Add(suitablePackage);
                                                }
                                                else
                                                {
                                                    cDataStore.Instance.SelectedPackages[_type].Clear();
                                                }

                                                // Leaves the switch, so the generic selection below
                                                // is skipped for CONFIG_STUB.
                                                break;
                                            }

                                            cDataStore.Instance.SelectedPackages[_type].Clear();
                                            cDataStore.Instance.SelectedPackages[_type].Add(suitablePackage);
                                        }
                                        else
                                        {
                                            bool addToSelected = false;
                                            // This relies on the enum order FIRMWARE < STACK3G <
                                            // others. A type that depends on an empty HW or
                                            // firmware selection, or a suitable package matching
                                            // the device counter, marks the device as already
                                            // current.
                                            if ((int)_type > (int)ePackageType.FIRMWARE)
                                            {
                                                foreach (cPackageFile package in cDataStore.Instance.SuitablePackages[_type])
                                                {
                                                    if (_type == ePackageType.STACK3G && cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count == 0)
                                                        addToSelected = true;
                                                    else if ((int)_type > (int)ePackageType.STACK3G && cDataStore.Instance.SelectedPackages[ePackageType.STACK3G].Count == 0)
                                                        addToSelected = true;
                                                    else if (package.Identificators.GetUpdateCounter(_type) == hwCounter)
                                                    {
                                                        addToSelected = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                                addToSelected = true;

                                            // Stays true for FIRMWARE, STACK3G and GPS; for the
                                            // three listed types it is the result of
                                            // CheckMarjorVersion of Level2 against the base, which
                                            // is Level2 itself for these types.
                                            bool markorVersion = true;
                                            switch (_type)
                                            {
                                                case ePackageType.OFFLINE:   // checkni verze
                                                case ePackageType.SERVICE_MODE:
                                                case ePackageType.CONFIG_STUB:
                                                    markorVersion = cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(baseIdentificators, _type);
                                                    break;
                                            }

                                            // Both flags true means nothing is selected. Example:
                                            // FIRMWARE with counter 5 and hwCounter 5 reaches this
                                            // branch, addToSelected is true, markorVersion is
                                            // true, so the selection stays empty.
                                            if (addToSelected)
                                            {
                                                if (markorVersion)
                                                {
                                                    cDataStore.Instance.SelectedPackages[_type].Clear();
                                                    break;
                                                }
                                            }
                                            // Otherwise the candidate is selected. Example: GPS
                                            // with hwCounter 4, suitable counters 3 and 2, and
                                            // STACK3G selected gives addToSelected false, so index
                                            // 0 is selected.
                                            cDataStore.Instance.SelectedPackages[_type].Clear();
                                            cDataStore.Instance.SelectedPackages[_type].Add(suitablePackage);
                                        }
                                    }
                                }
                            }
                            else
                                cDataStore.Instance.SelectedPackages[_type].Clear();
                            break;
                    }
                }
            }
            else
                cDataStore.Instance.SelectedPackages[_type].Clear();

            // Only the first selected package is joined into the base identificators, together
            // with its type.
            if (cDataStore.Instance.SelectedPackages[_type].Count > 0)
                baseIdentificators = cIdentificators.JoinIdentificators(baseIdentificators, cDataStore.Instance.SelectedPackages[_type][0].Identificators, cDataStore.Instance.SelectedPackages[_type][0].Type);

            // FIRMWARE results feed IdentificatorsLevel1, which STACK3G then uses as its base. All
            // other types write Level2.
            switch (_type)
            {
                case ePackageType.FIRMWARE:
                    cDataStore.Instance.IdentificatorsLevel1 = baseIdentificators;
                    break;
                default:
                    cDataStore.Instance.IdentificatorsLevel2 = baseIdentificators;
                    break;
            }
        }

        /// <summary>
        /// Handles the DoWork event of the worker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.DoWorkEventArgs"/> instance containing the event data.</param>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The order matters. FIRMWARE must precede STACK3G, which precedes the rest, because each
            // step reads identificators and selections written by the previous ones.
            // LANGUAGE checks Level2 from GPS, and VOICEMENU reads the
            // OFFLINE selection.
            loadPackages(ePackageType.FIRMWARE);
            loadPackages(ePackageType.STACK3G);
            // A throw in any step ends DoWork, and the types after it keep the suitable and
            // selected lists they had before.
            loadPackages(ePackageType.GPS);

            loadPackages(ePackageType.LANGUAGE);
            loadPackages(ePackageType.OFFLINE);
            loadPackages(ePackageType.SERVICE_MODE);
            loadPackages(ePackageType.VOICEMENU);
            // CONFIG_STUB runs last, so it compares against Level2 after every other type has been
            // joined in.
            loadPackages(ePackageType.CONFIG_STUB);
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the worker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The window closes when all types are loaded. Result stays SUCCESS unless a server
            // call failed or a step threw, which ended the loading.
            if (e.Error != null)
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            // Runs on the UI thread; the caller reads Result after the form has closed.
            Close();
        }

        #endregion

    }
}
