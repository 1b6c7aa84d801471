/*
 * Builds, for each package type, the list of packages that fit the hardware identificators and
 * decides which of them to install, combining local package files with packages returned by the
 * update server. GetAvailablePackages calls loadPackages once per type in a fixed order. Each call
 * matches packages against an identificator set held in cDataStore.Instance, merges in server
 * results from getServerPackages, drops selections that are no longer suitable and may pick one
 * package automatically. The picked package's identificators are joined into that set and written
 * back to cDataStore, so later types are matched against what earlier types selected. Languages
 * and voice menus take their own paths: checkLanguages and checkAudioMenu rebuild those selections
 * by language code and report unmatched languages through the static ShowMessage event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using SOLRITOR.Communication.OBEX;
using LangSupport;
using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;

namespace UpdateTool.Forms.EasyForms
{
    /// <summary>
    /// Holds only static members; the state it reads and writes lives in cDataStore.Instance and in
    /// the static service field and event below.
    /// </summary>
    public class cUpdateServerMethods
    {
        /// <summary>
        /// Carries the finished, already formatted text that showNotFoundLanguagesMessage raises.
        /// </summary>
        public class ShowMessageEventArgs: EventArgs
        {
            public string Message;

            public ShowMessageEventArgs(string message)
            {
                Message = message;
            }
        }

        /// <summary>
        /// Created on first use by getServerPackages and reused by every later call, so one client
        /// instance serves all package types.
        /// </summary>
        static UpdateTool.Library.UpdateCentre.UpdateCentreService downloadCentreService;

        /// <summary>
        /// Raised with a null sender; with no subscriber the not-found message is dropped without
        /// error.
        /// </summary>
        public static event EventHandler<ShowMessageEventArgs> ShowMessage;

        /// <summary>
        /// Maps two-letter language codes to three-letter codes. Keys are upper case and the
        /// default comparer is case-sensitive, so a code must be upper case to be found here; a
        /// code missing from the map only matches an identical code.
        /// </summary>
        private static readonly Dictionary<String, String> LANGUAGE_ISO_CONVERSION = new Dictionary<string, string>
        {
                { "AL", "SQI" },
                { "AR", "ARA" },
                { "CS", "CZE" },
                { "DA", "DAN" },
                { "DE", "GER" },
                { "EL", "GRE" },
                { "EN", "ENG" },
                { "ES", "SPA" },
                { "FI", "FIN" },
                { "FR", "FRE" },
                { "HR", "HRV" },
                { "HU", "HUN" },
                { "IT", "ITA" },
                { "NL", "DUT" },
                { "NO", "NOR" },
                { "PL", "POL" },
                { "PT", "POR" },
                { "RO", "RUM" },
                { "RU", "RUS" },
                { "SK", "SLK" },
                { "SL", "SLV" },
                { "SV", "SWE" },
                { "TR", "TUR" }
            };



        /// <summary>
        /// Copies one identificator into the web-service type. Status is converted by member name,
        /// so Enum.Parse throws ArgumentException if the web enum has no member of that name, and
        /// Value is filled from Value2Show rather than Value.
        /// </summary>
        static UpdateTool.Forms.localhost.cIdentNew IdentNew_Base2Web(cIdentNew _baseIdent)
        {
            UpdateTool.Forms.localhost.cIdentNew identNew = new UpdateTool.Forms.localhost.cIdentNew();
            identNew.Name = _baseIdent.Name;
            identNew.Status = (UpdateTool.Forms.localhost.eIdentStatus)Enum.Parse(typeof(UpdateTool.Forms.localhost.eIdentStatus), _baseIdent.Status.ToString());
            identNew.Value = _baseIdent.Value2Show;
            identNew.Filter = _baseIdent.Filter;
            identNew.Fixed = _baseIdent.Fixed;
			identNew.Id = _baseIdent.Id;
            return identNew;
        }

        static UpdateTool.Forms.localhost.cIdentNew[] IdentNewArray_Base2Web(cIdentNew[] _baseIdents)
        {
            // Output keeps the input's length and order; an empty input gives an empty array.
            UpdateTool.Forms.localhost.cIdentNew[] identNews = new UpdateTool.Forms.localhost.cIdentNew[_baseIdents.Length];

            for (int i = 0; i < _baseIdents.Length; i++)
            {
                identNews[i] = IdentNew_Base2Web(_baseIdents[i]);
            }

            return identNews;
        }

        /// <summary>
        /// Asks the update server for packages matching _idents and _type and turns each one into a
        /// cPackageFile. packages is set to null first, so a failure before allocation leaves it
        /// null. Any exception ends the call with CONNECTION_TO_UPDATE_SERVER_FAILED after logging
        /// and setting cDataStore.Instance.ErrorMessage, and callers read packages only when
        /// SUCCESS comes back.
        /// </summary>
        static eGetAvalablePackagesResult getServerPackages(cIdentificators _idents, ePackageType _type, out cPackageFile[] packages)
        {
            packages = null;

            UpdateTool.Forms.localhost.UpdateLibrary downloadCentreLibraryService = new UpdateTool.Forms.localhost.UpdateLibrary();

            UpdateTool.Forms.localhost.cIdentNew[] identNewArray;
            // The same identificators are converted twice because the two services take separate
            // cIdentNew types.
            identNewArray = UpdateTool.Forms.EasyForms.cUpdateServerMethods.IdentNewArray_Base2Web(_idents.IdentArray);
            if (downloadCentreService == null)
            {
                downloadCentreService = new UpdateTool.Library.UpdateCentre.UpdateCentreService();
            }

            UpdateTool.Library.UpdateCentre.cIdentNew[] identNewArray2;
            identNewArray2 = cWebServiceConversion.IdentNewArray_Base2Web(_idents.IdentArray);

            UpdateTool.Library.cPackageNew[] newPackages;

            string message = null;

            try
            {
                // Its result is not kept, but an exception it throws still ends the whole fetch
                // through the catch blocks below.
                downloadCentreLibraryService.GetFullPackageTree(identNewArray, "3_0_0_[3-9]", UpdateTool.Forms.localhost.eSoftwareDownloadAccessRight.SOLRITOR);

                // The package type is converted between enums by member name and the access right
                // by numeric value, so the enums must agree in names and in values respectively.
                newPackages = cWebServiceConversion.PackageNewArray_Web2Base(downloadCentreService.AvialablePackages_Beta(
                    identNewArray2, "[1-3]_0_0_[3-9]", (UpdateTool.Library.UpdateCentre.ePackageType)Enum.Parse(typeof(UpdateTool.Library.UpdateCentre.ePackageType), _type.ToString()), (UpdateTool.Library.UpdateCentre.eSoftwareDownloadAccessRight)cSerialPort.Instance.UpdateAccessRights));

                // A null reply counts as a failed connection, and packages stays null.
                if (newPackages == null)
                {
					return eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
                }

                // One slot per server package; a slot stays null when no identificators come back
                // for that package id, and loadPackages skips null slots.
                packages = new cPackageFile[newPackages.Length];
                for (int i = 0; i < packages.Length; i++)
                {
                    // One extra request per package, so the number of server calls grows with the
                    // number of packages returned.
                    UpdateTool.Library.UpdateCentre.cIdentNew[] idents = downloadCentreService.GetIdentificators_message(newPackages[i].Id, out message);
                    if (idents != null)
                    {
                        cIdentificators _newIdents = new cIdentificators(cWebServiceConversion.IdentNewArray_Web2Base(idents));
                        packages[i] = UpdateTool.Library.cPackageNew.CreatePackageFile(newPackages[i], _newIdents);
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                // Network failures and every other exception are handled the same way; only the
                // log prefix differs.
                cLogWriter.Instance.WriteLog("Update server error: " + ex.Message);
                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0207");
                return eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }
            catch (Exception ex)
            {
                cLogWriter.Instance.WriteLog("Update server error1: " + ex.Message);
                cDataStore.Instance.ErrorMessage = cResourceReader.Instance.GetText("UT0207");
                return eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }

            return eGetAvalablePackagesResult.SUCCESS;
        }

        /// <summary>
        /// Sums the VOICEMENU memory size of the packages already chosen, adds the candidate, and
        /// requires the total to be strictly below the size read from level-2 identificators.
        /// Example: chosen 300 and 200, candidate 90, limit 600 gives 590 &lt; 600, so it fits; a
        /// candidate of 100 gives 600, which does not.
        /// </summary>
        private static bool isSpaceAvailableInMemory(cPackageFileList _packages, cPackageFile _newPackage)
        {
            int mem = 0;
            foreach (cPackageFile package in _packages)
            {
                mem += package.Identificators.GetMemorySize(ePackageType.VOICEMENU);
            }

            // Read from level 2 on every call, so a later change to level 2 changes the limit.
            int freeMem = cDataStore.Instance.IdentificatorsLevel2.GetMemorySize(ePackageType.VOICEMENU);

            return mem + _newPackage.Identificators.GetMemorySize(ePackageType.VOICEMENU) < freeMem;
        }

        /// <summary>
        /// Builds one line per entry of _notFoundLanguages and raises ShowMessage once, with all
        /// lines inserted into a resource template. The template comes from the last entry whose
        /// type sets one, so a mixed list of languages and voice menus shows a single template.
        /// </summary>
        private static void showNotFoundLanguagesMessage(ArrayList _notFoundLanguages)
        {
            string message4Error = "";

            // An empty list raises no message.
            if (_notFoundLanguages.Count != 0)
            {
                string notFoundList = "";

                foreach (object lang in _notFoundLanguages)
                {
                    string isoName = "";
                    string engName = "";

                    // cVLang entries come from the first branch of checkLanguages, cPackageFile
                    // entries from its second branch.
                    if (lang is cVLang)
                    {
                        isoName = (lang as cVLang).ISO;
                        engName = (lang as cVLang).Name;
                        message4Error = ((TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("UT0409");
                    }
                    else if (lang is cPackageFile)
                    {
                        cPackageFile language = lang as cPackageFile;

                        if (language.Type == ePackageType.LANGUAGE)
                        {
                            if (language.Identificators[eIdentId.LANGUAGE_NEW] != null)
                            {
                                isoName = language.Identificators[eIdentId.LANGUAGE_NEW].Value2Show;
                            }
                            else
                            {
                                // A package without the code identificator is listed with the code
                                // unknown.
                                isoName = "unknown";
                            }

                            message4Error = ((TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("UT0409");
                        }
                        else if (language.Type == ePackageType.VOICEMENU)
                        {
                            if (language.Identificators[eIdentId.VOICE_MENU_LANGUAGE] != null)
                            {
                                isoName = language.Identificators[eIdentId.VOICE_MENU_LANGUAGE].Value2Show;
                            }
                            else
                            {
                                isoName = "unknown";
                            }

                            // Voice-menu packages use a different template from language packages,
                            // but the list format is the same.
                            message4Error = ((TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("JT_UT_VoiceMenuPreselectError");
                        }

                        // For package entries the display name is the package Text, for both
                        // LANGUAGE and VOICEMENU.
                        engName = language.Text;
                    }
                    else if (lang is cAudioMenu)
                    {
                        isoName = (lang as cAudioMenu).ISO;
                        engName = (lang as cAudioMenu).ISO;
                        message4Error = ((TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("JT_UT_VoiceMenuPreselectError");
                    }

                    // Name and code are shown once when equal, otherwise as name (code); for
                    // example German with GER gives German (GER). Each line ends with a newline
                    // and a carriage return.
                    notFoundList += engName == isoName ? String.Format("{0}\n\r", engName) : String.Format("{0} ({1})\n\r", engName, isoName);
                }

                if (ShowMessage != null)
                {
                    // The template's {0} receives the whole list; a template without {0} shows no
                    // names.
                    ShowMessage(null, new ShowMessageEventArgs(String.Format(message4Error, notFoundList)));
                }
            }
        }

        /// <summary>
        /// Rebuilds the VOICEMENU selection from scratch: one voice-menu package per wanted
        /// language, taken from the suitable list and added only while the memory check passes.
        /// Without a pending first build or a forced rebuild the current selection is left
        /// untouched.
        /// </summary>
        private static void checkAudioMenu(bool _forceRebuild)
        {
            if (!cDataStore.Instance.AudioMenuFirstMake && !_forceRebuild)
            {
                return;
            }

            string languageText = "";

            cPackageFileList newList = new cPackageFileList();

            // The language of the first selected offline package takes precedence, and only when
            // it is absent are all known languages used.
            if (cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE] != null &&
                cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE].Count > 0 &&
                cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE][0].Identificators != null &&
                cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE][0].Identificators[eIdentId.LANGUAGE_NEW] != null)
            {
                languageText = cDataStore.Instance.SelectedPackages[ePackageType.OFFLINE][0].Identificators[eIdentId.LANGUAGE_NEW].Value2Show;
            }
            else if (cDataStore.Instance.Languages != null)
            {
                // Codes are joined with commas, for example GER and FRE give GER,FRE.
                foreach (cVLang language in cDataStore.Instance.Languages)
                {
                    if (languageText.Length != 0)
                    {
                        languageText += ",";
                    }

                    languageText += language.ISO;
                }
            }

            // ENG is always appended, so GER,FRE becomes GER,FRE,ENG. With no language at all the
            // text is ,ENG, which splits into an empty code and ENG; the empty code matches voice
            // menus without a language identificator. Codes are not de-duplicated, so an ENG
            // already present is handled twice.
            languageText += ",ENG";

            string[] languages = languageText.Split(',');

            foreach (string language in languages)
            {
                cPackageFile newPackage = null;

                // Every path below that finds a matching language ends with break, so for each
                // language only the first matching suitable voice menu is examined.
                foreach (cPackageFile audioMenu in cDataStore.Instance.SuitablePackages[ePackageType.VOICEMENU])
                {
                    string afterImplLangIsoName = audioMenu.Identificators[eIdentId.VOICE_MENU_LANGUAGE] == null ? "" : audioMenu.Identificators[eIdentId.VOICE_MENU_LANGUAGE].Value2Show;
                    // The candidate's update counter is compared with each listed audio menu and
                    // with any earlier pick.
                    int afterImplUpdateCounter = audioMenu.Identificators.GetUpdateCounter(ePackageType.VOICEMENU);

                    if (afterImplLangIsoName.ToUpper() == language.ToUpper())
                    {
                        bool found = false;

                        // Without AudioMenuList the first matching package is taken with no
                        // version check.
                        if (cDataStore.Instance.AudioMenuList != null)
                        {
                            foreach (cAudioMenu afterCalcAudioMenu in cDataStore.Instance.AudioMenuList)
                            {
                                // A temporary package describing each listed audio menu lets
                                // CheckMarjorVersion compare it against level 2.
                                cPackageFile afterCalcPackage = new cPackageFile();
                                afterCalcPackage.Text = afterCalcAudioMenu.Version;
                                afterCalcPackage.Identificators.Add(new cIdentNew(eIdentId.VOICE_MENU_LANGUAGE, afterCalcAudioMenu.ISO, "", ""));
                                afterCalcPackage.Identificators.Add(new cIdentNew(eIdentId.AUDIO_MENU_VERSION, String.Format("3.{0},{1},0,0", afterCalcAudioMenu.ISO, afterCalcAudioMenu.Version), "", ""));

                                bool differsMarjorVersion = cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(afterCalcPackage.Identificators, ePackageType.VOICEMENU);

                                if (language.ToUpper() == afterCalcAudioMenu.ISO.ToUpper())
                                {
                                    found = true;

                                    // The candidate is kept when CheckMarjorVersion returns false
                                    // or its counter exceeds the listed one, and only if no
                                    // earlier pick has a higher counter. Example: listed counter 4
                                    // and candidate 5 keep it even when the check returns true;
                                    // candidate 3 with the check true leaves newPackage null, so
                                    // nothing is added for that language.
                                    if (!differsMarjorVersion || afterImplUpdateCounter > afterCalcAudioMenu.UpdateCounter) // Compare doesn't have to work, becausa update counter of input whould be more than calculated
                                    {
                                        if (newPackage == null || newPackage.Identificators.GetUpdateCounter(ePackageType.VOICEMENU) < afterImplUpdateCounter)
                                        {
                                            newPackage = audioMenu;
                                        }
                                    }
                                }
                            }

                            // When the language appears in AudioMenuList the decision above
                            // stands; when it does not, the candidate is taken whatever its
                            // version.
                            if (found || newPackage != null && newPackage.Identificators.GetUpdateCounter(ePackageType.VOICEMENU) >= afterImplUpdateCounter)
                            {
                                break;
                            }

                            newPackage = audioMenu;
                            break;
                        }
                        else
                        {
                            newPackage = audioMenu;
                            break;
                        }
                    }
                }

                // A package that fails the memory check is skipped while later languages may still
                // fit, so languages earlier in the list get space first.
                if (newPackage != null && isSpaceAvailableInMemory(newList, newPackage))
                {
                    newList.Add(newPackage);
                }
            }

            // The whole VOICEMENU selection is replaced, even when newList is empty.
            cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU] = newList;
        }

        /// <summary>
        /// Reconciles the LANGUAGE selection with the suitable languages and reports those that
        /// cannot be matched. It needs level-2 identificators with a PRODUCT_ID and otherwise
        /// changes nothing. With no selection it derives one from cDataStore.Instance.Languages;
        /// with a selection it swaps each entry for the matching suitable package.
        /// </summary>
        private static void checkLanguages()
        {
            if (cDataStore.Instance.IdentificatorsLevel2 == null) return;
            if (cDataStore.Instance.IdentificatorsLevel2[eIdentId.PRODUCT_ID] == null) return;

            cPackageFileList newList;

            if (cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Count == 0)
            {
                // No selection and no language list: the already empty selection is cleared and
                // nothing is reported.
                if (cDataStore.Instance.Languages == null)
                {
                    cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE].Clear();
                }
                else
                {
                    newList = new cPackageFileList();
                    // Check if local memory contain any languages
                    string[] ids = new string[cDataStore.Instance.Languages.InternalCount];
                    // ids has InternalCount slots and receives the codes of INT_VOLATILE languages
                    // in order; slots past counter keep their default null.
                    int counter = 0;
                    foreach (cVLang language in cDataStore.Instance.Languages)
                    {
                        if (language.Location == eLangMemoryLocation.INT_VOLATILE)
                        {
                            ids[counter] = language.ISO;
                            ++counter;
                        }
                    }
                    string[] languages = ids;
                    // If internal memory have some languages, find them in a new packages
                    ArrayList notFoundLanguages = new ArrayList();

                    // A language whose code equals one of those codes, or equals the three-letter
                    // mapping of one of them, counts as found and needs no package. Every
                    // INT_VOLATILE language matches its own code; the others are looked up among
                    // the suitable languages.
                    foreach (cVLang language in cDataStore.Instance.Languages)
                    {
                        bool is_found = false;

                        foreach (string localLanguage in languages)
                        {
                            if (localLanguage == language.ISO ||
                                LANGUAGE_ISO_CONVERSION.ContainsKey(localLanguage) &&
                                LANGUAGE_ISO_CONVERSION[localLanguage] == language.ISO)
                            {
                                is_found = true;
                                break;
                            }
                        }
                        // If language is internal memory and not found in new packages, add it 
                        // to the list of not found languages

                        if (!is_found)
                        {
                            bool temp_found = false;
                            foreach (cPackageFile serverLanguage in cDataStore.Instance.SuitablePackages[ePackageType.LANGUAGE])
                            {
                                string serverIsoName = serverLanguage.Identificators[eIdentId.LANGUAGE_NEW] == null ? "" : serverLanguage.Identificators[eIdentId.LANGUAGE_NEW].Value;
                                // Codes compare case-insensitively, either directly or through the
                                // mapping of the local two-letter code, and the first match is
                                // taken. Example: a local DE matches a suitable package whose
                                // LANGUAGE_NEW value is GER.
                                if (serverIsoName.ToUpper() == language.ISO.ToUpper() ||
                                    LANGUAGE_ISO_CONVERSION.ContainsKey(language.ISO.ToUpper()) &&
                                    LANGUAGE_ISO_CONVERSION[language.ISO.ToUpper()] == serverIsoName.ToUpper())
                                {
                                    newList.Add(serverLanguage);
                                    temp_found = true;
                                    break;
                                }
                            }

                            if (!is_found && !temp_found)
                            {
                                notFoundLanguages.Add(language);
                            }
                        }

                    }

                    // The selection becomes exactly the matched packages, and the unmatched cVLang
                    // entries are reported.
                    cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE] = newList;
                    showNotFoundLanguagesMessage(notFoundLanguages);
                }
            }

            else
            {
                // check if selected language requred language exist on the server
                ArrayList notFoundLanguages = new ArrayList();

                newList = new cPackageFileList();
                foreach (cPackageFile selectedLanguage in cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE])
                {
                    // is_found starts true and turns false on a match, so a true value after the
                    // loop marks a selected language with no suitable package.
                    bool is_found = true;
                    foreach (cPackageFile serverLanguage in cDataStore.Instance.SuitablePackages[ePackageType.LANGUAGE])
                    {
                        string serverIsoName = serverLanguage.Identificators[eIdentId.LANGUAGE_NEW] == null ? "" : serverLanguage.Identificators[eIdentId.LANGUAGE_NEW].Value.ToUpper();
                        string serverIsoName2 = selectedLanguage.Identificators[eIdentId.LANGUAGE_NEW] == null ? "" : selectedLanguage.Identificators[eIdentId.LANGUAGE_NEW].Value.ToUpper();

                        // Here the mapping is applied to the suitable package's code, so a
                        // suitable DE matches a selected GER, but a suitable GER does not match a
                        // selected DE.
                        if (serverIsoName == serverIsoName2 ||
                            LANGUAGE_ISO_CONVERSION.ContainsKey(serverIsoName) && LANGUAGE_ISO_CONVERSION[serverIsoName] == serverIsoName2)
                        {
                            is_found = false;
                            newList.Add(serverLanguage);
                            break;
                        }
                    }

                    if (is_found)
                    {
                        notFoundLanguages.Add(selectedLanguage);
                    }
                }
                // Unmatched selections are left out of the new list and reported as cPackageFile
                // entries.
                cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE] = newList;
                showNotFoundLanguagesMessage(notFoundLanguages);
            }
        }


        /// <summary>
        /// Rebuilds suitable and selected packages for one type. Local packages are added first,
        /// then server packages whose FileName is not yet present, so a local file wins over a
        /// server file with the same name and a name repeated by the server is kept once. A server
        /// failure keeps the local results and still runs selection; only the returned result
        /// changes.
        /// </summary>
        private static eGetAvalablePackagesResult loadPackages(ePackageType _type, bool _automaticallySelectBestPackages, ePackageType _packageType2ExcludeFromAutomatic)
        {
            eGetAvalablePackagesResult result = eGetAvalablePackagesResult.SUCCESS;

            cIdentificators idents;
            // FIRMWARE is matched against the hardware identificators and STACK3G against level 1.
            // Every other type is matched against level 2, so the load order in
            // GetAvailablePackages matters.
            switch (_type)
            {
                case ePackageType.FIRMWARE:
                    idents = cDataStore.Instance.HwIdentificators;
                    break;
                case ePackageType.STACK3G:
                    idents = cDataStore.Instance.IdentificatorsLevel1;
                    break;
                default:
                    idents = cDataStore.Instance.IdentificatorsLevel2;
                    break;
            }

            // The suitable list for this type starts empty on every call, so entries from an
            // earlier call do not carry over.
            cDataStore.Instance.ClearSuitablePackages(_type);

            foreach (cPackageFile localPackage in cDataStore.Instance.LocalPackages)
            {
                // Both the identificator match and the type are required; the identificators are
                // those chosen by the switch above.
                if (localPackage.Identificators.CheckIdentificators(idents) && localPackage.Type == _type)
                {
                    cDataStore.Instance.Add2SuitablePackages(localPackage);
                }
            }

            // get packages from server     
            cPackageFile[] newPackages;

            // packages is read only when the call did not fail, because after a failure it may be
            // null or only partly filled.
            if (getServerPackages(idents, _type, out newPackages) == eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED)
            {
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }
            else
            {
                foreach (cPackageFile newPackage in newPackages)
                {
                    if (newPackage != null)
                    {
                        bool isNew = true;

                        foreach (cPackageFile suitablePackage in cDataStore.Instance.SuitablePackages[_type])
                        {
                            if (newPackage != null && suitablePackage.FileName == newPackage.FileName)
                            {
                                isNew = false;
                                break;
                            }
                        }

                        if (isNew)
                        {
                            cDataStore.Instance.Add2SuitablePackages(newPackage);
                        }
                    }
                }
            }

            // Sorted before the selection checks, so the voice-menu choice in checkAudioMenu also
            // sees the sorted order.
            cDataStore.Instance.SortSuitablePackages(_type);

            bool found;
            int j;

            // Check if selected packages are in the list of available packages
            if (_type == ePackageType.LANGUAGE) // Language is only specific package - not selected from list and language manager panel
            {
                // LANGUAGE and VOICEMENU return here, before the write-back at the end, so they
                // never change level 1 or level 2.
                checkLanguages();
                return result;
            }
            else if (_type == ePackageType.VOICEMENU)
            {
                // A rebuild is forced unless VOICEMENU is the type excluded from automatic choice;
                // otherwise it runs only when AudioMenuFirstMake is set.
                checkAudioMenu(ePackageType.VOICEMENU != _packageType2ExcludeFromAutomatic);
                return result;
            }
            else
            {
                // Walks backwards so RemoveAt does not shift entries still to be checked; a
                // selection survives only if a suitable package has the same FileName.
                for (int i = cDataStore.Instance.SelectedPackages[_type].Count - 1; i >= 0; i--)
                {
                    found = false;
                    cPackageFile selectedPackage = cDataStore.Instance.SelectedPackages[_type][i];

                    for (j = 0; j < cDataStore.Instance.SuitablePackages[_type].Count; j++)
                    {
                        if (selectedPackage.FileName == cDataStore.Instance.SuitablePackages[_type][j].FileName)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        cDataStore.Instance.SelectedPackages[_type].RemoveAt(i);
                    }
                }

                // If selected package doesn't exist on a server or none package was selected autoselcet best
                if (cDataStore.Instance.SelectedPackages[_type].Count == 0 &&
                    _type != _packageType2ExcludeFromAutomatic)
                {
                    // After Sort only the entry at index 0 is considered as the candidate.
                    cDataStore.Instance.SuitablePackages[_type].Sort();

                    switch (_type)
                    {

                        case ePackageType.OFFLINE:
                        case ePackageType.SERVICE_MODE:
                        case ePackageType.CONFIG_STUB:
                        case ePackageType.GPS:
                        case ePackageType.STACK3G:
                        case ePackageType.FIRMWARE:
                            // Each branch below ends with break after deciding to select the
                            // candidate or select nothing; with no suitable package the selection
                            // stays empty.
                            if (cDataStore.Instance.SuitablePackages[_type].Count > 0)
                            {
                                cPackageFile lastPackage = cDataStore.Instance.SuitablePackages[_type][0];

                                // A STACK3G load without a FIRMWARE_VERSION hardware identificator
                                // selects the candidate with no counter checks.
                                if (_type == ePackageType.STACK3G && cDataStore.Instance.HwIdentificators[eIdentId.FIRMWARE_VERSION] == null)
                                {
                                    cDataStore.Instance.SelectedPackages[_type].Clear();
                                    cDataStore.Instance.SelectedPackages[_type].Add(lastPackage);
                                    break;
                                }

                                // GetUpdateCounter returns -1 where there is no counter: a
                                // candidate without one is never selected, and hardware without
                                // one always takes the candidate.
                                int minimalRevisityType = lastPackage.Identificators.GetUpdateCounter(_type);
                                if (minimalRevisityType == -1)
                                {
                                    cDataStore.Instance.SelectedPackages[_type].Clear();
                                    break;
                                }

                                int currentRevisityType = cDataStore.Instance.HwIdentificators.GetUpdateCounter(_type);
                                if (currentRevisityType == -1)
                                {
                                    cDataStore.Instance.SelectedPackages[_type].Clear();
                                    cDataStore.Instance.SelectedPackages[_type].Add(lastPackage);
                                    break;
                                }

                                // A candidate counter above the hardware counter counts as an
                                // upgrade and, with automatic selection on, is taken; CONFIG_STUB
                                // also needs a newer version. Without automatic selection, or when
                                // the counter is not higher, the checks further down decide.
                                if (minimalRevisityType > currentRevisityType)
                                {
                                    if (_automaticallySelectBestPackages)
                                    {
                                        if (_type == ePackageType.CONFIG_STUB)
                                        {
                                            string firmVersion = idents.GetVersion(_type);
                                            string hwFirmVersion = cDataStore.Instance.HwIdentificators.GetVersion(_type);

                                            // Versions must be exactly major.minor with one to
                                            // four digits each, and anything else counts as 0.0.
                                            // Example: identificator version 2.10 against hardware
                                            // 2.9 has equal majors and 10 > 9, so the stub is
                                            // selected; 2.9 against 2.9 selects nothing.
                                            Regex regex = new Regex(@"\A(\d{1,4})\.(\d{1,4})\Z");
                                            Match matchFirm = regex.Match(firmVersion);
                                            int majorVersion = matchFirm.Success ? Convert.ToInt32(matchFirm.Groups[1].Value) : 0;
                                            int minorVersion = matchFirm.Success ? Convert.ToInt32(matchFirm.Groups[2].Value) : 0;

                                            Match matchHWFirm = regex.Match(hwFirmVersion);
                                            int majorVersionHW = matchHWFirm.Success ? Convert.ToInt32(matchHWFirm.Groups[1].Value) : 0;
                                            int minorVersionHW = matchHWFirm.Success ? Convert.ToInt32(matchHWFirm.Groups[2].Value) : 0;

                                            if(majorVersion > majorVersionHW || (majorVersion == majorVersionHW && minorVersion > minorVersionHW))
                                            {
                                                cDataStore.Instance.SelectedPackages[_type].Clear();
                                                cDataStore.Instance.SelectedPackages[_type].Add(lastPackage);
                                                break;
                                            }

                                            cDataStore.Instance.SelectedPackages[_type].Clear();
                                            break;
                                        }
                                        else
                                        {
                                            cDataStore.Instance.SelectedPackages[_type].Clear();
                                            cDataStore.Instance.SelectedPackages[_type].Add(lastPackage);
                                            break;
                                        }
                                    }
                                }

                                // If this ends true together with validIdentificators, nothing is
                                // selected; otherwise the candidate is.
                                bool lastPackageWithSameUpdateCounterExists = false;

                                // Relies on the declared order of ePackageType. Types after
                                // FIRMWARE check the other candidates, while FIRMWARE itself
                                // always counts as already present.
                                if ((int)_type > (int)ePackageType.FIRMWARE)
                                {
                                    foreach (cPackageFile suitablePackage in cDataStore.Instance.SuitablePackages[_type])
                                    {
                                        // A STACK3G load with no FIRMWARE selected, or a later
                                        // type with no STACK3G selected, sets the flag without
                                        // leaving the loop; otherwise a suitable package with the
                                        // hardware's counter sets it and ends the loop.
                                        if (_type == ePackageType.STACK3G && cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count == 0)
                                        {
                                            lastPackageWithSameUpdateCounterExists = true;
                                        }
                                        else if ((int)_type > (int)ePackageType.STACK3G && cDataStore.Instance.SelectedPackages[ePackageType.STACK3G].Count == 0)
                                        {
                                            lastPackageWithSameUpdateCounterExists = true;
                                        }
                                        else if (suitablePackage.Identificators.GetUpdateCounter(_type) == currentRevisityType)
                                        {
                                            lastPackageWithSameUpdateCounterExists = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    lastPackageWithSameUpdateCounterExists = true;
                                }

                                // The same packages of Offline, Service mode and Config stub exists only
                                // if both packages (HW and server) have a valid Identifocators.
                                // In case of incompatible identificators do not select
                                // any package.
                                bool validIdentificators = true;
                                switch (_type)
                                {
                                    case ePackageType.CONFIG_STUB:
                                    case ePackageType.SERVICE_MODE:
                                    case ePackageType.OFFLINE:
                                        // A false result makes the candidate selected even when a
                                        // package with the same counter exists.
                                        validIdentificators = cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(idents, _type);

                                        break;
                                }

                                // Example: hardware counter 7, candidate counter 7 and a suitable
                                // package with counter 7, on an OFFLINE load with STACK3G selected
                                // and the major-version check true, give no selection; with the
                                // check false the candidate is selected.
                                if (lastPackageWithSameUpdateCounterExists && validIdentificators)
                                {
                                    cDataStore.Instance.SelectedPackages[_type].Clear();
                                    break;
                                }

                                cDataStore.Instance.SelectedPackages[_type].Clear();
                                cDataStore.Instance.SelectedPackages[_type].Add(lastPackage);
                                break;
                            }

                            // Reached only when the suitable list is empty.
                            cDataStore.Instance.SelectedPackages[_type].Clear();

                            break;
                        // Types not listed keep an empty selection, since the switch is entered
                        // only when nothing is selected.
                        default:
                            break;
                    }
                }

                //called after SelectedPackages[_type].Clear();.
                if (cDataStore.Instance.SelectedPackages[_type].Count > 0)
                {
                    // The selected package's identificators are merged into the set used for this
                    // type, so types loaded later match against it; with nothing selected the set
                    // is written back unchanged.
                    idents = cIdentificators.JoinIdentificators(idents, cDataStore.Instance.SelectedPackages[_type][0].Identificators, cDataStore.Instance.SelectedPackages[_type][0].Type);
                }
            }


            // FIRMWARE results feed level 1, which the STACK3G load reads. All other results,
            // including STACK3G, feed level 2, which the later types read.
            switch (_type)
            {
                case ePackageType.FIRMWARE:
                    cDataStore.Instance.IdentificatorsLevel1 = idents;
                    break;
                default:
                    cDataStore.Instance.IdentificatorsLevel2 = idents;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Loads every package type in a fixed order. FIRMWARE must precede STACK3G, because
        /// STACK3G reads level 1 and the selected software. OFFLINE must precede VOICEMENU,
        /// because the audio-menu choice reads the selected offline package. A server failure on
        /// one type does not stop the others, but the overall result reports it.
        /// </summary>
        public static eGetAvalablePackagesResult GetAvailablePackages(bool _automaticallySelectBestPackages, ePackageType _packageType2ExcludeFromAutomatic)
        {
            // result only moves from SUCCESS to failure, so a later successful type does not reset
            // it, and every type is loaded whatever happened before. GPS, LANGUAGE and OFFLINE
            // read level 2 as STACK3G left it, and CONFIG_STUB runs last, after OFFLINE and
            // SERVICE_MODE have written their selections into level 2.
            eGetAvalablePackagesResult result = eGetAvalablePackagesResult.SUCCESS;

            // Software         
            if (loadPackages(ePackageType.FIRMWARE, _automaticallySelectBestPackages, _packageType2ExcludeFromAutomatic) == eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED)
            {
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }

            // Stack3G         
            if (loadPackages(ePackageType.STACK3G, _automaticallySelectBestPackages, _packageType2ExcludeFromAutomatic) == eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED)
            {
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }

            // Gps
            if (loadPackages(ePackageType.GPS, _automaticallySelectBestPackages, _packageType2ExcludeFromAutomatic) == eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED)
            {
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }
            // Language        
            if (loadPackages(ePackageType.LANGUAGE, _automaticallySelectBestPackages, _packageType2ExcludeFromAutomatic) == eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED)
            {
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }
            // Offline
            if (loadPackages(ePackageType.OFFLINE, _automaticallySelectBestPackages, _packageType2ExcludeFromAutomatic) == eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED)
            {
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }
            // Service mode     
            if (loadPackages(ePackageType.SERVICE_MODE, _automaticallySelectBestPackages, _packageType2ExcludeFromAutomatic) == eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED)
            {
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }

            // Audio_Menu      
            if (loadPackages(ePackageType.VOICEMENU, _automaticallySelectBestPackages, _packageType2ExcludeFromAutomatic) == eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED)
            {
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }

            // Config_Stub
            if (loadPackages(ePackageType.CONFIG_STUB, _automaticallySelectBestPackages, _packageType2ExcludeFromAutomatic) == eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED)
            {
                result = eGetAvalablePackagesResult.CONNECTION_TO_UPDATE_SERVER_FAILED;
            }
            // SUCCESS only when all eight loads reached the update server.
            return result;
        }
    }
}
