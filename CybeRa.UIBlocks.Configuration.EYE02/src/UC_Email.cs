using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CybeRa.UIBlocks.TextManager;
using CybeRa.Components;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.Configuration.EYE02
{
    public partial class UC_Email : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// mail address evidence number
        /// </summary>
        private int emailId;
        public bool CheckEmailSyntax()
        {
            // Empty or whitespace-only text is accepted and means no address. Only non-empty text
            // that fails the syntax check is marked red.
            if (!cCheck.CheckEmail(TB_Email.Text) && TB_Email.Text.Trim().Length != 0)
            {
                TB_Email.BackColor = Color.Red;
                return false;
            }
            TB_Email.BackColor = Color.Transparent;
            return true;
        }
        /// <summary>
        /// Gets or sets a value email adress evidence number.
        /// </summary>
        /// <value>Gets or sets a value email id number.</value>
        [Category("Behavior"),
        Description("Gets or sets a value email id number."),
        DefaultValue(-1)]
        public int EmailId
        {
            get
            {
                return emailId;
            }
            // There is no range check here. The value is used as an index into config.Emails on
            // load and save.
            set
            {
                emailId = value;
            }
        }
        private bool loadigData = false;
        private CybeRa.UIBlocks.TextManager.iTextManager textManager;
        private bool loadingTexts = false;
        private cConfig_v2 config;
        
        public UC_Email()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Call Init before LoadData. loadValues selects the report level from the combo items, and
        /// those items are only filled by loadTexts.
        /// </summary>
        public void Init(CybeRa.UIBlocks.TextManager.iTextManager _textManager)
        {
            initTextManager(_textManager);
        }

        public void LoadData(cConfig_v2 _config)
        {
            config = _config;
            loadValues();
        }

        /// <summary>
        /// Occurs when some value changed.
        /// </summary>
        [Category("Events"),
        Description("Rised when some value changed.")]
        public event EventHandler ValueChanged;
        /// <summary>
        /// Saves the values and raises ValueChanged when an edited value changed.
        /// </summary>
        /// <param name="_sender">The source of the event.</param>
        /// <param name="_e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void parameterChangedEventHandler(object _sender, EventArgs _e)
        {
            // Setting TB_Email.Text during loadValues raises EditValueChanged. This guard keeps
            // that programmatic change from saving back or raising ValueChanged.
            if (!loadigData)
            {
                saveValues();
                if (ValueChanged != null)
                {
                    ValueChanged(_sender, _e);
                }
            }
        }
        /// <summary>
        /// Initializes the text manager.
        /// </summary>
        private void initTextManager(CybeRa.UIBlocks.TextManager.iTextManager _textManager)
        {
            textManager = _textManager;
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            loadTexts();
        }

        /// <summary>
        /// Handles the OnChanged event of the text manager.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        /// <summary>
        /// Loads the config texts.
        /// </summary>
        private void loadTexts()
        {
            loadingTexts = true;
            try
            {
                // The items are rebuilt from scratch each time the texts change, so the list
                // always holds exactly the four levels.
                CB_ReportLevel.Properties.Items.Clear();
                CB_ReportLevel.Properties.Items.Add(new cComboBoxItem(eReportLevel.Off, textManager.GetText("JT_CFE_REPORT_LEVEL_OFF")));
                CB_ReportLevel.Properties.Items.Add(new cComboBoxItem(eReportLevel.Low, textManager.GetText("JT_CFE_REPORT_LEVEL_LOW")));
                CB_ReportLevel.Properties.Items.Add(new cComboBoxItem(eReportLevel.Middle, textManager.GetText("JT_CFE_REPORT_LEVEL_MIDDLE")));
                CB_ReportLevel.Properties.Items.Add(new cComboBoxItem(eReportLevel.High, textManager.GetText("JT_CFE_REPORT_LEVEL_HIGH")));
            }
            finally
            {
                loadingTexts = false;
            }
        }

        /// <summary>
        /// Loads the config values (into gui).
        /// </summary>
        private void loadValues()
        {
            loadigData = true;
            try
            {
                // An EmailId beyond the list leaves the controls unchanged instead of throwing.
                if (config.Emails.Count <= EmailId || config.Emails.Count < 0)
                {
                    return;
                }

                TB_Email.Text = config.Emails[EmailId].Address;

                foreach (object item in CB_ReportLevel.Properties.Items)
                {
                    cComboBoxItem i = item as cComboBoxItem;
                    // Items are matched by their stored enum value, not by their display text, so
                    // the match survives a language change.
                    if (i != null && (eReportLevel)i.Value == config.Emails[EmailId].ReportLevel)
                    {
                        CB_ReportLevel.SelectedItem = item;
                        break;
                    }
                }
            }
            finally
            {
                loadigData = false;
            }
        }
        /// <summary>
        /// Saves the config values (to core).
        /// </summary>
        private void saveValues()
        {
            if (loadigData)
            {
                return;
            }
            // Any edit marks the entry as enabled, even if the address is left empty. This needs
            // LoadData to have run first and EmailId to be within config.Emails.
            config.Emails[EmailId].Enabled = true;
            config.Emails[EmailId].Address = TB_Email.Text;
            // With no level selected, the stored report level is kept as it was.
            if (CB_ReportLevel.SelectedItem != null)
            {
                config.Emails[EmailId].ReportLevel = (eReportLevel)(CB_ReportLevel.SelectedItem as cComboBoxItem).Value;
            }
        }

        private void TB_Email_EditValueChanged(object sender, EventArgs e)
        {
            // Editing clears the red marker left by CheckEmailSyntax until the next check runs.
            TB_Email.BackColor = Color.Transparent;
            parameterChangedEventHandler(sender, e);
        }
    }
}
