/*
 * Lets the user choose which packages of one package type go into the shared cDataStore.Instance
 * selection. Language and voice menu packages are chosen in a checkbox grid that enforces a memory
 * limit; every other type is chosen in a single-choice combo box. The constructor only stores the
 * type. The Shown event calls fillForm, which picks the panel and runs one fill method, and
 * several handlers call fillForm again after changing the store so the view is rebuilt from it.
 * Grid handlers read cells by designer column position (0 checkbox, 4 editable flag, 6 package
 * object) and turn checked rows into a cPackageFileList through generateSelectedPackagesList,
 * skipping the first fixedPackagesCount rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using UpdateTool.PackageObjectLibrary;
using UpdateTool.Library;


namespace UpdateTool.Forms
{
    public partial class FSoftwareConfiguration : FUpdateParent
    {
        // What type of package to show overwiev

        private ePackageType typeToShow;

        // count of packages which won't be able to exclude from loading from remote storage

        private int fixedPackagesCount = 0;

        #region c'tors

        /// <summary>
        /// Only the type is stored here; filling waits for the Shown event, so the store is read
        /// when the form appears rather than when it is built.
        /// </summary>
        public FSoftwareConfiguration(ePackageType _typeToShow)
        {
            InitializeComponent();
            typeToShow = _typeToShow;
            // Replaces the size set by InitializeComponent; the MinimumSize of 506x399 still
            // applies.
            Size = new Size(640, 500);
        }

        #endregion

        #region helper methods

        // Fills the form.

        private void fillForm()
        {
            // Both header labels share one text and both browse buttons share another, since only
            // one of the two panels is shown.
            L_AvailablePackages.Text = L_AvalilablePackageList.Text = cResourceReader.Instance.GetText("JT_UT_AVAILABLEPACKAGES");
            BT_OK.Text = cResourceReader.Instance.GetText("UT0214");
            BT_BrowsePackages.Text = BT_BrowsePackageList.Text = cResourceReader.Instance.GetText("UT0215");

            // LANGUAGE and VOICEMENU use the grid panel; every other value, including unlisted
            // ones, falls to the combo box panel. Only the shown panel is docked to fill; the
            // hidden one keeps its position.
            switch (typeToShow)
            {
                case ePackageType.VOICEMENU:
                    PC_AvailablePackage.Visible = false;
                    PC_AvailablePackagesList.Visible = true;
                    PC_AvailablePackagesList.Dock = DockStyle.Fill;
                    fillAviableAudioMenuList();
                    break;

                case ePackageType.LANGUAGE:
                    PC_AvailablePackage.Visible = false;
                    PC_AvailablePackagesList.Visible = true;
                    PC_AvailablePackagesList.Dock = DockStyle.Fill;
                    fillAviableLanguageList();
                    break;

                case ePackageType.CM:
                case ePackageType.UI:
                case ePackageType.HS:
                case ePackageType.TextPackage:
                default:
                    PC_AvailablePackage.Visible = true;
                    PC_AvailablePackagesList.Visible = false;
                    PC_AvailablePackage.Dock = DockStyle.Fill;
                    fillAviablePackage();
                    break;
            }
        }

        #region CM, UI, HS

        // Fills available packages

        private void fillAviablePackage()
        {
            // The items are rebuilt from scratch on each call, because handlers call fillForm
            // again after every change.
            CB_Packages.Items.Clear();

            if (cDataStore.Instance.SuitablePackages[typeToShow].Count > 0)
            {
                for (int index = 0; index < cDataStore.Instance.SuitablePackages[typeToShow].Count; index++)
                {
                    CB_Packages.Items.Add(cDataStore.Instance.SuitablePackages[typeToShow][index]);
                }
            }
            // A resource text is appended after the packages as a last entry that is not a
            // cPackageFile. Choosing it means no package, and it also keeps the list from ever
            // being empty.
            CB_Packages.Items.Add(cResourceReader.Instance.GetText("UT0213"));

            // Only the first selected package is matched, since these types hold one selection
            // (handlers Clear before Add). Matching is by FileName, so a different object with the
            // same file name still counts.
            if (cDataStore.Instance.SelectedPackages[typeToShow].Count > 0)
            {
                cPackageFile package;

                for (int i = 0; i < CB_Packages.Items.Count; i++)
                {
                    if (CB_Packages.Items[i] is cPackageFile)
                    {
                        package = (CB_Packages.Items[i] as cPackageFile);

                        if (package.FileName == cDataStore.Instance.SelectedPackages[typeToShow][0].FileName)
                        {
                            CB_Packages.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                // With nothing selected, the trailing text entry is chosen; for example, 3
                // packages plus the text gives index 3.
                CB_Packages.SelectedIndex = CB_Packages.Items.Count - 1;
            }

            // A selected package whose file is not among the suitable ones leaves the index at -1,
            // so the first entry is chosen. Setting SelectedIndex raises
            // CB_Firmware_SelectedIndexChanged, which writes that choice back to the store when it
            // differs.
            if ((CB_Packages.SelectedIndex == -1) && (CB_Packages.Items.Count != 0))
            {
                CB_Packages.SelectedIndex = 0;
            }

            // This is for loading origin text field.

            if ((CB_Packages.SelectedItem != null) && (CB_Packages.SelectedItem is cPackageFile))
                loadDescription(CB_Packages.SelectedItem as cPackageFile, LB_PackageDescription);
        }

        #endregion

        #region Audio Menu

        // Fills available audio menus

        private void fillAviableAudioMenuList()
        {
            #region pre-checks

            // Guard for direct calls; fillForm only calls this for VOICEMENU.
            if (typeToShow != ePackageType.VOICEMENU)
                return;

            #endregion

            // Column names must equal the grid columns' DataPropertyName values so each binds to
            // its existing column; cells are then read by that column position.
            DataTable dataTable = new DataTable("languages");
            dataTable.Columns.Add("Checked", typeof(bool));
            dataTable.Columns.Add("Image", typeof(Image));
            dataTable.Columns.Add("ISO", typeof(string));
            dataTable.Columns.Add("Language", typeof(string));
            dataTable.Columns.Add("Editable", typeof(bool));
            dataTable.Columns.Add("Index", typeof(int));
            dataTable.Columns.Add("Package", typeof(object));
            // Index is unique per row through index2, so the key stays unique when two rows share
            // an ISO.
            dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["ISO"], dataTable.Columns["Index"] };

            // The store's list is sorted before rows are numbered, so Index follows the sorted
            // order.
            cDataStore.Instance.SuitablePackages[typeToShow].Sort();

            #region Process suitable packages

            int index2 = 0;

            foreach (cPackageFile package in cDataStore.Instance.SuitablePackages[typeToShow])
            {
                // A package counts as loaded when any selected package has the same FileName.
                bool localLoaded = false;

                foreach (cPackageFile LocalPackage in cDataStore.Instance.SelectedPackages[typeToShow])
                {
                    if (LocalPackage.FileName == package.FileName)
                    {
                        localLoaded = true;
                    }
                }

                // A package without an AudioMenu_ISO identificator gets an empty ISO.
                string iso      = package.Identificators[eIdentId.AudioMenu_ISO]    == null ? "" : ((cIdent)package.Identificators[eIdentId.AudioMenu_ISO]).Value;
                // The accept image marks a package whose ISO and version both equal an audio menu
                // in AudioMenuList; otherwise the empty image is shown.
                Image image     = Properties.Resources.empty_16x16;

                if (cDataStore.Instance.AudioMenuList != null)
                {
                    foreach (SOLRITOR.Communication.OBEX.cAudioMenu item in cDataStore.Instance.AudioMenuList)
                    {
                        if ((item.ISO == iso) && (item.Version == package.Identificators.GetVersion(ePackageType.VOICEMENU)))
                        {
                            image = Properties.Resources.accept;
                        }
                    }
                }

                // Suitable package rows are editable and carry the cPackageFile itself in Package,
                // which is what generateSelectedPackagesList collects.
                dataTable.Rows.Add(new object[] { localLoaded, image, iso, package.Text, true, index2, package });
                index2++;
            }

            #endregion

            #region Process audio menu list from unit

            // Adds a row for each menu in AudioMenuList that no suitable package matches by both
            // ISO and version.
            if (cDataStore.Instance.AudioMenuList != null)
            {
                foreach (SOLRITOR.Communication.OBEX.cAudioMenu itemAudioMenu in cDataStore.Instance.AudioMenuList)
                {
                    bool packageExist = false;

                    foreach (cPackageFile package in cDataStore.Instance.SuitablePackages[typeToShow])
                    {
                        string iso = package.Identificators[eIdentId.AudioMenu_ISO] == null ? "" : ((cIdent)package.Identificators[eIdentId.AudioMenu_ISO]).Value;

                        if ((itemAudioMenu.ISO == iso) && (itemAudioMenu.Version == package.Identificators.GetVersion(ePackageType.VOICEMENU)))
                        {
                            packageExist = true;
                            break;
                        }

                    }

                    // Entries whose ISO is "XXX", in any letter case, are never listed.
                    if ((!packageExist) && (itemAudioMenu.ISO.ToUpper() != "XXX"))
                    {
                        // A temporary package is built only so CheckMarjorVersion can test the
                        // menu; for ISO DEU and version 2.1, its ComponentIdA is "3.DEU,2.1,0,0".
                        cPackageFile package = new cPackageFile();
                        package.Text = itemAudioMenu.Version;
                        package.Identificators.Add(new cIdentNew(eIdentId.AudioMenu_ISO,  itemAudioMenu.ISO, "", "", eIdentStatus.Ok));
                        package.Identificators.Add(new cIdentNew(eIdentId.ComponentIdA, string.Format("3.{0},{1},0,0", itemAudioMenu.ISO, itemAudioMenu.Version), "", "", eIdentStatus.Ok));

                        if (cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(package.Identificators, ePackageType.VOICEMENU)) {
                            // These rows are unchecked and not editable, show the accept image and
                            // the version as the name, and hold the cAudioMenu in Package, so they
                            // are never collected into the selection.
                            dataTable.Rows.Add(new object[] { false, Properties.Resources.accept, itemAudioMenu.ISO, itemAudioMenu.Version, false, index2, itemAudioMenu });
                            index2++;
                        }
                    }
                }
            }

            #endregion

            DGV_Languages.DataSource = dataTable;

            // Sorted by ISO after binding, so row positions differ from the Index values; the
            // handlers work with row positions.
            DGV_Languages.Sort(DGV_Languages.Columns[2], ListSortDirection.Ascending);

            // Clears the initial selection so no description shows until the user picks a row.
            DGV_Languages.ClearSelection();
            DGV_Languages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Headers are set by DataPropertyName rather than by position, and the Language header
            // is blanked.
            foreach (DataGridViewColumn col in DGV_Languages.Columns)
            {
                switch (col.DataPropertyName)
                {
                    case "Checked":
                        col.HeaderText = ((LangSupport.TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("UT0204");
                        break;
                    case "ISO":
                        col.HeaderText = ((LangSupport.TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("UT0205");
                        break;
                    case "Language":
                        col.HeaderText = "";
                        break;
                }
            }
        }

        #endregion

        #region Language

        // Fills available languadges

        private void fillAviableLanguageList()
        {
            #region pre-checks

            // Guard for direct calls; fillForm only calls this for LANGUAGE.
            if (typeToShow != ePackageType.LANGUAGE)
                return;

            #endregion

            DataTable dataTable = new DataTable("languages");
            dataTable.Columns.Add("Checked", typeof(bool));
            dataTable.Columns.Add("Image", typeof(Image));
            dataTable.Columns.Add("ISO", typeof(string));
            dataTable.Columns.Add("Language", typeof(string));
            dataTable.Columns.Add("Editable", typeof(bool));
            dataTable.Columns.Add("Index", typeof(int));
            dataTable.Columns.Add("Package", typeof(object));
            dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["ISO"], dataTable.Columns["Index"] };

            // Reset on each fill; it becomes 1 only when an origin row is added below.
            // generateSelectedPackagesList skips that many leading rows, and CellPainting greys
            // them.
            fixedPackagesCount = 0;
            int index2 = 0;

            #region processing origin language

            // Language is loaded from flash

            if (cDataStore.Instance.SelectedPackages[ePackageType.TextPackage].Count > 0)
            {
                // With a text package selected, the origin row takes its ISO from the Language_ISO
                // identificator in IdentificatorsLevel2. Without that identificator, no origin row
                // is added and fixedPackagesCount stays 0.
                if (cDataStore.Instance.IdentificatorsLevel2[eIdentId.Language_ISO] != null)
                {
                    string lang = ((cIdent)cDataStore.Instance.IdentificatorsLevel2[eIdentId.Language_ISO]).Value;

                    fixedPackagesCount = 1;
                    // The origin row is unchecked and not editable, and it holds a string in
                    // Package, so it is never collected.
                    dataTable.Rows.Add(new object[] { false, Properties.Resources.accept, lang, cResourceReader.Instance.GetText("UT0203"), false, index2, lang });
                    index2++;
                }
            }
            else if (cDataStore.Instance.Languages != null)
            {
                // Otherwise the ISO codes of languages in internal memory are joined by commas;
                // DEU and ENG give "DEU,ENG". The row is added even when no language is internal,
                // with an empty ISO.
                string langs = "";

                foreach (SOLRITOR.Communication.OBEX.cVLang language in cDataStore.Instance.Languages)
                {
                    if (language.Location == SOLRITOR.Communication.OBEX.eLangMemoryLocation.Internal)
                    {
                        if (langs.Length != 0)
                            langs = langs + "," + language.ISO;
                        else
                            langs += language.ISO;
                    }
                }

                fixedPackagesCount = 1;
                dataTable.Rows.Add(new object[] { false, Properties.Resources.accept, langs, cResourceReader.Instance.GetText("UT0203"), false, index2, langs });
                index2++;
            }

            #endregion

            #region Processing suitable packages

            // Added all packages into the table
            cDataStore.Instance.SuitablePackages[typeToShow].Sort();
            foreach (cPackageFile package in cDataStore.Instance.SuitablePackages[typeToShow])
            {
                bool localLoaded = false;

                foreach (cPackageFile LocalPackage in cDataStore.Instance.SelectedPackages[typeToShow])
                {
                    if (LocalPackage.FileName == package.FileName)
                    {
                        localLoaded = true;
                    }
                }

                string iso      = package.Identificators[eIdentId.Language_ISO]    == null ? "" : ((cIdent)package.Identificators[eIdentId.Language_ISO]).Value;
                // Language rows carry no image; the Image column is hidden below.
                Image image = null;

                // Editable rows holding the cPackageFile are numbered after the origin row.
                dataTable.Rows.Add(new object[] { localLoaded, image, iso, package.Text, true, index2, package });
                index2++;
            }

            #endregion

            // Unlike the voice menu grid, this grid is not re-sorted, so the origin row stays
            // first, where fixedPackagesCount expects it.
            DGV_Languages.DataSource = dataTable;

            DGV_Languages.ClearSelection();
            DGV_Languages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            foreach (DataGridViewColumn col in DGV_Languages.Columns)
            {
                switch (col.DataPropertyName)
                {
                    case "Checked":
                        col.HeaderText = ((LangSupport.TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("UT0204");
                        break;
                    case "ISO":
                        col.HeaderText = ((LangSupport.TextEngineSimple)cResourceReader.Instance.TextEngine).GetText("UT0205");
                        break;
                    case "Image":
                        col.Visible = false;
                        break;
                    case "Language":
                        col.HeaderText = "";
                        break;
                }
            }
        }

        #endregion

        #region others methods

        // Refreshes list of available packagess

        private void refreshAvailablePackages(bool _automatically, ePackageType _packageType2ExcludeFromAutomatic)
        {
            // Runs the retrieval form modally with the given arguments. This method only reports
            // an ERROR result and does not rebuild this form itself.
            FGetAvailablePackages frmGetAvailable = new FGetAvailablePackages(_automatically, _packageType2ExcludeFromAutomatic);
            frmGetAvailable.ShowDialog(this);
            if (frmGetAvailable.Result == eGetAvalablePackagesResult.ERROR)
            {
                MessageBox.Show(this, cResourceReader.Instance.GetText("UT0207"), "UpdateTool", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #endregion

        #region events

        // OK Button

        private void BT_OK_Click(object sender, EventArgs e)
        {
            // Grid types are stored again from the current checkboxes, with -1 meaning no row is
            // inverted. Combo types were already stored when their selection changed.
            switch (typeToShow)
            {
                case ePackageType.LANGUAGE:
                case ePackageType.VOICEMENU:
                    cDataStore.Instance.SelectedPackages[typeToShow] = generateSelectedPackagesList(-1);
                    break;
            }

            this.Close();
        }

        // Generates list of packages checked in the grid

        private cPackageFileList generateSelectedPackagesList(int _currentlyChangingValue)
        {
            cPackageFileList list = new cPackageFileList();

            // Starts after the fixed rows, so the origin language row is never taken.
            for (int i = fixedPackagesCount; i < DGV_Languages.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell cell = DGV_Languages.Rows[i].Cells[0] as DataGridViewCheckBoxCell;

                // During CellBeginEdit the edited row still holds its old value. It is therefore
                // taken when currently unchecked (about to become checked) and left out when about
                // to be unchecked. Example: with row 1 checked and row 2 unchecked, calling with 2
                // gives rows 1 and 2.
                if (i == _currentlyChangingValue)
                {
                    if ((bool)cell.Value == false)
                    {
                        // Only cPackageFile values are collected; rows holding a cAudioMenu or a
                        // string are skipped.
                        if (DGV_Languages.Rows[i].Cells[6].Value is cPackageFile)
                            list.Add(DGV_Languages.Rows[i].Cells[6].Value as cPackageFile);
                    }
                }
                else
                {
                    if ((bool)cell.Value == true)
                    {
                        if (DGV_Languages.Rows[i].Cells[6].Value is cPackageFile)
                            list.Add(DGV_Languages.Rows[i].Cells[6].Value as cPackageFile);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Shows a package description as one ListBox item per line, split at each '\n'; a null
        /// description leaves the box empty.
        /// </summary>
        private void loadDescription(cPackageFile _packageFile, ListBox _listBox)
        {
            _listBox.Items.Clear();
            if (_packageFile.Description != null)
            {
                string[] line = _packageFile.Description.Split('\n');

                foreach (string lin in line)
                    _listBox.Items.Add(lin);
            }
        }

        #region Available CM, UI, HS

        // Event for change the CM

        private void CB_Firmware_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the package that is already first in the store does nothing, which also ends
            // the cycle when fillForm reselects it.
            if (CB_Packages.SelectedItem is cPackageFile)
            {
                if ((cDataStore.Instance.SelectedPackages[typeToShow].Count > 0) && (cDataStore.Instance.SelectedPackages[typeToShow][0].FileName == (CB_Packages.SelectedItem as cPackageFile).FileName))
                    return;

                loadDescription(CB_Packages.SelectedItem as cPackageFile, LB_PackageDescription);

                // These types keep one selected package, which is replaced here.
                cDataStore.Instance.SelectedPackages[typeToShow].Clear();
                cDataStore.Instance.SelectedPackages[typeToShow].Add(CB_Packages.SelectedItem as cPackageFile);
            }
            else
            {
                // Picking the text entry clears the description and the selection; if the
                // selection was already empty, nothing is rebuilt.
                LB_PackageDescription.Items.Clear();
                if (cDataStore.Instance.SelectedPackages[typeToShow].Count == 0)
                    return;
                else
                {
                    cDataStore.Instance.SelectedPackages[typeToShow].Clear();
                }
            }

            // Rebuilds the combo box from the store so it shows the new selection.
            fillForm();
        }

        #endregion

        #region Available Language and Audio Menu

        // Fills the form when form is shown

        private void FSoftwareConfiguration_Shown(object sender, EventArgs e)
        {
            // All filling starts here, after the form is displayed.
            fillForm();
        }

        #endregion

        #region Available Language and Audio Menu and Text description

        // Display description of selected row

        private void DGV_Languages_SelectionChanged(object sender, EventArgs e)
        {
            // With no selected row, the description box is cleared.
            if ((DGV_Languages.SelectedRows == null) || (DGV_Languages.SelectedRows.Count == 0))
            {
                LB_TextDescription.Items.Clear();
                return;
            }

            // This is not allowed
            if ((bool)DGV_Languages.SelectedRows[0].Cells[4].Value == false)
            {
                // Non-editable rows (the origin language and unit-only menus) cannot be selected,
                // so the selection is dropped instead of showing a description.
                DGV_Languages.ClearSelection();
                return;
            }

            // Editable rows always hold a cPackageFile in column 6.
            loadDescription(DGV_Languages.SelectedRows[0].Cells[6].Value as cPackageFile, LB_TextDescription);
        }

        // Loads new packages from hard drive
        private void loadNewLocalFile(ePackageType _type)
        {
            string reason;

            // Nothing happens if the dialog is cancelled.
            if (OFD_AddFirmware.ShowDialog(this) == DialogResult.OK)
            {
                // Returns when the dialog's CheckFileExists option is turned off.
                if (!OFD_AddFirmware.CheckFileExists)
                    return;

                cPackageFile newPackageFile;
                try
                {
                    // Any exception while reading the file is reported with the same message as a
                    // null result.
                    newPackageFile = (cPackageFile)cPackageSerializer.Deserialize(OFD_AddFirmware.FileName, typeof(cPackageFile));
                }
                catch (Exception)
                {
                    MessageBox.Show(this, cResourceReader.Instance.GetText("UT0208"), "UpdateTool");
                    return;
                }

                if (newPackageFile == null)
                {
                    MessageBox.Show(this, cResourceReader.Instance.GetText("UT0208"), "UpdateTool");
                    return;
                }
                // The file's type must equal the type this form shows; the message receives the
                // expected type and the found type.
                if (newPackageFile.Type != typeToShow)
                {
                    MessageBox.Show(this, string.Format(cResourceReader.Instance.GetText("JT_UT_FileTypeError"), typeToShow, newPackageFile.Type), "UpdateTool");
                    return;
                }

                cIdentificators list;

                // The identificators the package is checked against depend on its type. CM is
                // checked against HwIdentificators, UI and HS against IdentificatorsLevel1, and
                // all other types against IdentificatorsLevel2.
                switch (newPackageFile.Type)
                {
                    case ePackageType.CM:
                        list = cDataStore.Instance.HwIdentificators;
                        break;
                    case ePackageType.UI:
                    case ePackageType.HS:
                        list = cDataStore.Instance.IdentificatorsLevel1;
                        break;
                    default:
                        list = cDataStore.Instance.IdentificatorsLevel2;
                        break;
                }

                // On failure, the reason from CheckIdentificators is appended to the message.
                if (!newPackageFile.Identificators.CheckIdentificators(list, out reason))
                {
                    MessageBox.Show(this, cResourceReader.Instance.GetText("UT0209") + reason, "UpdateTool");
                    return;
                }

                // The package records the path the user picked. The copy below goes to a data
                // folder under the user's local application data path and overwrites a file of the
                // same name.
                newPackageFile.FileNameAndPath = OFD_AddFirmware.FileName;

                string newFileAndPath;

                newFileAndPath = Application.LocalUserAppDataPath + "\\data\\";
                try
                {
                    DirectoryInfo path = new DirectoryInfo(newFileAndPath);

                    if (!path.Exists)
                    {
                        Directory.CreateDirectory(newFileAndPath);
                    }

                    FileInfo file = new FileInfo(OFD_AddFirmware.FileName);
                    File.Copy(OFD_AddFirmware.FileName, newFileAndPath + file.Name, true);
                }
                catch (Exception ex)
                {
                    // The exception text is not used. Any failure to create the folder or copy the
                    // file shows one message and stops before the store is changed.
                    ex.ToString();
                    MessageBox.Show(this, cResourceReader.Instance.GetText("UT0210"), "UpdateTool");
                    return;
                }

                bool before = false;

                // Each stored package with the same FileName is replaced by the new one; if none
                // matches, the package is appended.
                for (int i = 0; i < cDataStore.Instance.LocalPackages.Count; i++)
                {
                    if (cDataStore.Instance.LocalPackages[i].FileName == newPackageFile.FileName)
                    {
                        cDataStore.Instance.LocalPackages[i] = newPackageFile;
                        before = true;
                    }
                }

                if (!before)
                {
                    cDataStore.Instance.LocalPackages.Add(newPackageFile);
                }

                // Single-choice types replace their selection. Grid types add to it, so the new
                // package is marked loaded if it appears among the suitable packages after the
                // refresh.
                switch (typeToShow)
                {
                    case ePackageType.CM:
                    case ePackageType.UI:
                    case ePackageType.HS:
                        cDataStore.Instance.SelectedPackages[typeToShow].Clear();
                        cDataStore.Instance.SelectedPackages[typeToShow].Add(newPackageFile);
                        break;
                    case ePackageType.LANGUAGE:
                    case ePackageType.VOICEMENU:
                        cDataStore.Instance.SelectedPackages[typeToShow].Add(newPackageFile);
                        break;
                }

                // The available list is refreshed before fillForm so the new package can appear;
                // the shown type is passed as the one to exclude from the automatic step.
                refreshAvailablePackages(false, typeToShow);
                fillForm();
            }
        }

        private void DGV_Languages_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Editable rows after the fixed ones keep the normal look, while fixed and
            // non-editable rows get the control background and a read-only checkbox. Header cells
            // (RowIndex -1) fail the first test without reading a row and are stopped by the next
            // test.
            if ((e.RowIndex >= fixedPackagesCount) && ((bool)DGV_Languages.Rows[e.RowIndex].Cells[4].Value == true))
                return;


            if (e.RowIndex > -1)
            {
                e.CellStyle.BackColor = SystemColors.Control;
                if (e.ColumnIndex == 0)
                {
                    DataGridViewCheckBoxCell checkBox = (DGV_Languages.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell);

                    // Setting ReadOnly while painting stops the user from changing these
                    // checkboxes.
                    checkBox.ReadOnly = true;
                }
            }
        }

        #endregion

        #region Audio Menu

        // Select the language

        private void DGV_Languages_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only checkbox clicks on data rows of the voice menu grid are handled here; language
            // limits are checked in DGV_Languages_CellBeginEdit.
            if ((e.ColumnIndex != 0) || (e.RowIndex < 0))
                return;

            if (typeToShow != ePackageType.VOICEMENU)
                return;

            // The clicked checkbox is committed first so that the grid values below are current.
            DGV_Languages.EndEdit();

            int currentSize;
            int versusSize;
            int calculatedSize = 0;

            // Only versusSize is used, as the limit for the total below; currentSize is ignored.
            cDataStore.Instance.IdentificatorsLevel2.GetExternalMemoryAddressAndSize(typeToShow, out currentSize, out versusSize);

            // Built after EndEdit with no row inverted, so the list already reflects the clicked
            // value.
            cPackageFileList files = generateSelectedPackagesList(-1);

            foreach (cPackageFile file in files)
            {
                // Each checked package adds its VOICEMENU memory size, and a negative size counts
                // as 0.
                calculatedSize += file.Identificators.GetMemorySize(ePackageType.VOICEMENU) < 0 ? 0 : file.Identificators.GetMemorySize(ePackageType.VOICEMENU);
            }

            // Unit menus that no checked package matches by ISO are added too if they pass
            // CheckMarjorVersion; menus whose ISO is exactly "XXX" are skipped. Example: a limit
            // of 1000, checked sizes of 600 and 300, and one unmatched menu of 200 give 1100,
            // which exceeds the limit.
            if (cDataStore.Instance.AudioMenuList != null)
            {
                foreach (SOLRITOR.Communication.OBEX.cAudioMenu itemAudioMenu in cDataStore.Instance.AudioMenuList)
                {
                    bool packageExist = false;

                    if (itemAudioMenu.ISO == "XXX")
                        continue;

                    foreach (cPackageFile package in files)
                    {
                        string iso = package.Identificators[eIdentId.AudioMenu_ISO] == null ? "" : ((cIdent)package.Identificators[eIdentId.AudioMenu_ISO]).Value;

                        if (iso == itemAudioMenu.ISO)
                        {
                            packageExist = true;
                        }

                    }


                    if (!packageExist)
                    {
                        cPackageFile package = new cPackageFile();
                        package.Text = itemAudioMenu.Version;
                        package.Identificators.Add(new cIdentNew(eIdentId.AudioMenu_ISO, itemAudioMenu.ISO, "", "", eIdentStatus.Ok));
                        package.Identificators.Add(new cIdentNew(eIdentId.ComponentIdA, string.Format("3.{0},{1},0,0", itemAudioMenu.ISO, itemAudioMenu.Version), "", "", eIdentStatus.Ok));

                        if (cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(package.Identificators, ePackageType.VOICEMENU))
                        {
                            calculatedSize += (int)itemAudioMenu.MemSize;
                        }
                    }
                }
            }

            // Over the limit, the clicked box is reset to unchecked and the store is left
            // unchanged.
            if (versusSize < calculatedSize)
            {
                DataGridViewCheckBoxCell cell = DGV_Languages.Rows[e.RowIndex].Cells[0] as DataGridViewCheckBoxCell;
                cell.Value = false;

                MessageBox.Show(this, cResourceReader.Instance.GetText("UT0212"), "UpdateTool");
                return;
            }

            // Within the limit, the checked packages become the selection.
            cDataStore.Instance.SelectedPackages[typeToShow] = files;
        }

        #endregion

        #region Language

        // For puting the limit

        private void DGV_Languages_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Runs before the checkbox changes, so generateSelectedPackagesList receives the row
            // index and counts that row with its coming value.
            if (e.ColumnIndex != 0)
                return;

            if (typeToShow == ePackageType.LANGUAGE)
            {
                int currentSize = 0;
                int versusSize = 0;
                int calculatedSize = 0;

                // For languages, the total is the sum of every memory block of each package that
                // would be checked.
                cDataStore.Instance.IdentificatorsLevel2.GetExternalMemoryAddressAndSize(typeToShow, out currentSize, out versusSize);

                cPackageFileList files = generateSelectedPackagesList(e.RowIndex);

                foreach (cPackageFile file in files)
                {
                    foreach (cMemory memory in file.MemoryArray)
                    {
                        calculatedSize += memory.Size;
                    }
                }

                if (versusSize < calculatedSize)
                {
                    // Cancelling the edit keeps both the checkbox and the store unchanged.
                    e.Cancel = true;
                    MessageBox.Show(this, cResourceReader.Instance.GetText("UT0212"), "UpdateTool");
                    return;
                }

                // Stored before the edit completes; the list already reflects the new value.
                cDataStore.Instance.SelectedPackages[typeToShow] = files;
            }
            // ePackageType.Audio
            else
            {
                // Every type other than LANGUAGE uses the voice menu rule from
                // DGV_Languages_CellClick, but with the edited row inverted instead of committing
                // the edit first.
                int currentSize;
                int versusSize = 0;
                int calculatedSize = 0;

                cDataStore.Instance.IdentificatorsLevel2.GetExternalMemoryAddressAndSize(typeToShow, out currentSize, out versusSize);

                cPackageFileList files = generateSelectedPackagesList(e.RowIndex);

                foreach (cPackageFile file in files)
                {
                    calculatedSize += file.Identificators.GetMemorySize(ePackageType.VOICEMENU) < 0 ? 0 : file.Identificators.GetMemorySize(ePackageType.VOICEMENU);
                }

                if (cDataStore.Instance.AudioMenuList != null)
                {
                    foreach (SOLRITOR.Communication.OBEX.cAudioMenu itemAudioMenu in cDataStore.Instance.AudioMenuList)
                    {
                        bool packageExist = false;

                        if (itemAudioMenu.ISO == "XXX")
                            continue;

                        foreach (cPackageFile package in files)
                        {
                            string iso = package.Identificators[eIdentId.AudioMenu_ISO] == null ? "" : ((cIdent)package.Identificators[eIdentId.AudioMenu_ISO]).Value;

                            if (iso == itemAudioMenu.ISO)
                            {
                                packageExist = true;
                            }

                        }


                        if (!packageExist)
                        {
                            cPackageFile package = new cPackageFile();
                            package.Text = itemAudioMenu.Version;
                            package.Identificators.Add(new cIdentNew(eIdentId.AudioMenu_ISO, itemAudioMenu.ISO, "", "", eIdentStatus.Ok));
                            package.Identificators.Add(new cIdentNew(eIdentId.ComponentIdA, string.Format("3.{0},{1},0,0", itemAudioMenu.ISO, itemAudioMenu.Version), "", "", eIdentStatus.Ok));

                            if (cDataStore.Instance.IdentificatorsLevel2.CheckMarjorVersion(package.Identificators, ePackageType.VOICEMENU))
                            {
                                calculatedSize += (int)itemAudioMenu.MemSize;
                            }
                        }
                    }
                }

                // Over the limit, the edit is cancelled rather than the cell being reset.
                if (versusSize < calculatedSize)
                {
                    e.Cancel = true;

                    MessageBox.Show(this, cResourceReader.Instance.GetText("UT0212"), "UpdateTool");
                    return;
                }

                cDataStore.Instance.SelectedPackages[typeToShow] = files;
            }

        }

        #endregion

        #endregion

        private void BT_BrowsePackages_Click(object sender, EventArgs e)
        {
            // Both browse buttons share this handler, which loads a file of the shown type.
            loadNewLocalFile(typeToShow);
        }
    }
}
