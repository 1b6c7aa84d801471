using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Reflection;
using DevExpress.XtraEditors;
using CybeRa.UIBlocks.UIBlockManager;
using CybeRa.UIBlocks.Interfaces;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CybeRa.UIBlocks.TextManager;
using static CybeRa.UIBlocks.LOG4NET;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;


namespace CybeRa
{
    /// <summary>
    /// Trida obsahujici informace o aplikaci.
    /// </summary>
    public partial class FAbout : XtraForm
    {
        #region MEMBERS

        #region privates

        private cUIBlockManagerApplication uiBlockManager;
        private iTextManager textManager;

        private string clipboardText = "";
        /// <summary>
        /// Starts true so the toggle in FAbout_Load flips it to false and the dialog opens
        /// collapsed.
        /// </summary>
        private bool detailsVisible = true;

        #endregion

        #endregion

        #region METHOD

        #region construct

        /// <summary>
        /// Konstruktor tridy.
        /// </summary>
        /// <param name="_uiBlockManager">Reference na instanci tridy UIBlockManagera.</param>
        public FAbout(cUIBlockManagerApplication _uiBlockManager, iTextManager _textManager)
        {
            InitializeComponent();
            uiBlockManager = _uiBlockManager;
            textManager = _textManager;
            // Subscribed here so a language change runs Reload again. Reload must follow
            // InitializeComponent because it writes to the designer controls.
            textManager.OnChanged += new EventHandler(textManager_OnChanged);

            Reload();
        }

        /// <summary>
        /// Provede se pri vyvolani textManager.OnChanged eventu.
        /// Slouzi k precteni noveho textu pro zobrazeni v aboutu
        /// pri zmene jazyka.
        /// </summary>
        /// <param name="sender">Objekt, ktery vyvolal tuto udalost.</param>
        /// <param name="e">Parametry udalosti.</param>
        void textManager_OnChanged(object sender, EventArgs e)
        {
            this.Reload();
        }

        /// <summary>
        /// Metoda je urcena pro prenacteni informaci na
        /// stranku (v pripade napriklad zmeny jazyka).
        /// </summary>
        public void Reload()
        {
            LOGGER.Debug("FAbout.Reload START");

            // The caption text is a format string whose {0} is replaced by the product name.
            Text = string.Format(textManager.GetText("JT_ABOUT_CAPTION"), "CybeRa");
            L_FullVersionT.Text = textManager.GetText("JT_ABOUT_VER");
            L_CompanyT.Text = textManager.GetText("JT_ABOUT_COMPANY");
            L_WWWT.Text = textManager.GetText("JT_ABOUT_WWW");
            L_ComponentsT.Text = textManager.GetText("JT_ABOUT_COMPONENTS");
            BT_ClipBoard.Text = textManager.GetText("JT_ABOUT_COPY");
            BT_Close.Text = textManager.GetText("JT_ABOUT_CLOSE");
            GC_Name.Caption = textManager.GetText("JT_ABOUT_COMNAME");
            GC_Version.Caption = textManager.GetText("JT_ABOUT_COMVER");
            SB_Details.Text = textManager.GetText("JT_ABOUT_SHOW_DETAILS");

            Assembly _asm = Assembly.GetExecutingAssembly();
            AssemblyName _asmName = _asm.GetName();

            L_Company.Text = Application.CompanyName;
            L_Title.Text = Application.ProductName;
            // Assembly version 2.5.1203.0 shows as "2.5.1203" here and as "2.5" in the large label
            // beside the title.
            L_FullVersion.Text = string.Format("{0}.{1}.{2}", _asmName.Version.Major, _asmName.Version.Minor, _asmName.Version.Build);
            L_Version.Text = string.Format("{0}.{1}", _asmName.Version.Major, _asmName.Version.Minor, _asmName.Version.Build);
            // The title label sizes itself to its text, so the version label is placed at the same
            // top, 2 px right of where the title ends.
            L_Version.Top = L_Title.Top;
            L_Version.Left = L_Title.Right + 2;
            LL_WWW.Text = "www.solritor.com";

            // Sestavim tabulku se jmenem a verzi komponent obsazenych v této verzi CybeRa
            iBlockInterface[] _uiBlocks = uiBlockManager.GetUIBlocks();
            // With no application blocks, the grid keeps its old data and clipboardText keeps its
            // previous value, which is empty on the first load.
            if (_uiBlocks != null)
            {
                DataTable _dtComponents = new DataTable("Components");
                DataColumn _dc;
                _dc = _dtComponents.Columns.Add();
                _dc.Caption = textManager.GetText("JT_ABOUT_COMNAME");
                _dc.DataType = Type.GetType("System.String");
                _dc.ColumnName = "Name";
                _dc = _dtComponents.Columns.Add();
                _dc.Caption = textManager.GetText("JT_ABOUT_COMVER");
                _dc.DataType = Type.GetType("System.String");
                _dc.ColumnName = "Version";
                // lze pridat dalsi povinna pole

                clipboardText = string.Format("{0} {1}\r\n{2} {3}\r\n{4} {5}\r\n{6} {7}\r\n{8}",
                    textManager.GetText("JT_ABOUT_APP"), L_Title.Text,
                    textManager.GetText("JT_ABOUT_VER"), L_FullVersion.Text,
                    L_CompanyT.Text, L_Company.Text,
                    L_WWWT.Text, LL_WWW.Text,
                    L_ComponentsT.Text);

                // Application blocks are added in the order returned, duplicates included.
                foreach (iBlockInterface _uiBlock in _uiBlocks)
                {
                    _dtComponents.Rows.Add(_uiBlock.Name, _uiBlock.Version);
                    clipboardText += string.Format("\r\n\t{0}: {1}", _uiBlock.Name, _uiBlock.Version);
                }

                // A device block is added only when no row with the same name exists yet, so a
                // block shared by several devices is listed once.
                foreach (cUIBlockManagerDevice _uiBlockManagerDevice in uiBlockManager.DeviceListUIManagers)
                {
                    _uiBlocks = _uiBlockManagerDevice.GetUIBlocks();
                    foreach (iBlockInterface _uiBlock in _uiBlocks)
                    {
                        // Single quotes are removed because the name is placed inside a quoted
                        // Select filter. The grid stores the stripped name, while the clipboard
                        // line keeps the original one.
                        string _name = _uiBlock.Name.Replace("'", "");
                        DataRow[] _drs = _dtComponents.Select("Name = '" + _name + "'");
                        if (_drs.Length == 0)
                        {
                            _dtComponents.Rows.Add(_name, _uiBlock.Version);
                            clipboardText += string.Format("\r\n\t{0}: {1}", _uiBlock.Name, _uiBlock.Version);
                        }
                    }
                }

                GC_Components.DataSource = _dtComponents;
            }

            LOGGER.Debug("FAbout.Reload FINISHED");
        }

        #endregion construct

        #region private

        #region events

        /// <summary>
        /// Provede se pri vyvolání BT_Close.Click eventu.
        /// </summary>
        /// <param name="sender">Objekt, který vyvolal tuto událost.</param>
        /// <param name="e">Parametry události.</param>
        private void BT_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Provede se pri vyvolání FAbout.FormClosing eventu.
        /// </summary>
        /// <param name="sender">Objekt, který vyvolal tuto událost.</param>
        /// <param name="e">Parametry události.</param>
        private void FAbout_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the instance alive and only hides it, so the same form,
            // still subscribed to textManager, can be shown again. The Close button and Escape
            // both end up here.
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// Event handler pro "klik" na LinkLabel.
        /// </summary>
        /// <param name="sender">Objekt, který vyvolal tuto událost.</param>
        /// <param name="e">Parametry události.</param>
        private void LL_WWW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(@"http://www.solritor.com");
        }

        /// <summary>
        /// Provede se pri vyvolání FAbout.BT_ClipBoard_Click eventu.
        /// Překopíruje všechny informace, obsažené v Aboutu do schránky.
        /// </summary>
        /// <param name="_sender">Objekt, který vyvolal tuto událost.</param>
        /// <param name="_e">Parametry události.</param>
        private void BT_ClipBoard_Click(object _sender, EventArgs _e)
        {
            Clipboard.SetText(clipboardText);
        }

        /// <summary>
        /// Skryva/zobrazuje panel s details.
        /// </summary>
        private void togleDetails()
        {
            // Expanded, the form is 460 px high with a 224 px details panel. Collapsed, it is 236
            // px high.
            detailsVisible = !detailsVisible;
            PC_Details.Visible = detailsVisible;

            if (detailsVisible)
            {
                SB_Details.Text = textManager.GetText("JT_ABOUT_HIDE_DETAILS");
                PC_Details.Height = 224;
                this.Height = 460;
            }
            else
            {
                SB_Details.Text = textManager.GetText("JT_ABOUT_SHOW_DETAILS");
                this.Height = 236;
            }

        }

        /// <summary>
        /// Provede se pri stisknuti tlacitka details.
        /// </summary>
        /// <param name="sender">Objekt, který vyvolal tuto událost.</param>
        /// <param name="e">Parametry události.</param>
        private void SB_Details_Click(object sender, EventArgs e)
        {
            togleDetails();
        }

        /// <summary>
        /// Provede se pri otevreni okna.
        /// </summary>
        /// <param name="sender">Objekt, který vyvolal tuto událost.</param>
        /// <param name="e">Parametry události.</param>
        private void FAbout_Load(object sender, EventArgs e)
        {
            // Setting true before toggling makes the dialog start collapsed when it first loads.
            detailsVisible = true;
            togleDetails();
        }

        /// <summary>
        /// Zpracovani klaves, ktere se pouziji soucasne s jinou.
        /// </summary>
        /// <param name="sender">Objekt, který vyvolal tuto událost.</param>
        /// <param name="e">Parametry události.</param>
        private void FAbout_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form receives Escape even when a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Provede se pri otevreni formulare.
        /// </summary>
        /// <param name="sender">Objekt, který vyvolal tuto událost.</param>
        /// <param name="e">Parametry události.</param>
        private void FAbout_Shown(object sender, EventArgs e)
        {
            // Keyboard focus starts on the Close button rather than on the grid or the link.
            ActiveControl = BT_Close;
        }

        #endregion events

        #endregion private

        #endregion METHOD
    }
}
