/*
 * Edits one line-selection rule, the entry at index Id in a cLineSelectionRules collection,
 * through a line-type combo box and a pattern text box. Init must come first: it hooks the text
 * manager and fills the combo with the land-line and mobile-line items that LoadData later matches
 * the rule's Line against. LoadData copies the rule into the controls while loadingData is set,
 * and each later user edit writes the whole row back through saveValues and raises ValueChanged.
 * The up, down and delete icons only raise events, so moving or removing the row is up to the
 * subscriber.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SOLRITOR.Devices.BTP06.Configuration;
using SOLRITOR.Utils;
using CybeRa.Components;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms {
    /// <summary>
    /// Item for calling parameters.
    /// </summary>
    public partial class UC_RuleItem : XtraUserControl {

        /// <summary>
        /// Index of the edited rule in config; it is -1 until Id is set, and loadValues leaves the
        /// controls untouched for any index outside the collection.
        /// </summary>
        private int id;
        /// <summary>
        /// True while loadValues fills the controls, so the change handlers neither save nor raise
        /// ValueChanged or BeforeValueChanged.
        /// </summary>
        private bool loadingData;
        /// <summary>
        /// True while loadTexts clears and refills the combo items; saveValues checks it so the
        /// selection changes caused by rebuilding the list are not written to the rule.
        /// </summary>
        private bool loadingTexts;

        private iTextManager textManager;
        private cLineSelectionRules config;

        #region Event definitions
        /// <summary>
        /// Rised when some value changed.
        /// </summary>
        [Description("Rised when some value changed."),
        Category("Events")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// Rised when before some value changed.
        /// </summary>
        [Description("Rised when before some value changed."),
        Category("Events")]
        public event EventHandler BeforeValueChanged;

        /// <summary>
        /// Rised when down pressed.
        /// </summary>
        [Description("Rised when down pressed."),
        Category("Events")]
        public event EventHandler Down;

        /// <summary>
        /// Rised when up pressed.
        /// </summary>
        [Description("Rised when up pressed."),
        Category("Events")]
        public event EventHandler Up;

        /// <summary>
        /// Rised when delete pressed.
        /// </summary>
        [Description("Rised when delete pressed."),
        Category("Events")]
        public event EventHandler Delete;
        #endregion

        #region Events
        /// <summary>
        /// The combo captions come from the text manager, so they are rebuilt whenever it reports a
        /// change.
        /// </summary>
        private void textManager_OnChanged(object sender, EventArgs e) {
            loadTexts();
        }

        private void PB_Down_MouseClick(object sender, MouseEventArgs e) {
            if (Down != null) {
                Down(this, EventArgs.Empty);
            }
        }

        private void PB_Up_MouseClick(object sender, MouseEventArgs e) {
            if (Up != null) {
                Up(this, EventArgs.Empty);
            }
        }

        private void PB_Delete_MouseClick(object sender, MouseEventArgs e) {
            if (Delete != null) {
                Delete(this, EventArgs.Empty);
            }
        }

        private void TE_Mask_EditValueChanged(object sender, EventArgs e) {
            // Removes the red marking that CheckTextInputsFormat sets, as soon as the user edits
            // the pattern.
            this.TE_Mask.BackColor = Color.Transparent;
            parameterChangedEventHandler(sender, e);
        }

        /// <summary>
        /// Shared by the combo's SelectedIndexChanged and the text box; it passes the original
        /// control on as sender, while BeforeValueChanged passes this control.
        /// </summary>
        private void parameterChangedEventHandler(object _sender, EventArgs _e) {
            if (!this.loadingData) {
                saveValues();

                if (this.ValueChanged != null) {
                    this.ValueChanged(_sender, _e);
                }
            }
        }

        /// <summary>
        /// Raised before the new text is committed, so subscribers see the rule before saveValues
        /// changes it.
        /// </summary>
        private void TE_Mask_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
            parameterChangingEventHandler(sender, EventArgs.Empty);
        }

        private void parameterChangingEventHandler(object _sender, EventArgs _e) {
            if (!this.loadingData) {
                if (this.BeforeValueChanged != null) {
                    this.BeforeValueChanged(this, _e);
                }
            }
        }
        #endregion

        /// <summary>
        /// Initialize components.
        /// </summary>
        public UC_RuleItem() {
            InitializeComponent();

            this.PB_Delete.Cursor = Cursors.Hand;
        }

        #region Private methods

        private void initTextManager(iTextManager _textManager) {
            textManager = _textManager;
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            loadTexts();
        }

        private void loadTexts() {
            // The choice is captured by value before the list is cleared: with the mobile line
            // selected when the language changes, both items are recreated with new captions and
            // the mobile item is selected again.
            cComboBoxItem selectedItem = this.CBE_Line.SelectedItem as cComboBoxItem;
            object selectedValue = selectedItem != null ? selectedItem.Value : null;
            this.loadingTexts = true;
            try {
                this.CBE_Line.Properties.Items.Clear();
                this.CBE_Line.Properties.Items.Add(new cComboBoxItem(eRulesForContacts.LAND_LINE, textManager.GetText("TID_T_PEVNA_LINKA")));
                this.CBE_Line.Properties.Items.Add(new cComboBoxItem(eRulesForContacts.MOBILE_LINE, textManager.GetText("TID_T_MOBILNI_LINKA")));
                if (selectedValue != null) {
                    for (int i = 0; i < this.CBE_Line.Properties.Items.Count; i++) {
                        cComboBoxItem cbi = this.CBE_Line.Properties.Items[i] as cComboBoxItem;
                        if (cbi != null && Equals(cbi.Value, selectedValue)) {
                            this.CBE_Line.SelectedItem = cbi;
                            break;
                        }
                    }
                }
            } finally {
                this.loadingTexts = false;
            }
        }

        private void loadValues() {
            // Calls from another thread are re-run on the control's thread through Invoke, which
            // waits until they finish.
            if (this.InvokeRequired) {
                dBasicCallback cb = delegate { loadValues(); };
                this.Invoke(cb);
                return;
            }

            this.loadingData = true;
            try {
                // Returning inside the try still runs the finally block, so loadingData is reset.
                if (this.id < 0 || this.config.Count <= this.id)
                    return;
                // Relies on the items added by loadTexts, which is why Init has to run before
                // LoadData.
                for (int i = 0; i < this.CBE_Line.Properties.Items.Count; i++) {
                    cComboBoxItem cbi = this.CBE_Line.Properties.Items[i] as cComboBoxItem;
                    eRulesForContacts rfc = (eRulesForContacts)(cbi.Value);
                    if (rfc == this.config[this.id].Line) {
                        this.CBE_Line.SelectedItem = cbi;
                        break;
                    }
                }
                // A Line that matches no item, such as UNKNOWN, shows the first item, the land
                // line; because loadingData is set, that choice is not saved until the user edits
                // the row.
                if (this.CBE_Line.SelectedItem == null) {
                    this.CBE_Line.SelectedIndex = 0;
                }

                // An unused DEFAULT rule or an UNKNOWN line shows an empty mask whatever pattern
                // is stored.
                if (this.config[this.id].Type == cLineSelectionRule.eRuleType.DEFAULT
                    || this.config[this.id].Line == eRulesForContacts.UNKNOWN)  //default value
                {
                    this.TE_Mask.Text = "";
                } else {
                    this.TE_Mask.Text = this.config[this.id].Pattern;
                }
            } finally {
                this.loadingData = false;
            }
        }

        private void saveValues() {
            if (this.loadingData || this.loadingTexts) return;
            // An edited row is a rule of its own, no longer an unused (DEFAULT) slot.
            this.config[this.id].Type = cLineSelectionRule.eRuleType.TYPE_AUTOARM;
            this.config[this.id].Line = (eRulesForContacts)((this.CBE_Line.SelectedItem as cComboBoxItem).Value);
            this.config[this.id].Pattern = this.TE_Mask.Text;
            // The result is not used here; only CheckTextInputsFormat turns a failed validation
            // into the red marking.
            this.config[this.id].ValidatePattern();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Init components.
        /// </summary>
        /// <param name="_textManager">Text manager</param>
        public void Init(iTextManager _textManager) {
            initTextManager(_textManager);
        }

        /// <summary>
        /// Load data.
        /// </summary>
        /// <param name="_config">Data config</param>
        public void LoadData(cLineSelectionRules _config) {
            // Keeps the collection so that saveValues can write edits into it later.
            this.config = _config;
            loadValues();
        }

        /// <summary>
        /// Test if any data are available.
        /// </summary>
        public bool ContainsAnyData() {
            // Reads the stored pattern, not the text box; a pattern of only spaces, such as "  ",
            // counts as no data.
            return !(this.config[this.id].Pattern.Trim().Length == 0);
        }

        /// <summary>
        /// Test data format.
        /// </summary>
        /// <returns>True if valid</returns>
        public bool CheckTextInputsFormat() {
            bool OK = true;

            // The red background stays until the next edit of the text box.
            if (!this.config[this.id].ValidatePattern()) {
                this.TE_Mask.BackColor = Color.Red;
                OK = false;
            }

            return OK;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value phone number id number.
        /// </summary>
        [Description("Gets or sets a value phone number id number."),
        Category("Behavior"),
        DefaultValue(-1)]
        public int Id {
            get { return this.id; }
            // Setting Id does not reload the controls; LoadData must be called again to show the
            // rule at the new index.
            set { this.id = value; }
        }

        #endregion
    }
}
