/*
 * Lists up to six auto-arm timer entries of a cConfig_v2, each as a UC_AutoArmItem, with a header
 * of localized column labels. Setting Config rebuilds the list, showing entries only up to the
 * highest configured one plus any extra rows the user asked for through the add panel. Deleting an
 * entry shifts the later entries up inside the config itself. Edits and deletes are reported
 * through Changed. Init should run before Config is set, because every rebuilt item receives the
 * text manager at that point.
 */
using System;
using System.Windows.Forms;

using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UC_AutoArmList : DevExpress.XtraEditors.XtraUserControl
    {
        TextManager.iTextManager textManager = null;

        cConfig_v2 config = null;
        /// <summary>
        /// Extra empty rows requested through the add panel, on top of the highest configured
        /// entry; it is never decremented below zero.
        /// </summary>
        int additionalTimers = 0;

        UC_AutoArmAdd autoArmAddButtonPanel;
        /// <summary>
        /// The add panel is created once and kept, so each rebuild re-adds the same instance
        /// instead of making a new one.
        /// </summary>
        public UC_AutoArmList()
        {
            InitializeComponent();
            // Autoscharf Add button
            autoArmAddButtonPanel = new CybeRa.UIBlocks.Configuration.EYE02.Forms.UC_AutoArmAdd();
            autoArmAddButtonPanel.AddAutoArmPressed += new EventHandler(ca_AddContactPressed);
            autoArmAddButtonPanel.Dock = System.Windows.Forms.DockStyle.Top;
        }
        #region TextManager

        void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();

        }
        private void initTextManager(TextManager.iTextManager _textManager)
        {
            textManager = _textManager;
            // Every call adds another OnChanged subscription, so labels are reloaded once per
            // subscription.
            textManager.OnChanged += new EventHandler(textManager_OnChanged);
            loadTexts();
        }

        private void loadTexts()
        {
            L_Action.Text = textManager.GetText("JT_CFE_TIMERS_ACTION");
            L_DayInWeek.Text = textManager.GetText("JT_CFE_TIMERS_DAYSINWEEK");
            L_Time.Text = textManager.GetText("JT_CFE_TIMERS_TIME");
        }
        #endregion


        public void Init(TextManager.iTextManager _textManager)
        {
            initTextManager(_textManager);
            autoArmAddButtonPanel.Init(textManager);
        }

        /// <summary>
        /// Rebuilds all six item panels from config and sets which are visible; called from another
        /// thread, it re-enters itself on the UI thread via Invoke.
        /// </summary>
        void loadValues()
        {
            // inv
            if (InvokeRequired)
            {
                dBasicCallback LoadValuesCallback = new dBasicCallback(loadValues);
                Invoke(LoadValuesCallback, new object[] { });
            }
            else
            {
                SC_Main.SuspendLayout();
                try
                {
                    SC_Main.Controls.Clear();

                    int lastConfigured = 0;
                    // Addbutton
                    SC_Main.Controls.Add(autoArmAddButtonPanel);

                    // AutoArm panels
                    UC_AutoArmItem armList;
                    // Scanning from 5 down means the first item holding data is the highest
                    // configured index.
                    for (int i = 5; i >= 0; i--)
                    {
                        armList = new UC_AutoArmItem();
                        armList.Id = i;
                        armList.Init(textManager);
                        armList.Delete += new EventHandler(c_Delete);
                        armList.LoadData(config);

                        if ((armList.ContainsAnyData()) &&
                            (lastConfigured == 0))
                        {
                            lastConfigured = i;
                        }

                        armList.Dock = DockStyle.Top;
                        armList.ValueChanged += new EventHandler(c_ValueChanged);
                        SC_Main.Controls.Add(armList);
                    }

                    // Nur die belegten AutoArms anzeigen +1
                    int Counter = 0;
                    foreach (Control ctrl in SC_Main.Controls)
                    {
                        if (ctrl is UC_AutoArmItem)
                        {
                            UC_AutoArmItem item = ctrl as UC_AutoArmItem;
                            // Example: items 0 to 2 hold data and one extra row was added, so
                            // lastConfigured is 2 and Ids 0 to 3 are shown; with nothing
                            // configured, item 0 still shows.
                            ctrl.Visible = (item.Id <= (lastConfigured + additionalTimers));
                            if (ctrl.Visible)
                                Counter++;
                        }
                    }

                    // check for maximum
                    autoArmAddButtonPanel.Enabled = (Counter < 6);
                }
                finally
                {
                    SC_Main.ResumeLayout();
                }
            }
        }

        public cConfig_v2 Config
        {
            get { return config; }
            set 
            { 
                config = value;
                // A null value is stored but leaves the existing panels untouched.
                if (config != null)
                {
                    loadValues();
                }
            }
        }

        void c_ValueChanged(object sender, EventArgs e)
        {
            if (Changed != null) Changed(this, new EventArgs());
        }

        public event EventHandler Changed;

        void ca_AddContactPressed(object sender, EventArgs e)
        {
            additionalTimers++;
            loadValues();
        }

        /// <summary>
        /// Checks every item, hidden ones included, and stops at the first one whose text input
        /// fails its format check; with no items it returns true.
        /// </summary>
        public bool CheckSyntax()
        {
            foreach (Control ctrl in SC_Main.Controls)
            {
                if (ctrl is UC_AutoArmItem)
                {
                    UC_AutoArmItem autoArmItem = ctrl as UC_AutoArmItem;
                    if (!autoArmItem.CheckTextInputsFormat())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        void c_Delete(object sender, EventArgs e)
        {
            if (additionalTimers > 0) additionalTimers--;
            UC_AutoArmItem autoArmItem = (UC_AutoArmItem)sender;
            // Example: deleting Id 2 copies entry 3 into 2, 4 into 3 and 5 into 4, and the last
            // slot is then reset below.
            for (int i = autoArmItem.Id; i < 5; i++)
            {
                config.AutoArmList[i].Action = config.AutoArmList[i + 1].Action;
                config.AutoArmList[i].Days = config.AutoArmList[i + 1].Days;
                config.AutoArmList[i].Time = config.AutoArmList[i + 1].Time;
            }
            config.AutoArmList[5].Action = default(SOLRITOR.Devices.EYE02.Configuration.eAutoArmActions);
            config.AutoArmList[5].Days = default(SOLRITOR.Devices.EYE02.Configuration.eAutoArmDays);
            config.AutoArmList[5].Time = 0;

            // reload
            this.loadValues();
            // Propagate
            if (Changed != null)
                this.Changed(this, new EventArgs());
        }
    }
}
