using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

//CybeRa
using SOLRITOR.Utils;
using CybeRa.UIBlocks.TextManager;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SOLRITOR.Devices.EYE02.Configuration;
using CybeRa.Components;


namespace CybeRa.UIBlocks.Configuration.EYE02
{
    /// <summary>
    /// Class represent UserControl for virtual EYE02's phone number.
    /// </summary>
    public partial class UC_Phone : DevExpress.XtraEditors.XtraUserControl
    {
        #region Attributes

        /// <summary>
        /// Store id of EYE02's phone number.
        /// </summary>
        private int phoneId;

        //------------------------------------------------------------

        /// <summary>
        /// Flag say, that I am changing control values by program.
        /// </summary>
        private bool loadigData;

        /// <summary>
        /// Flag say, that I am changing control texts by program.
        /// </summary>
        private bool loadingTexts;

        /// <summary>
        /// Interface to text manager.
        /// </summary>
        private iTextManager textManager;

        /// <summary>
        /// Reference to EYE02's configuration.
        /// </summary>
        private SOLRITOR.Devices.EYE02.Configuration.cConfig_v2 config;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public UC_Phone()
        {
            InitializeComponent();
        }

        #endregion
        #region Event handlers

        #region Component

        /// <summary>
        /// Method called when text manager rise event for texts changed.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Arguments of event.</param>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        #endregion
        #region Public

        /// <summary>
        /// Method for initialization of Text manager.
        /// </summary>
        /// <param name="_textManager">Interface to Text manager.</param>
        public void Init(iTextManager _textManager)
        {
            // Init must run before LoadData. loadValues picks the report level from the combo
            // items that loadTexts fills, so with no items no level is selected.
            initTextManager(_textManager);
        }

        //------------------------------------------------------------

        /// <summary>
        /// Method that load configuration to form.
        /// </summary>
        /// <param name="_config">EYE02's configuration that should be loaded.</param>
        public void LoadData(cConfig_v2 _config)
        {
            this.config = _config;
            // The control keeps this reference, and every later edit writes straight into this
            // configuration object.
            this.loadValues();
        }

        //------------------------------------------------------------

        /// <summary>
        /// Method for a phone number syntax checking. Empty text field is also correct
        /// </summary>
        /// <returns>True - number correct or empty.</returns>
        public bool CheckPhoneSyntax()
        {
            // kontrola syntaxe telefoniho cisla
            if(!cCheck.CheckPhoneNumber(TB_PhoneNumber.Text.Replace(" ", "")) && TB_PhoneNumber.Text.Replace(" ", "").Trim().Length != 0)
            {
                // Spaces are ignored, and an empty or all-space field counts as valid. A rejected
                // number is only marked red; saveValues still stores the text on every edit,
                // whatever its syntax.
                TB_PhoneNumber.BackColor = System.Drawing.Color.Red;
                return false;
            }
            
            TB_PhoneNumber.BackColor = System.Drawing.Color.Transparent;
            return true;
        }

        #endregion
        #region Events rising

        /// <summary>
        /// Event for detect value changyng.
        /// </summary>
        [Description("Rised when some value changed.")]
        [Category("Events")]
        public event EventHandler ValueChanged;

        //------------------------------------------------------------

        /// <summary>
        /// Method for raise event ValueChanged.
        /// </summary>
        /// <param name="_sender">Sender that caused event.</param>
        /// <param name="_e">Arguments of event.</param>
        private void parameterChangedEventHandler(Object _sender, EventArgs _e)
        {
            // musim zachytit udalost
            if(!this.loadigData)
            {
                // hodnoty do konfigu
                this.saveValues();

                // vznest udalost
                if(this.ValueChanged != null)
                {
                    // Reached only for user edits, because loadValues raises its change events
                    // while loadigData is set. The text boxes are wired to both TextChanged and
                    // EditValueChanged, so one edit can pass through here twice. saveValues then
                    // writes the same values again, but ValueChanged listeners may be called more
                    // than once.
                    this.ValueChanged(_sender, _e);
                }
            }
        }

        #endregion
        #region Controls events

        /// <summary>
        /// Method called when description of phone number was changed.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Arguments of event.</param>
        private void TB_Description_EditValueChanged(object sender, EventArgs e)
        {
            this.parameterChangedEventHandler(sender, e);
        }

        /// <summary>
        /// Method called when phone number was changed.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Arguments of event.</param>
        private void TB_PhoneNumber_EditValueChanged(object sender, EventArgs e)
        {
            // Clears a red mark left by CheckPhoneSyntax as soon as the number is edited. The
            // syntax is checked again only when CheckPhoneSyntax is called.
            TB_PhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.parameterChangedEventHandler(sender, e);
        }

        /// <summary>
        /// Method called when description of phone number is changing.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="e">Arguments of event.</param>
        private void TB_Description_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // kontrola poctu znaku
            String text = e.NewValue.ToString();
            // MaxLength limits characters, but this limits UTF-8 bytes. For example, 30 letters of
            // two bytes each make 60 bytes, and the edit is refused.
            if(System.Text.Encoding.UTF8.GetByteCount(text) > 50)
            {
                e.Cancel = true;
            }
        }

        #endregion
        #endregion
        #region Private methods

        /// <summary>
        /// Method for initialization of Text manager.
        /// </summary>
        /// <param name="_textManager">Interface to Text manager.</param>
        private void initTextManager(iTextManager _textManager)
        {
            //ulozeni rozhrani
            this.textManager = _textManager;

            //registrovani eventu na zmenu textu
            this.textManager.OnChanged += new System.EventHandler(this.textManager_OnChanged);

            // Fills the report level items right away so that a later LoadData can select one.
            this.loadTexts();
        }

        #region Texts

        /// <summary>
        /// Method for load texts to selected language.
        /// </summary>
        private void loadTexts()
        {
            this.loadingTexts = true;

            try
            {
                // Items are rebuilt on each language change, and clearing first keeps them from
                // being added twice. The items are added in eReportLevel order, from off to high.
                CB_ReportLevel.Properties.Items.Clear();
                CB_ReportLevel.Properties.Items.Add(new cComboBoxItem(eReportLevel.Off, this.textManager.GetText("JT_CFE_REPORT_LEVEL_OFF")));
                CB_ReportLevel.Properties.Items.Add(new cComboBoxItem(eReportLevel.Low, this.textManager.GetText("JT_CFE_REPORT_LEVEL_LOW")));
                CB_ReportLevel.Properties.Items.Add(new cComboBoxItem(eReportLevel.Middle, this.textManager.GetText("JT_CFE_REPORT_LEVEL_MIDDLE")));
                CB_ReportLevel.Properties.Items.Add(new cComboBoxItem(eReportLevel.High, this.textManager.GetText("JT_CFE_REPORT_LEVEL_HIGH")));
            }
            finally
            {
                this.loadingTexts = false;
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// Method for load data from EYE02's configuration to form.
        /// </summary>
        private void loadValues()
        {
            // Set before any control is touched, so the change events raised by the assignments
            // below do not call saveValues.
            this.loadigData = true;

            // kontrola konfigu
            if(phoneId < 0 || config.PhoneNumbers.Count <= phoneId)
            {
                // A phoneId outside the list loads nothing and leaves the controls as they were.
                return;
            }

            // Which fields are read depends on the entry's SUP_MMSF_CALLF flag. saveValues
            // branches the same way, so each entry is written back through the same fields it was
            // read from.
            try
            {
                // nahrani telefonniho cisla
                TB_PhoneNumber.Text = config.PhoneNumbers[phoneId].PhoneNumber;

                // nahrani popisu cisla
                TB_Description.Text = config.PhoneNumbers[phoneId].Name;

                // z konfigu nacitam podle verze FW
                if(config.PhoneNumbers[phoneId].SUP_MMSF_CALLF)
                {
                    // nahrani hlaseni o volani
                    CB_Call.Checked = config.PhoneNumbers[phoneId].CALLF_CallsDisabled;

                    // nahrani hlaseni SMS
                    if(config.ARCGatewaySupported)
                    {
                        // With the ARC gateway only bit 0 sets the box, e.g. 0x02 shows unchecked.
                        CB_SMS.Checked = (config.PhoneNumbers[phoneId].MMSF_SendSMSInstadOfMMS & 0x01) == 0x01;
                    }
                    else
                    {
                        // Without the gateway any nonzero value shows checked, e.g. 0x02 shows
                        // checked.
                        CB_SMS.Checked = config.PhoneNumbers[phoneId].MMSF_SendSMSInstadOfMMS > 0;
                    }
                    
                    // MMS je nepodporovano
                    this.CB_MMS.Visible = false;
                }
                else
                {
                    // nahrani hlaseni o volani
                    CB_Call.Checked = config.PhoneNumbers[phoneId].CALL;

                    // nahrani hlaseni SMS
                    CB_SMS.Checked = config.PhoneNumbers[phoneId].SMS;

                    // nahrani hlaseni MMS
                    CB_MMS.Checked = config.PhoneNumbers[phoneId].MMS;
                }

                // nastaveni urovne reportovani
                foreach(object obj in this.CB_ReportLevel.Properties.Items)
                {
                    if(obj is cComboBoxItem)
                    {
                        cComboBoxItem item = obj as cComboBoxItem;
                        // If no item matches ReportLevel, the previous selection stays.
                        if((eReportLevel)item.Value == config.PhoneNumbers[phoneId].ReportLevel)
                        {
                            this.CB_ReportLevel.SelectedItem = obj;
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Cleared in finally so that an exception while reading does not leave user edits
                // ignored.
                this.loadigData = false;
            }
        }

        /// <summary>
        /// Method for save data from form to EYE02's configuration.
        /// </summary>
        private void saveValues()
        {
            // pokud konfig nacitam, nic neukladam
            if(loadigData)
            {
                return;
            }

            // kontrola zda jsem dostal instanci
            if(config.PhoneNumbers == null || config.PhoneNumbers[phoneId] == null)
            {
                return;
            }

            // ulozim telefonni cislo
            config.PhoneNumbers[phoneId].PhoneNumber = TB_PhoneNumber.Text.Replace(" ", "");

            // ulozim popis cisla
            config.PhoneNumbers[phoneId].Name = TB_Description.Text;

            // ukladam dle verze FW
            if(config.PhoneNumbers[phoneId].SUP_MMSF_CALLF)
            {
                // ulozim hlaseni o volani
                config.PhoneNumbers[phoneId].CALLF_CallsDisabled = CB_Call.Checked;

                // ulozim hlaseni SMS
                if(config.ARCGatewaySupported)
                {
                    if(CB_SMS.Checked)
                    {
                        // Only bit 0 is changed and the other bits are kept, e.g. 0x03 with the
                        // box cleared becomes 0x02.
                        config.PhoneNumbers[phoneId].MMSF_SendSMSInstadOfMMS |= 0x01;
                    }
                    else
                    {
                        config.PhoneNumbers[phoneId].MMSF_SendSMSInstadOfMMS &= ~0x01;
                    }
                }
                else
                {
                    // Without the gateway the whole value is replaced and any other bits are
                    // dropped, e.g. 0x03 with the box checked becomes 0x01.
                    config.PhoneNumbers[phoneId].MMSF_SendSMSInstadOfMMS = CB_SMS.Checked ? 0x01 : 0x00;
                }
            }
            else
            {
                // ulozim hlaseni o volani
                config.PhoneNumbers[phoneId].CALL = CB_Call.Checked;

                // ulozim hlaseni SMS
                config.PhoneNumbers[phoneId].SMS = CB_SMS.Checked;

                // ulozim hlaseni MMS
                config.PhoneNumbers[phoneId].MMS = CB_MMS.Checked;
            }

            // ulozim uroven reportovani
            if(CB_ReportLevel.SelectedItem != null)
            {
                // With nothing selected, ReportLevel keeps its stored value.
                config.PhoneNumbers[phoneId].ReportLevel = (eReportLevel)(CB_ReportLevel.SelectedItem as cComboBoxItem).Value;
            }
        }

        #endregion

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets a value phone number id number.
        /// </summary>
        [DefaultValue(-1)]
        [Category("Behavior")]
        [Description("Gets or sets a value phone number id number.")]
        public int PhoneId
        {
            get
            {
                return this.phoneId;
            }
            set
            {
                this.phoneId = value;
            }
        }

        #endregion
    }
}
