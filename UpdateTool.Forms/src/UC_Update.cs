/*
 * Shows one row per package type, comparing what is on the device now with what the user has
 * selected to install. The constructor labels the row from the package type and calls loadValues,
 * which reads the shared cDataStore singleton. For each type it builds a current text and a new
 * text, puts them on the label and the button, and picks an accept or warning icon. Clicking the
 * button opens FSoftwareConfiguration for the same type. When that dialog closes, the row reloads
 * from cDataStore and raises PackageChanged so subscribers can refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using UpdateTool.PackageObjectLibrary;
using UpdateTool.Forms.Properties;
using SOLRITOR.Communication.OBEX;

namespace UpdateTool.Forms
{
    /// <summary>
    /// User control for embedding on main form to manage update processes
    /// </summary>
    public partial class UC_Update : UserControl
    {
        /// <summary>
        /// These placeholder texts come from the resource reader once, when the control is created,
        /// before the constructor body runs. loadValues uses them for values that are empty or
        /// cannot be read.
        /// </summary>
        string CURRENT_PARAMETER_VALUE = cResourceReader.Instance.GetText("UT0213");
        string EMPTY_PARAMETER_VALUE = cResourceReader.Instance.GetText("UT0401");
        string UNKNOWN_PARAMETER_VALUE = cResourceReader.Instance.GetText("UT0402");

        /// <summary>
        /// dPackageChanged delegate
        /// </summary>
        public delegate void dPackageChanged(ePackageType _type);
        /// <summary>
        /// Backing delegate for PackageChanged; BT_NewValue_Click invokes it directly with this
        /// row's package type.
        /// </summary>
        dPackageChanged d;

        /// <summary>
        /// event occured after change package file
        /// </summary>
        public event dPackageChanged PackageChanged
        {
            // Synchronized on an instance accessor locks the control instance, so concurrent
            // subscribe and unsubscribe calls cannot lose a handler while the delegate is being
            // combined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                d += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                d -= value;
            }
        }

        

        /// <summary>
        /// Passed to prepareLanguageToShow. Because that method breaks only when its counter
        /// exceeds this value, each displayed line holds nine ISO codes, not eight.
        /// </summary>
        int MAXIMUM_ISO_ON_LINE = 8;

        /// <summary>
        /// Fixed at construction and selects both the caption and the loadValues branch; it is
        /// never changed afterwards.
        /// </summary>
        ePackageType packageType;

        /// <summary>
        /// constructor for user control
        /// </summary>
        /// <param name="_packageType"></param>
        public UC_Update(ePackageType _packageType)
        {
            // Must run first: it creates L_Name, L_CurrentValue, BT_NewValue and PB_StateIcon,
            // which the rest of the constructor writes to.
            InitializeComponent();

            packageType = _packageType;
            // set name in accordance to package type
            switch (packageType)
            {
                // LANGUAGEPACK and LANGUAGE share one caption; only loadValues treats them
                // differently. A type not listed here keeps the designer placeholder text.
                case ePackageType.LANGUAGEPACK:
                case ePackageType.LANGUAGE:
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

            // Docking to the top lets several rows added to one parent stack vertically.
            this.Dock = DockStyle.Top;
            
            // Clears the designer placeholder texts so that a branch loadValues does not handle
            // shows blank values rather than control names.
            L_CurrentValue.Text = "";
            BT_NewValue.Text = "";

            loadValues();
        }

        private void BT_NewValue_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so loadValues below runs only after the user closes it,
            // whatever the dialog result, and then reads the selection the dialog left in
            // cDataStore.
            FSoftwareConfiguration f = new FSoftwareConfiguration(packageType);
            f.ShowDialog();
            loadValues();
            // Raised after every dialog close, even if nothing was changed, so listeners must
            // tolerate a notification without a real change.
            if (d != null) d(packageType);
        }

        /// <summary>
        /// Sorts the given list in place, so the caller's list is reordered, then joins it with
        /// commas; for example DEU, CES gives "CES,DEU", and an empty list gives "".
        /// </summary>
        string printAudioMenuList(System.Collections.ArrayList al)
        {
            string ret = "";
            al.Sort();
            foreach (object iso in al)
                ret += (ret.Length == 0 ? "" : ",") + iso.ToString();
            return ret;
        }

        /// <summary>
        /// Each branch takes the current value from device data in cDataStore and the new value
        /// from the first entry of SelectedPackages for the type. Texts are compared after ToUpper,
        /// so differences in letter case alone still show the accept icon.
        /// </summary>
        void loadValues()
        {
            switch (packageType)
            {
                case (ePackageType.HARDWARE):
                    {
                        string currentCDDevice;
                        string newCDDeviceText;

                        // An absent CDDevice identificator shows the unknown text rather than
                        // failing on the cast.
                        currentCDDevice = (cDataStore.Instance.HwIdentificators[eIdentId.CDDevice] == null ? UNKNOWN_PARAMETER_VALUE : ((cIdent)cDataStore.Instance.HwIdentificators[eIdentId.CDDevice]).Value2Show);

                        // With no selected package, or a package without a CDDevice identificator,
                        // the new text falls back to the current one, so the row shows accept.
                        newCDDeviceText = (cDataStore.Instance.SelectedPackages[packageType].Count == 0 || cDataStore.Instance.SelectedPackages[packageType][0].Identificators[eIdentId.CDDevice] == null ? currentCDDevice : ((cIdent)cDataStore.Instance.SelectedPackages[packageType][0].Identificators[eIdentId.CDDevice]).Value2Show);

                        L_CurrentValue.Text = currentCDDevice;
                        BT_NewValue.Text = newCDDeviceText;
                        if (currentCDDevice.ToUpper() == newCDDeviceText.ToUpper())
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.accept;
                        else
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.warning;
                        break;
                    }
                case (ePackageType.FIRMWARE):
                    {
                        string currentFirmware;
                        string newFirmwareText;

                        // An empty firmware value is shown as the empty-parameter text; the same
                        // text is then used as the fallback for the new value.
                        currentFirmware = cDataStore.Instance.HwIdentificators.GetFirmwareValue();
                        if (currentFirmware.Length == 0)
                            currentFirmware = EMPTY_PARAMETER_VALUE;

                        newFirmwareText = "";
                        // Only the first selected firmware package is read; later entries are not
                        // shown.
                        if (cDataStore.Instance.SelectedPackages[packageType].Count != 0)
                        {
                            newFirmwareText = cDataStore.Instance.SelectedPackages[packageType][0].Identificators.GetFirmwareValue();
                        }

                        // A selected package with no firmware value is treated as "no change" and
                        // reuses the current text, giving the accept icon.
                        if (newFirmwareText.Length == 0)
                            newFirmwareText = currentFirmware;

                        L_CurrentValue.Text = currentFirmware;
                        BT_NewValue.Text = newFirmwareText;
                        if (currentFirmware.ToUpper() == newFirmwareText.ToUpper())
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.accept;
                        else
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.warning;
                        break;
                    }
                case (ePackageType.LANGUAGE):
                    {
                        string currentLang;
                        string currentLangInMemory;

                        // A null language list means the device languages are unknown.
                        // currentLangInMemory is then empty, so with no firmware selected the new
                        // list starts empty too.
                        if (cDataStore.Instance.Languages == null)
                        {
                            currentLang = UNKNOWN_PARAMETER_VALUE;
                            currentLangInMemory = "";
                        }
                        else
                        {
                            currentLang = "";
                            currentLangInMemory = "";
                            // Builds two comma lists in store order: every language ISO code, and
                            // the subset whose Location is Memory. For example ENG in Memory and
                            // DEU elsewhere gives "ENG,DEU" and "ENG".
                            foreach (cVLang l in (System.Collections.ArrayList)cDataStore.Instance.Languages)
                            {
                                currentLang += (currentLang.Length == 0 ? "" : ",") + l.ISO;
                                if (l.Location == eLangMemoryLocation.Memory)
                                    currentLangInMemory += (currentLangInMemory.Length == 0 ? "" : ",") + l.ISO;
                            }
                        }
                        string selectedLang = "";
                        // The firmware selection decides the starting point. With no firmware
                        // chosen, the in-memory languages are kept. With firmware chosen, its
                        // Language identificator replaces them, and a missing one leaves the list
                        // empty.
                        if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE].Count == 0)
                            selectedLang = currentLangInMemory;
                        else
                        {
                            if (cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0].Identificators[eIdentId.Language] != null)
                                selectedLang += cDataStore.Instance.SelectedPackages[ePackageType.FIRMWARE][0].Identificators[eIdentId.Language].Value2Show;
                        }
                        // Every selected language package adds its Language value, not Value2Show
                        // as the firmware branch uses. Continuing the example with no firmware and
                        // one FRA package, selectedLang becomes "ENG,FRA".
                        foreach (cPackageFile pf in cDataStore.Instance.SelectedPackages[ePackageType.LANGUAGE])
                        {
                            if (pf.Identificators[eIdentId.Language] != null)
                                selectedLang += (selectedLang.Length == 0 ? "" : ",") + string.Format("{0}", ((cIdent)pf.Identificators[eIdentId.Language]).Value);
                        }

                        // An empty result is shown as the empty-parameter text, so the comparison
                        // below sees that text, not "".
                        if (selectedLang.Length == 0) selectedLang = EMPTY_PARAMETER_VALUE;

                        // Both texts are sorted and wrapped only for display. The icon check below
                        // compares the unsorted joined strings, so it depends on the order in
                        // which codes were appended.
                        L_CurrentValue.Text = prepareLanguageToShow(MAXIMUM_ISO_ON_LINE, currentLang);
                        BT_NewValue.Text = prepareLanguageToShow(MAXIMUM_ISO_ON_LINE, selectedLang);
                        if (currentLang.ToUpper() == selectedLang.ToUpper())
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.accept;
                        else
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.warning;
                        break;
                    }
                case (ePackageType.GSMNETWORKCFG):
                    {
                        string currentGSMCfgVersion;
                        string newGSMCfgVersion;

                        // The presence of the GSM module protocol-version identificator decides
                        // whether the configuration version can be read at all; the version itself
                        // comes from GetVersion.
                        if (cDataStore.Instance.HwIdentificators[eIdentId.GSMModuleFWProtocolVersion] == null)
                        {
                            currentGSMCfgVersion = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            string version = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.GSMNETWORKCFG);
                            if (version == "")
                                currentGSMCfgVersion = UNKNOWN_PARAMETER_VALUE;
                            else
                                currentGSMCfgVersion = string.Format(cResourceReader.Instance.GetText("JT_UT_GSMVer"), version);
                        }

                        // This initial value is overwritten in both branches below.
                        newGSMCfgVersion = UNKNOWN_PARAMETER_VALUE;
                        if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                        {
                            // Nothing selected means the device keeps its configuration, so the
                            // new text copies the current one and the row shows accept.
                            newGSMCfgVersion = currentGSMCfgVersion;
                        }
                        else
                        {
                            string version = cDataStore.Instance.SelectedPackages[packageType][0].Identificators.GetVersion(ePackageType.GSMNETWORKCFG);
                            // A selected package without a version is shown as unknown, which
                            // differs from the current text and so gives the warning icon.
                            if (version == "")
                                newGSMCfgVersion = UNKNOWN_PARAMETER_VALUE;
                            else
                                newGSMCfgVersion = string.Format(cResourceReader.Instance.GetText("JT_UT_GSMVer"), version);
                        }

                        L_CurrentValue.Text = currentGSMCfgVersion;
                        BT_NewValue.Text = newGSMCfgVersion;
                        if (currentGSMCfgVersion.ToUpper() == newGSMCfgVersion.ToUpper())
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.accept;
                        else
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.warning;
                        break;
                    }
                case (ePackageType.GSMMODULEFW):
                    {
                        string currentExeVersion;
                        string newExeVersion;

                        // A missing module firmware identificator shows the unknown text. A
                        // present one with an empty version shows the empty-parameter text, while
                        // an empty version in a selected package shows unknown.
                        if (cDataStore.Instance.HwIdentificators[eIdentId.GSMModuleFirmware] == null)
                        {
                            currentExeVersion = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            int updateCounter = cDataStore.Instance.HwIdentificators.GetUpdateCounter(ePackageType.GSMMODULEFW);
                            string version = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.GSMMODULEFW);
                            if (version == "")
                                currentExeVersion = EMPTY_PARAMETER_VALUE;
                            else
                                currentExeVersion = string.Format(version, new object[] { });
                        }

                        newExeVersion = UNKNOWN_PARAMETER_VALUE;
                        // With no package selected, the new text mirrors the current one,
                        // including the unknown or empty-parameter placeholder.
                        if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                        {
                            newExeVersion = currentExeVersion;
                        }
                        else
                        {
                            string version = cDataStore.Instance.SelectedPackages[packageType][0].Identificators.GetVersion(ePackageType.GSMMODULEFW);
                            if (version == "")
                                newExeVersion = UNKNOWN_PARAMETER_VALUE;
                            else
                                newExeVersion = string.Format(version, new object[] { });
                        }

                        L_CurrentValue.Text = currentExeVersion;
                        BT_NewValue.Text = newExeVersion;
                        // Same case-insensitive comparison as the other branches; operand order
                        // does not matter.
                        if (newExeVersion.ToUpper() == currentExeVersion.ToUpper())
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.accept;
                        else
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.warning;
                        break;
                    }
                case (ePackageType.EXTERNALLIBRARY):
                    {
                        string currentExeVersion;
                        string newExeVersion;

                        // For external libraries, the application installation path identificator
                        // decides whether a version can be read; the version is still taken from
                        // GetVersion.
                        if (cDataStore.Instance.HwIdentificators[eIdentId.AppInstallationPath] == null)
                        {
                            currentExeVersion = UNKNOWN_PARAMETER_VALUE;
                        }
                        else
                        {
                            int updateCounter = cDataStore.Instance.HwIdentificators.GetUpdateCounter(ePackageType.EXTERNALLIBRARY);
                            string version = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.EXTERNALLIBRARY);
                            if (version == "")
                                currentExeVersion = EMPTY_PARAMETER_VALUE;
                            else
                                currentExeVersion = string.Format(version, new object[] { });
                        }


                        newExeVersion = UNKNOWN_PARAMETER_VALUE;
                        // As in the GSM branches, no selection copies the current text, and a
                        // selected package with no version is shown as unknown.
                        if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                        {
                            newExeVersion = currentExeVersion;
                        }
                        else
                        {
                            string version = cDataStore.Instance.SelectedPackages[packageType][0].Identificators.GetVersion(ePackageType.EXTERNALLIBRARY);
                            if (version == "")
                                newExeVersion = UNKNOWN_PARAMETER_VALUE;
                            else
                                newExeVersion = string.Format(version, new object[] { });
                        }

                        L_CurrentValue.Text = currentExeVersion;
                        BT_NewValue.Text = newExeVersion;
                        if (currentExeVersion.ToUpper() == newExeVersion.ToUpper())
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.accept;
                        else
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.warning;
                        break;
                    }
                case (ePackageType.VOICEMENU):
                    {
                        // cur lists the audio menu ISO codes on the device. Entries whose ISO is
                        // exactly "XXX" are skipped here, while the second loop below compares in
                        // upper case.
                        System.Collections.ArrayList cur = new System.Collections.ArrayList();
                        if (cDataStore.Instance.AudioMenuList == null)
                        {
                            // With no device audio menu list, cur holds only the unknown text, and
                            // the second loop below is skipped.
                            cur.Add(UNKNOWN_PARAMETER_VALUE);
                        }
                        else
                        {
                            foreach (cAudioMenu l in cDataStore.Instance.AudioMenuList)
                            {
                                if (l.ISO != "XXX") cur.Add(l.ISO);
                            }
                        }
                        System.Collections.ArrayList sel = new System.Collections.ArrayList();
                        // Every selected voice menu package contributes its AudioMenuISOCode
                        // display value, so sel starts with what will be installed.
                        foreach (cPackageFile pf in cDataStore.Instance.SelectedPackages[packageType])
                        {
                            cIdent i = pf.Identificators[eIdentId.AudioMenuISOCode];
                            sel.Add(i.Value2Show);
                        }
                        if (cDataStore.Instance.AudioMenuList != null)
                        {
                            // Device menus not replaced by a selection are tested with a temporary
                            // package carrying the menu's ISO code and a UISoftwareVersion text
                            // built as "3.{ISO},{Version},0,0". When CheckMarjorVersion accepts
                            // it, the menu is counted as remaining. For example, device CES and
                            // DEU with a selected ENG, where only DEU passes, shows "DEU,ENG".
                            foreach (cAudioMenu l in cDataStore.Instance.AudioMenuList)
                            {
                                if ((sel.Contains(l.ISO) == false) && (l.ISO.ToUpper() != "XXX"))
                                {
                                    // This package only feeds the version check; it is not added
                                    // to SelectedPackages.
                                    cPackageFile pkg = new cPackageFile();
                                    pkg.Text = l.Version;
                                    pkg.Identificators.Add(new cIdentNew(eIdentId.AudioMenuISOCode, l.ISO, "", "", eIdentStatus.NoSource));
                                    pkg.Identificators.Add(new cIdentNew(eIdentId.UISoftwareVersion, string.Format("3.{0},{1},0,0", l.ISO, l.Version), "", "", eIdentStatus.NoSource));
                                    if (cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(pkg.Identificators, ePackageType.VOICEMENU) == true)
                                        sel.Add(l.ISO);
                                }
                            }
                        }


                        // Both lists are sorted in place by printAudioMenuList before being
                        // joined.
                        L_CurrentValue.Text = printAudioMenuList(cur);
                        BT_NewValue.Text = printAudioMenuList(sel);
                        // Unlike the other branches, the icon depends only on whether any voice
                        // menu package is selected, not on whether the two lists match.
                        if (cDataStore.Instance.SelectedPackages[ePackageType.VOICEMENU].Count == 0)
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.accept;
                        else
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.warning;
                        break;
                    }
                case (ePackageType.LANGUAGEPACK):
                    {
                        string currentVersion;
                        string currentVersionInMemory;
                        string newVersion;

                        // With no language list, the current value is built from the hardware
                        // update counter and the language-pack version. A counter of zero or less,
                        // or an empty version, shows the empty-parameter text.
                        if (cDataStore.Instance.Languages == null || cDataStore.Instance.Languages.Count == 0)
                        {
                            // Don't use command_to_get_UITextVersion, because it does not reflects real situation, if language is not OBF language.
                            int updateCounter = cDataStore.Instance.HwIdentificators.GetUpdateCounter(ePackageType.LANGUAGEPACK);
                            string txtVer = cDataStore.Instance.HwIdentificators.GetVersion(ePackageType.LANGUAGEPACK);
                            if (updateCounter <= 0 || txtVer == "")
                                currentVersion = EMPTY_PARAMETER_VALUE;
                            else
                                currentVersion = string.Format(cResourceReader.Instance.GetText("JT_UT_LANGVer"), txtVer);
                            // No in-memory list is known on this path, so a selected pack's
                            // language is shown on its own.
                            currentVersionInMemory = "";
                        }
                        else
                        {
                            currentVersion = "";
                            currentVersionInMemory = "";
                            // Same joining as the LANGUAGE branch: all ISO codes, plus those
                            // stored in Memory.
                            foreach (cVLang l in (System.Collections.ArrayList)cDataStore.Instance.Languages)
                            {
                                currentVersion += (currentVersion.Length == 0 ? "" : ",") + l.ISO;
                                if (l.Location == eLangMemoryLocation.Memory)
                                    currentVersionInMemory += (currentVersionInMemory.Length == 0 ? "" : ",") + l.ISO;
                            }
                        }

                        newVersion = "";
                        // No selected pack keeps the current text, so the row shows accept.
                        if (cDataStore.Instance.SelectedPackages[packageType].Count == 0)
                        {
                            newVersion = currentVersion;
                        }
                        else
                        {
                            if (cDataStore.Instance.SelectedPackages[packageType][0].Identificators[eIdentId.Language] != null)
                            {
                                cIdent langIdent = (cIdent)cDataStore.Instance.SelectedPackages[packageType][0].Identificators[eIdentId.Language];
                                // The pack's language is appended to the languages kept in Memory.
                                // For example, ENG in Memory and DEU elsewhere with a FRA pack
                                // gives "ENG,FRA" against "ENG,DEU", which shows the warning icon.
                                newVersion = (currentVersionInMemory.Length == 0 ? "" : currentVersionInMemory + ",") + langIdent.Value2Show;
                            }
                            else
                                newVersion = UNKNOWN_PARAMETER_VALUE;
                        }

                        // Unlike the LANGUAGE branch, these texts are shown without sorting or
                        // line wrapping.
                        L_CurrentValue.Text = currentVersion;
                        BT_NewValue.Text = newVersion;
                        if (currentVersion.ToUpper() == newVersion.ToUpper())
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.accept;
                        else
                            PB_StateIcon.Image = global::UpdateTool.Forms.Properties.Resources.warning;
                        break;
                    }
            }
        }

        /// <summary>
        /// Splits the comma list, sorts the codes and rejoins them, inserting a "\n\r" break before
        /// every tenth code when the limit is 8. An empty input splits into one empty entry and
        /// returns "".
        /// </summary>
        string prepareLanguageToShow(int _maxISOonLine, string _isoCodes)
        {
            string ret = "";
            string isoCodes = _isoCodes;
            string[] ss = isoCodes.Split(',');
            System.Collections.ArrayList al = new System.Collections.ArrayList(ss);
            al.Sort();
            int count = 0;
            foreach (string s in al)
            {
                // The first code gets no separator; after a break the counter is reset to zero and
                // then incremented, so the code that starts a new line counts as its first.
                if (count == 0)
                    ret += s;
                else if (count > _maxISOonLine)
                {
                    // The break sequence is line feed followed by carriage return, written in that
                    // order.
                    ret += "\n\r" + s;
                    count = 0;
                }
                else
                    ret += "," + s;

                count++;
            }
            return ret;
        }
    }
}
