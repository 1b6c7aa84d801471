/*
 * Builds one row that compares a package type's value on the connected device with the value it
 * would have after the update, and lays out a name label, a current-value label and a panel
 * holding a disabled link label. The constructor fixes the package type, picks the row title from
 * the resource texts, clears both value labels and then calls loadValues once. loadValues reads
 * the shared cDataStore.Instance singleton (device identificators, language and audio-menu lists,
 * selected packages) and writes both labels. Nothing in the class reads the store again later, so
 * the row reflects the store only as it was at construction.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using UpdateTool.PackageObjectLibrary;
using SOLRITOR.Communication.OBEX;
using UpdateTool.Library;
using SOLRITOR.Communication;

namespace UpdateTool.Forms.EasyForms
{
    public class UC_EasyUpdateResult : UserControl
    {
        /// <summary>
        /// Set once in the constructor; it chooses both the row title and the branch of loadValues
        /// that fills the labels.
        /// </summary>
        private ePackageType packageType;

        private System.ComponentModel.IContainer components = null;
        private Label L_CurrentValue;
        private Label L_Name;
        private Panel P_NewValue;
        private LinkLabel LL_NewValue;

        string CURRENT_PARAMETER_VALUE = cResourceReader.Instance.GetText("UT0213");

        /// <summary>
        /// Placeholder texts that replace blank label values: each case in loadValues picks EMPTY
        /// or UNKNOWN itself, for example EMPTY for a blank firmware string and UNKNOWN for a
        /// missing identificator.
        /// </summary>
        string EMPTY_PARAMETER_VALUE = cResourceReader.Instance.GetText("UT0401");
        string UNKNOWN_PARAMETER_VALUE = cResourceReader.Instance.GetText("UT0402");

        int MAXIMUM_ISO_ON_LINE = 8;

        public UC_EasyUpdateResult(ePackageType _packageType)
        {
            InitializeComponent();
            packageType = _packageType;

            // LANGUAGE and LANGUAGEPACK share one title, and a type with no case here keeps the
            // designer text "L_Name".
            switch (packageType)
            {
                case ePackageType.LANGUAGE:
                case ePackageType.LANGUAGEPACK:
                    L_Name.Text = cResourceReader.Instance.GetText("UT0418");
                    break;

                case ePackageType.FIRMWARE:
                    L_Name.Text = cResourceReader.Instance.GetText("UT0417");
                    break;

                case ePackageType.HARDWARE:
                    L_Name.Text = cResourceReader.Instance.GetText("UT0416");
                    break;

                case ePackageType.GSMNETWORKCFG:
                    L_Name.Text = cResourceReader.Instance.GetText("JT_UT_GSMCFG");
                    break;

                case ePackageType.VOICEMENU:
                    L_Name.Text = cResourceReader.Instance.GetText("JT_UT_AudioMenu");
                    break;

                case ePackageType.GSMMODULEFW:
                    L_Name.Text = cResourceReader.Instance.GetText("JT_GSM_MODULE_FIRMWARE");
                    break;

                case ePackageType.EXTERNALLIBRARY:
                    L_Name.Text = cResourceReader.Instance.GetText("JT_EXTERNAL_LIBRARY");
                    break;
            }


            // Docking to the top makes several rows added to the same container stack one under
            // another.
            this.Dock = DockStyle.Top;

            // Clears the designer texts first, so a type that loadValues does not handle shows two
            // empty value labels.
            L_CurrentValue.Text = "";
            LL_NewValue.Text = "";

            loadValues();
        }


        private void LL_NewValue_Click(object sender, EventArgs e)
        {
        }

        private void P_NewValue_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sorts the caller's list in place with the default comparer and joins the items with
        /// commas, so ["ITA","ENG"] becomes "ENG,ITA" and an empty list becomes "".
        /// </summary>
        private string printAudioMenuList(System.Collections.ArrayList al)
        {
            string isoCodes = "";

            al.Sort();
            foreach (object s in al)
            {
                isoCodes += (isoCodes.Length == 0 ? "" : ",") + s.ToString();
            }

            return isoCodes;
        }

        /// <summary>
        /// Each case builds a current value from the device data and a new value from the first
        /// selected package of the matching type. Most cases fall back to the current value when no
        /// package is selected, so the two labels then read the same.
        /// </summary>
        private void loadValues()
        {
            switch (packageType)
            {
                #region HARDWARE
                case ePackageType.HARDWARE:
                    // Declared inside the HARDWARE section but in scope for the whole switch;
                    // later cases assign currentValue and newValue before they read them.
                    string currentValue;
                    if (cDataStore.Instance.HwIdentificators[eIdentId.HW_VERSION] == null)
                    {
                        currentValue = UNKNOWN_PARAMETER_VALUE;
                    }
                    else
                    {
                        currentValue = cDataStore.Instance.HwIdentificators[eIdentId.HW_VERSION].Value2Show;
                    }
                    
                    string newValue;
                    // Only the first selected package is read. With no package, or a package
                    // without HW_VERSION, newValue copies currentValue, so a device at "2" shows
                    // "2" in both labels.
                    if (cDataStore.Instance.SelectedPackages[packageType].Count > 0)
                    {
                        if (cDataStore.Instance.SelectedPackages[packageType][0].Identificators[eIdentId.HW_VERSION]
                            != null)
                        {
                            newValue = cDataStore.Instance.SelectedPackages[packageType][0].Identificators[eIdentId.HW_VERSION].Value2Show;
                        }
                        else
                        {
                            newValue = currentValue;
                        }
                    }
                    else
                    {
                        newValue = currentValue;
                    }

                    L_CurrentValue.Text = currentValue;
                    LL_NewValue.Text = newValue;
                    break;
                #endregion

                #region APPLICATION
                case ePackageType.FIRMWARE:
                    currentValue = cDataStore.Instance.HwIdentificators.GetFirmwareValue();
                    // An empty firmware string is replaced before the new value is computed, so
                    // the fallback at the next step copies the placeholder and not an empty
                    // string.
                    if (currentValue.Length == 0)
                    {
                        currentValue = EMPTY_PARAMETER_VALUE;
                    }

                    newValue = "";
                    if (cDataStore.Instance.SelectedPackages[packageType].Count > 0)
                    {
                        newValue = cDataStore.Instance.SelectedPackages[packageType][0].Identificators.GetFirmwareValue();
                    }
                    // Covers both no selected package and a package whose firmware value is empty.
                    if (newValue.Length == 0)
                    {
                        newValue = currentValue;
                    }

                    L_CurrentValue.Text = currentValue;
                    LL_NewValue.Text = newValue;

                    break;

                #endregion

                #region LIBRARY
                case ePackageType.LANGUAGE:
                    // isoCodes collects every device language in list order, and isoCodesFlash
                    // only the ones whose location is FLASH.
                    string isoCodes, isoCodesFlash;

                    if (cDataStore.Instance.Languages == null)
                    {
                        isoCodes = UNKNOWN_PARAMETER_VALUE;
                        isoCodesFlash = "";
                    }
                    else
                    {
                        isoCodes = "";
                        isoCodesFlash = "";
                        foreach (cVLang vl in cDataStore.Instance.Languages)
                        {
                            isoCodes += (isoCodes.Length == 0 ? "" : ",") + vl.ISO;
                            if(vl.Location == eLangMemoryLocation.FLASH)
                            {
                                isoCodesFlash += (isoCodesFlash.Length == 0 ? "" : ",") + vl.ISO;
                            }
                        }
                    }

                    newValue = "";
                    // The base of the new value depends on the FIRMWARE selection, not on the
                    // LANGUAGE one: with no firmware selected, the device's FLASH languages are
                    // kept; otherwise the selected firmware's LANGUAGE identificator is used, and
                    // nothing is used if it is missing.
                    if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count == 0)
                    {
                        newValue = isoCodesFlash;
                    }
                    else if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0].Identificators[eIdentId.LANGUAGE] != null)
                    {
                        newValue += cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0].Identificators[eIdentId.LANGUAGE].Value2Show;
                    }

                    // Appends the raw Value of each selected language package after the base. For
                    // example, with device ENG in FLASH plus ITA, no firmware and one package DEU,
                    // the labels read "ENG,ITA" and "ENG,DEU".
                    foreach (cPackageFile pf in cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE])
                    {
                        if (pf.Identificators[eIdentId.LANGUAGE] != null)
                        {
                            newValue += (newValue.Length == 0 ? "" : ",") + String.Format("{0}", pf.Identificators[eIdentId.LANGUAGE].Value);
                        }
                    }

                    if (newValue.Length == 0)
                    {
                        newValue = EMPTY_PARAMETER_VALUE;
                    }

                    // When the device language list is null, the current label shows the UNKNOWN
                    // placeholder.
                    L_CurrentValue.Text = isoCodes;
                    LL_NewValue.Text = newValue;
                    break;

                #endregion

                #region GSM_MODULE_FIRMWARE_CFG
                case ePackageType.GSMNETWORKCFG:
                    // Presence is tested on GSM_MODULE_FIRMWARE_CFG_VER, but the text comes from
                    // GetVersion. A blank version shows UNKNOWN, and any other version is passed
                    // through the JT_UT_GSMVer resource template.
                    if (cDataStore.Instance.HwIdentificators[eIdentId.GSM_MODULE_FIRMWARE_CFG_VER] == null)
                    {
                        currentValue = UNKNOWN_PARAMETER_VALUE;
                    }
                    else
                    {
                        string versionConf = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.GSMNETWORKCFG);
                        if (versionConf == "")
                        {
                            currentValue = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            currentValue = String.Format(cResourceReader.Instance.GetText("JT_UT_GSMVer"), versionConf);// version conf
                        }
                    }

                    // This initial value is overwritten in both branches below: with no selected
                    // package it copies the current value, and otherwise the package version gets
                    // the same blank-to-UNKNOWN and template treatment.
                    newValue = UNKNOWN_PARAMETER_VALUE;
                    if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                    {
                        newValue = currentValue;
                    }
                    else
                    {
                        string versionConfNew = cDataStore.Instance.SelectedPackages[packageType][0].Identificators.GetVersion(ePackageType.GSMNETWORKCFG);
                        if (versionConfNew == "")
                        {
                            newValue = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            newValue = String.Format(cResourceReader.Instance.GetText("JT_UT_GSMVer"), versionConfNew);
                        }
                    }

                    L_CurrentValue.Text = currentValue;
                    LL_NewValue.Text = newValue;

                    break;
                #endregion

                #region GSM_MODULE_FIRMWARE
                case ePackageType.GSMMODULEFW:
                    // Unlike the GSM configuration case, a blank device version shows EMPTY, and
                    // the version is shown as given without a template. A blank version in the
                    // selected package still shows UNKNOWN.
                    if (cDataStore.Instance.HwIdentificators[eIdentId.GSM_MODULE_FW_VER] == null)
                    {
                        currentValue = UNKNOWN_PARAMETER_VALUE;
                    }
                    else
                    {
                        int updateCounterFw = cDataStore.Instance.HwIdentificators.GetUpdateCounter(ePackageType.GSMMODULEFW);
                        string versionFw = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.GSMMODULEFW);
                        if (versionFw == "")
                        {
                            currentValue = EMPTY_PARAMETER_VALUE;
                        }
                        else
                        {
                            currentValue = String.Format(versionFw);
                        }
                    }

                    newValue = UNKNOWN_PARAMETER_VALUE;
                    if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                    {
                        newValue = currentValue;
                    }
                    else
                    {
                        string versionFwNew = cDataStore.Instance.SelectedPackages[packageType][0].Identificators.GetVersion(ePackageType.GSMMODULEFW);
                        if (versionFwNew == "")
                        {
                            newValue = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            newValue = String.Format(versionFwNew);
                        }
                    }

                    L_CurrentValue.Text = currentValue;
                    LL_NewValue.Text = newValue;

                    break;
                #endregion

                #region EXTERNAL_LIBRARY

                case ePackageType.EXTERNALLIBRARY:
                    // Follows the same pattern as GSMMODULEFW, keyed on EXTERNAL_LIBRARY_VER, with
                    // blank-to-EMPTY on the device side and blank-to-UNKNOWN on the package side.
                    if (cDataStore.Instance.HwIdentificators[eIdentId.EXTERNAL_LIBRARY_VER] == null)
                    {
                        currentValue = UNKNOWN_PARAMETER_VALUE;
                    }
                    else
                    {
                        int updateCounterFw = cDataStore.Instance.HwIdentificators.GetUpdateCounter(ePackageType.EXTERNALLIBRARY);
                        string versionFw = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.EXTERNALLIBRARY);
                        if (versionFw == "")
                        {
                            currentValue = EMPTY_PARAMETER_VALUE;
                        }
                        else
                        {
                            currentValue = String.Format(versionFw);
                        }
                    }

                    newValue = UNKNOWN_PARAMETER_VALUE;
                    if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                    {
                        newValue = currentValue;
                    }
                    else
                    {
                        string versionFwNew = cDataStore.Instance.SelectedPackages[packageType][0].Identificators.GetVersion(ePackageType.EXTERNALLIBRARY);
                        if (versionFwNew == "")
                        {
                            newValue = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            newValue = String.Format(versionFwNew);
                        }
                    }

                    L_CurrentValue.Text = currentValue;
                    LL_NewValue.Text = newValue;

                    break;
                #endregion

                #region AUDIO_MENU

                case ePackageType.VOICEMENU:
                    // The current list holds one UNKNOWN entry when the device reports no audio
                    // menus; otherwise it holds every device menu except those whose ISO is
                    // exactly "XXX".
                    System.Collections.ArrayList currentISO = new System.Collections.ArrayList();
                    if (cDataStore.Instance.AudioMenuList == null)
                    {
                        currentISO.Add(UNKNOWN_PARAMETER_VALUE);
                    }
                    else
                    {
                        isoCodes = "";

                        foreach (cAudioMenu am in cDataStore.Instance.AudioMenuList)
                        {
                            if (am.ISO == "XXX")
                            {
                                continue;
                            }
                            currentISO.Add(am.ISO);
                        }
                    }

                    System.Collections.ArrayList newISO = new System.Collections.ArrayList();
                    // The new list starts with the AUDIO_MENU_LANGUAGE of every selected
                    // voice-menu package.
                    foreach(cPackageFile pck in cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU])
                    {
                        cIdent identificator = pck.Identificators[eIdentId.AUDIO_MENU_LANGUAGE];
                        newISO.Add(identificator.Value2Show);
                    }

                    if (cDataStore.Instance.AudioMenuList != null)
                    {
                        // A device menu that no selected package replaces is kept in the new list
                        // only if a temporary package built from its ISO and version passes
                        // CheckMarjorVersion for VOICEMENU. Menus whose ISO is "XXX" in any case
                        // are skipped.
                        foreach (cAudioMenu audioMenu in cDataStore.Instance.AudioMenuList)
                        {
                            if (!newISO.Contains(audioMenu.ISO))
                            {
                                if (audioMenu.ISO.ToUpper() != "XXX")
                                {
                                    // Check Hex
                                    cPackageFile audioMenuPck = new cPackageFile();
                                    audioMenuPck.Text = audioMenu.Version;
                                    audioMenuPck.Identificators.Add(new cIdentNew(eIdentId.AUDIO_MENU_LANGUAGE, audioMenu.ISO, "", "", eIdentStatus.PACKAGE));
                                    // Builds the comparison value from ISO and version; ISO "ENG"
                                    // with version "5" gives "3.ENG,5,0,0".
                                    audioMenuPck.Identificators.Add(new cIdentNew(eIdentId.APPLICATION_HEX_FW, String.Format("3.{0},{1},0,0", audioMenu.ISO, audioMenu.Version), "", "", eIdentStatus.PACKAGE));
                                    if (cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(audioMenuPck.Identificators, ePackageType.VOICEMENU))
                                    {
                                        newISO.Add(audioMenu.ISO);
                                    }
                                }
                            }
                        }
                    }

                    // Both lists are sorted before joining. With device ENG and ITA, selected DEU
                    // and both checks passing, the labels read "ENG,ITA" and "DEU,ENG,ITA".
                    L_CurrentValue.Text = printAudioMenuList(currentISO);
                    LL_NewValue.Text = printAudioMenuList(newISO);

                    break;

                #endregion
                #region CHANGEWORLD_LIBRARY
                case ePackageType.LANGUAGEPACK:
                    // With no device language list, the current value falls back to the pack's
                    // update counter and version. A counter of 0 or less, or a blank version,
                    // gives EMPTY; otherwise the version goes through the JT_UT_LANGVer template
                    // and no FLASH codes are kept.
                    if ((cDataStore.Instance.Languages == null)
                           || (cDataStore.Instance.Languages.Count == 0))
                    {
                        int updateCounterFw = cDataStore.Instance.HwIdentificators.GetUpdateCounter(ePackageType.LANGUAGEPACK);
                        string versionFw = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.LANGUAGEPACK);
                        if ((updateCounterFw <= 0) || (versionFw == ""))
                        {
                            isoCodes = EMPTY_PARAMETER_VALUE;
                        }
                        else
                        {
                            isoCodes = String.Format(cResourceReader.Instance.GetText("JT_UT_LANGVer"), versionFw);
                        }
                        isoCodesFlash = "";
                    }
                    else
                    {
                        isoCodes = "";
                        isoCodesFlash = "";
                        foreach (cVLang vl in cDataStore.Instance.Languages)
                        {
                            isoCodes += (isoCodes.Length == 0 ? "" : ",") + vl.ISO;
                            if (vl.Location == eLangMemoryLocation.FLASH)
                            {
                                isoCodesFlash += (isoCodesFlash.Length == 0 ? "" : ",") + vl.ISO;
                            }
                        }
                    }

                    newValue = "";
                    // With no pack selected, the new value equals the current one. A pack with a
                    // LANGUAGE identificator yields the FLASH codes followed by its value, for
                    // example FLASH "ENG" and pack "FRA" give "ENG,FRA", and a pack without one
                    // gives UNKNOWN.
                    if (cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGEPACK].Count == 0)
                    {
                        newValue = isoCodes;
                    }
                    else if (cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGEPACK][0].Identificators[eIdentId.LANGUAGE] != null)
                    {
                        cIdent identificator = cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGEPACK][0].Identificators[eIdentId.LANGUAGE];
                        newValue = (isoCodesFlash.Length == 0 ? "" : isoCodesFlash + ",") + identificator.Value2Show;
                    }
                    else
                    {
                        newValue = UNKNOWN_PARAMETER_VALUE;
                    }

                    L_CurrentValue.Text = isoCodes;
                    LL_NewValue.Text = newValue;    
                    break;
                #endregion
                // Any other type leaves both labels empty, as cleared in the constructor.
                default:
                    break;
            }
        }

        /// <summary>
        /// Splits the comma list, sorts it and rejoins it, inserting "\n\r" so that each line holds
        /// _maxISOonLine+1 codes. With 8, ten codes put nine on the first line and one on the
        /// second, and an empty string returns "".
        /// </summary>
        private string prepareLanguageToShow(int _maxISOonLine, string _isoCodes)
        {
            string show = "";

            string escapedIsoCode = _isoCodes;

            // parse ISO codes
            string[] splitISO = escapedIsoCode.Split(new char [] { ',' });

            // sort them
            System.Collections.ArrayList iso = new System.Collections.ArrayList(splitISO);
            iso.Sort();

            // print them on lines
            int count = 0;
            foreach (string s in iso)
            {
                // The first code of the whole list is written without a separator. When count
                // passes the limit, the code starts a new line and count restarts at 0, then the
                // increment below makes it 1.
                if (count == 0)
                {
                    show += s;
                }
                else if (count > _maxISOonLine)
                {
                    show = show + "\n\r" + s;
                    count = 0;
                }
                else
                {
                    show = show + "," + s;
                }

                count++;
            }

            return show;
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose; the base class
        /// then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Name, current value and new-value panel sit side by side at x 0, 149 and 395 in a 650 by
        /// 40 row. The link label is disabled with black DisabledLinkColor, so it shows the new
        /// value as plain black text.
        /// </summary>
        private void InitializeComponent()
        {
            this.L_CurrentValue = new Label();
            this.L_Name = new Label();
            this.P_NewValue = new Panel();
            this.LL_NewValue = new LinkLabel();
            this.P_NewValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // L_CurrentValue
            // 
            this.L_CurrentValue.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            this.L_CurrentValue.Location = new Point(149, 0);
            this.L_CurrentValue.Name = "L_CurrentValue";
            this.L_CurrentValue.Size = new Size(240, 38);
            this.L_CurrentValue.TabIndex = 5;
            this.L_CurrentValue.Text = "L_CurrentValue";
            this.L_CurrentValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // L_Name
            // 
            this.L_Name.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            this.L_Name.Location = new Point(0, 0);
            this.L_Name.Name = "L_Name";
            this.L_Name.Size = new Size(143, 38);
            this.L_Name.TabIndex = 3;
            this.L_Name.Text = "L_Name";
            this.L_Name.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // P_NewValue
            // 
            this.P_NewValue.Controls.Add(this.LL_NewValue);
            this.P_NewValue.Cursor = Cursors.Hand;
            this.P_NewValue.Location = new Point(395, 0);
            this.P_NewValue.Name = "P_NewValue";
            this.P_NewValue.Size = new Size(253, 38);
            this.P_NewValue.TabIndex = 7;
            this.P_NewValue.Click += new EventHandler(this.P_NewValue_Click);
            // 
            // LL_NewValue
            // 
            this.LL_NewValue.Cursor = Cursors.Arrow;
            this.LL_NewValue.DisabledLinkColor = Color.Black;
            this.LL_NewValue.Enabled = false;
            this.LL_NewValue.LinkColor = Color.Blue;
            this.LL_NewValue.Location = new Point(1, 3);
            this.LL_NewValue.Name = "LL_NewValue";
            this.LL_NewValue.Size = new Size(249, 32);
            this.LL_NewValue.TabIndex = 1;
            this.LL_NewValue.TabStop = true;
            this.LL_NewValue.Text = "LL_NewValue";
            this.LL_NewValue.TextAlign = ContentAlignment.MiddleLeft;
            this.LL_NewValue.VisitedLinkColor = Color.Blue;
            this.LL_NewValue.Click += new EventHandler(this.LL_NewValue_Click);
            // 
            // UC_EasyUpdateResult
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.P_NewValue);
            this.Controls.Add(this.L_CurrentValue);
            this.Controls.Add(this.L_Name);
            this.Name = "UC_EasyUpdateResult";
            this.Size = new Size(650, 40);
            this.P_NewValue.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
