/*
 * Shows the rules of a cLineSelectionRules config as a scrollable list of UC_RuleItem rows, with
 * the UC_RuleAdd panel below them. Init must run first, because loadValues passes the textManager
 * field to each new row and the field stays null until then. Setting Config, pressing add,
 * deleting or moving a row each rebuild every row through loadValues. That rebuild keeps the rows
 * that hold data visible, together with a chosen number of empty rows after them. Delete, Up and
 * Down change the config in place and then raise Changed, as edits in a row do.
 */
using System;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UC_RuleList : DevExpress.XtraEditors.XtraUserControl
    {
        private CybeRa.UIBlocks.TextManager.iTextManager textManager;
        private SOLRITOR.Devices.BTP06.Configuration.cLineSelectionRules config;
        private int additionalTimers = 0;
        private UC_RuleAdd ruleAddButtonPanel;


        public UC_RuleList()
        {
            InitializeComponent();
            // The add panel is created once and added back on every rebuild, because loadValues
            // clears SC_Main.
            this.ruleAddButtonPanel = new UC_RuleAdd();
            this.ruleAddButtonPanel.AddAutoArmPressed += new EventHandler(ca_AddContactPressed);
            this.ruleAddButtonPanel.Dock = DockStyle.Top;
        }

        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();
        }

        public void Init(CybeRa.UIBlocks.TextManager.iTextManager _textManager)
        {
            initTextManager(_textManager);
            this.ruleAddButtonPanel.Init(this.textManager);
        }

        public SOLRITOR.Devices.BTP06.Configuration.cLineSelectionRules Config
        {
            get
            {
                return config;
            }
            set
            {
                config = value;

                // A null config leaves the rows that are already shown as they are. A new config
                // is rebuilt with no extra empty rows, apart from the empty ones still visible.
                if (config != null)
                {
                    loadValues(0);
                }
            }
        }

        public bool CheckSyntax()
        {
            // Stops at the first row whose inputs fail the format check. It returns true when
            // there are no rows.
            foreach (Control ctrl in this.SC_Main.Controls)
            {
                if (ctrl is UC_RuleItem)
                {
                    UC_RuleItem item = ctrl as UC_RuleItem;
                    if (!item.CheckTextInputsFormat())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private void initTextManager(CybeRa.UIBlocks.TextManager.iTextManager _textManager)
        {
            textManager = _textManager;
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            loadTexts();
        }

        private void loadTexts()
        {
            this.L_Mask.Text = textManager.GetText("TID_MASKA");
            this.L_Line.Text = textManager.GetText("TID_T_LINKA");
        }

        /// <summary>
        /// Counts the visible rows that sit past the last row with data, so that a rebuild shows as
        /// many empty rows as before. For example, with data in rows 0 and 1 and rows 2 and 3
        /// visible, maxId is 1 and the result is 2. If no row has data, maxId stays 0, so row 0 is
        /// never counted.
        /// </summary>
        private int getAddtionalVisibleEmptyRuleItemCount()
        {
            // Ziska maximalni id zobrazene polozky, ktera obsahuje nejaka data
            int maxId = 0;

            for (int i = 0; i < this.SC_Main.Controls.Count; i++)
            {
                if (this.SC_Main.Controls[i] is UC_RuleItem)
                {
                    UC_RuleItem c = (UC_RuleItem)this.SC_Main.Controls[i];

                    if (c.ContainsAnyData() && maxId < c.Id)
                    {
                        maxId = c.Id;
                    }
                }
            }

            // Spocita viditelne prazdne polozky
            int c2 = 0;
            for (int i = 0; i < this.SC_Main.Controls.Count; i++)
            {
                if (this.SC_Main.Controls[i] is UC_RuleItem)
                {
                    UC_RuleItem c = (UC_RuleItem)this.SC_Main.Controls[i];

                    if (c.Id > maxId && c.Visible)
                    {
                        c2++;
                    }
                }
            }

            return c2;
        }

        private void loadValues(object _additionalEmptyRulesCount)
        {
            // The parameter is an object so that the method fits the dUniversalCallback delegate
            // and can re-invoke itself on the UI thread.
            if (this.InvokeRequired)
            {
                SOLRITOR.Utils.dUniversalCallback d = new SOLRITOR.Utils.dUniversalCallback(loadValues);
                this.Invoke(d, new object[] { _additionalEmptyRulesCount });
                return;
            }

            // The empty rows that are visible now must be counted before Controls.Clear, because
            // that call removes the rows being counted.
            int additionalEmptyRulesCount = (int)_additionalEmptyRulesCount + getAddtionalVisibleEmptyRuleItemCount();

            this.SC_Main.SuspendLayout();

            try
            {
                this.SC_Main.Controls.Clear();
                int maxLoadedRuleIndex = 0;

                this.SC_Main.Controls.Add(this.ruleAddButtonPanel);

                // Rows are added from the highest index down. With Dock Top, this puts row 0 at
                // the top and the add panel, added first, below every row.
                for (int i = this.config.Count - 1; i >= 0; i--)
                {
                    UC_RuleItem c = new UC_RuleItem();
                    c.Id = i;
                    c.Init(this.textManager);
                    c.Delete += new EventHandler(c_Delete);
                    c.Up += new EventHandler(c_Up);
                    c.Down += new EventHandler(c_Down);
                    c.LoadData(this.config);

                    // Because the scan runs downward, the first row with data gives the highest
                    // such index. If only row 0 has data, the value stays 0 either way.
                    if (c.ContainsAnyData() && maxLoadedRuleIndex == 0)
                    {
                        maxLoadedRuleIndex = i;
                    }

                    c.Dock = DockStyle.Top;
                    c.ValueChanged += new EventHandler(c_ValueChanged);
                    this.SC_Main.Controls.Add(c);
                }

                // Zviditelni potrebny pocet prazdnych polozek
                int visibleCount = 0;

                foreach (Control ctrl in this.SC_Main.Controls)
                {
                    if (ctrl is UC_RuleItem)
                    {
                        UC_RuleItem item = ctrl as UC_RuleItem;
                        // For example, with 10 rules, data in rows 0 to 2 and one extra row
                        // requested, rows 0 to 3 are shown. Row 0 is always shown.
                        ctrl.Visible = (item.Id <= maxLoadedRuleIndex + additionalEmptyRulesCount);

                        if (ctrl.Visible)
                        {
                            visibleCount++;
                        }
                    }
                }

                // Adding is turned off once every rule in the config has a visible row.
                this.ruleAddButtonPanel.Enabled = (visibleCount < this.config.Count);
            }
            finally
            {
                this.SC_Main.ResumeLayout();
            }
        }

        public event EventHandler Changed;

        private void c_ValueChanged(object sender, EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        private void ca_AddContactPressed(object sender, EventArgs e)
        {
            loadValues(1);
        }

        private void c_Delete(object sender, EventArgs e)
        {
            // The row is hidden first so that the count in getAddtionalVisibleEmptyRuleItemCount
            // does not include it as a visible empty row.
            UC_RuleItem item = (UC_RuleItem)sender;
            ((Control)sender).Visible = false;

            // Later rules are shifted down one place by copying their fields, not the rule
            // objects. The last rule is then reset to an empty rule.
            for (int i = item.Id; i < this.config.Count - 1; i++)
            {
                this.config[i].Line = this.config[i + 1].Line;
                this.config[i].Pattern = this.config[i + 1].Pattern;
                this.config[i].Type = this.config[i + 1].Type;
            }

            this.config[this.config.Count - 1].Line = SOLRITOR.Devices.BTP06.Configuration.eRulesForContacts.NONE;
            this.config[this.config.Count - 1].Pattern = "";
            this.config[this.config.Count - 1].Type = SOLRITOR.Devices.BTP06.Configuration.cLineSelectionRule.eRuleType.TYPE_AUTOARM;

            loadValues(0);

            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        private void c_Down(object sender, EventArgs e)
        {
            UC_RuleItem item = (UC_RuleItem)sender;

            // The last rule has no rule after it, so it cannot move down.
            if (item.Id > this.config.Count - 2) return;

            SOLRITOR.Devices.BTP06.Configuration.cLineSelectionRule v = this.config[item.Id];
            // Unlike Delete, moving swaps the rule objects themselves.
            this.config[item.Id] = this.config[item.Id + 1];
            this.config[item.Id + 1] = v;

            loadValues(0);

            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        private void c_Up(object sender, EventArgs e)
        {
            UC_RuleItem item = (UC_RuleItem)sender;

            // Row 0 is already first, so it cannot move up.
            if (item.Id == 0)
            {
                return;
            }

            SOLRITOR.Devices.BTP06.Configuration.cLineSelectionRule v = this.config[item.Id];
            this.config[item.Id] = this.config[item.Id - 1];
            this.config[item.Id - 1] = v;

            loadValues(0);

            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

    }
}
