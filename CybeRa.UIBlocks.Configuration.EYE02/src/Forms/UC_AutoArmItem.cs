/*
 * A row editor for one entry of config.AutoArmList, chosen by Id: it shows that entry's action,
 * checked weekdays and HH:MM time, and writes every user edit straight back into the entry. Init
 * must run first so the combo boxes are filled with localized items; LoadData then binds the
 * config and copies the entry into the controls. The loadingData and loadingTexts flags block
 * write-back while the code itself fills controls, so only user edits reach saveValues and raise
 * ValueChanged. A text-manager change rebuilds the items and, if a config is bound, reloads the
 * values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CybeRa.Components;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.Devices.EYE02.Configuration;
using SOLRITOR.Utils;

namespace CybeRa.UIBlocks.Configuration.EYE02.Forms
{
    public partial class UC_AutoArmItem : XtraUserControl
    {
        /// <summary>
        /// Index into config.AutoArmList; loadValues does nothing when it is negative or past the
        /// end of the list.
        /// </summary>
        private int id;
        /// <summary>
        /// True while loadValues pushes config values into the controls, so the change events they
        /// fire are not treated as user edits.
        /// </summary>
        private bool loadingData;
        /// <summary>
        /// True while loadTexts rebuilds the item lists, so saveValues skips the events that
        /// rebuilding fires.
        /// </summary>
        private bool loadingTexts;

        private iTextManager textManager;

        private cConfig_v2 config;

        #region UserControl events

        public UC_AutoArmItem()
        {
            InitializeComponent();

            PB_Delete.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Rebuilding the items drops the selected action and the day checks, so the bound entry is
        /// applied again afterwards.
        /// </summary>
        private void textManager_OnChanged(object sender, EventArgs e)
        {
            loadTexts();

            if (config != null)
            {
                loadValues();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must be called before LoadData; otherwise the combo boxes have no items for loadValues
        /// to select or check.
        /// </summary>
        public void Init(iTextManager _textManager)
        {
            initTextManager(_textManager);
        }

        public void LoadData(cConfig_v2 _config)
        {
            config = _config;

            loadValues();
        }

        /// <summary>
        /// True when the selected action is WATCH or SLEEP; an entry set to OFF counts as empty.
        /// </summary>
        public bool ContainsAnyData()
        {
            eAutoArmActions action = (eAutoArmActions)((CB_Action.SelectedItem as cComboBoxItem).Value);

            return (action != eAutoArmActions.OFF);
        }

        /// <summary>
        /// Only the time text is checked here; the red mark stays until the next edit of the time,
        /// which resets it in TE_Time_EditValueChanged.
        /// </summary>
        public bool CheckTextInputsFormat()
        {
            bool result = true;

            if (!cCheck.CheckHHMM(TE_Time.Text))
            {
                TE_Time.BackColor = System.Drawing.Color.Red;
                result = false;
            }

            return result;
        }
        #endregion

        #region Public Attributes

        [Category("Behavior")]
        [DefaultValue(-1)]
        [Description("Gets or sets a value phone number id number.")]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        #endregion

        #region Events

        [Category("Events")]
        [Description("Rised when some value changed.")]
        public event EventHandler ValueChanged;

        [Category("Events")]
        [Description("Rised when delete pressed.")]
        public event EventHandler Delete;

        #endregion

        #region Events Handlers

        /// <summary>
        /// Clears any red mark left by CheckTextInputsFormat before treating the edit as a normal
        /// parameter change.
        /// </summary>
        private void TE_Time_EditValueChanged(object sender, EventArgs e)
        {
            TE_Time.BackColor = System.Drawing.Color.Transparent;

            parameterChangedEventHandler(sender, e);
        }

        private void PB_Delete_MouseClick(object sender, MouseEventArgs e)
        {
            if (Delete != null)
            {
                Delete(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Shared by all three editors; it saves first so that ValueChanged subscribers see the
        /// updated config entry, and passes on the original sender.
        /// </summary>
        private void parameterChangedEventHandler(object _sender, EventArgs _e)
        {
            if (!loadingData)
            {
                saveValues();

                if (ValueChanged != null)
                {
                    ValueChanged(_sender, _e);
                }
            }
        }

        private void initTextManager(iTextManager _textManager)
        {
            textManager = _textManager;

            // The subscription keeps the control reloading its texts whenever the text manager
            // changes.
            textManager.OnChanged += textManager_OnChanged;

            loadTexts();
        }

        private void loadTexts()
        {
            loadingTexts = true;

            try
            {
                // Clearing and re-adding the items resets the selection and all day checks.
                CB_Action.Properties.Items.Clear();
                CB_Action.Properties.Items.Add(new cComboBoxItem(eAutoArmActions.OFF, textManager.GetText("JT_CFE_TIMER_OFF")));
                CB_Action.Properties.Items.Add(new cComboBoxItem(eAutoArmActions.WATCH, textManager.GetText("JT_CFE_TIMER_WATCH")));
                CB_Action.Properties.Items.Add(new cComboBoxItem(eAutoArmActions.SLEEP, textManager.GetText("JT_CFE_TIMER_SLEEP")));


                CB_DaysInWeek.Properties.Items.Clear();
                // Each day is added unchecked and enabled; loadValues sets the real check states
                // later.
                CB_DaysInWeek.Properties.Items.Add(new cComboBoxItem(eAutoArmDays.Monday, textManager.GetText("JT_CFE_MONDAY")), CheckState.Unchecked, true);
                CB_DaysInWeek.Properties.Items.Add(new cComboBoxItem(eAutoArmDays.Tuesday, textManager.GetText("JT_CFE_TUESDAY")), CheckState.Unchecked, true);
                CB_DaysInWeek.Properties.Items.Add(new cComboBoxItem(eAutoArmDays.Wednesday, textManager.GetText("JT_CFE_WEDNESDAY")), CheckState.Unchecked, true);
                CB_DaysInWeek.Properties.Items.Add(new cComboBoxItem(eAutoArmDays.Thursday, textManager.GetText("JT_CFE_THURSDAY")), CheckState.Unchecked, true);
                CB_DaysInWeek.Properties.Items.Add(new cComboBoxItem(eAutoArmDays.Friday, textManager.GetText("JT_CFE_FRIDAY")), CheckState.Unchecked, true);
                CB_DaysInWeek.Properties.Items.Add(new cComboBoxItem(eAutoArmDays.Saturday, textManager.GetText("JT_CFE_SATURDAY")), CheckState.Unchecked, true);
                CB_DaysInWeek.Properties.Items.Add(new cComboBoxItem(eAutoArmDays.Sunday, textManager.GetText("JT_CFE_SUNDAY")), CheckState.Unchecked, true);

                // The checked days show as one comma-separated text in the editor.
                CB_DaysInWeek.Properties.SeparatorChar = ',';
            }
            finally
            {
                loadingTexts = false;
            }
        }

        private void loadValues()
        {
            // Control access must happen on the UI thread, so calls from other threads are re-run
            // there through Invoke.
            if (InvokeRequired)
            {
                dBasicCallback callback = loadValues;

                Invoke(callback);

                return;
            }

            // Guards the list indexing below against an Id with no matching entry.
            if (id < 0 || config.AutoArmList.Count <= id)
            {
                return;
            }

            this.loadingData = true;

            try
            {

                for (int i = 0; i < CB_Action.Properties.Items.Count; i++)
                {
                    cComboBoxItem item = CB_Action.Properties.Items[i] as cComboBoxItem;

                    if ((eAutoArmActions)item.Value == config.AutoArmList[id].Action)
                    {
                        CB_Action.SelectedItem = item;

                        break;
                    }
                }

                for (int i = 0; i < CB_DaysInWeek.Properties.Items.Count; i++)
                {
                    cComboBoxItem item = CB_DaysInWeek.Properties.Items[i].Value as cComboBoxItem;

                    // Days is a flag set: with Days = Monday|Friday, Monday & Days equals Monday
                    // and is checked, while Tuesday & Days is NONE, not Tuesday, and is unchecked.
                    if ((((eAutoArmDays)item.Value) & config.AutoArmList[id].Days) == (eAutoArmDays)item.Value)
                    {
                        CB_DaysInWeek.Properties.Items[i].CheckState = CheckState.Checked;
                    }
                    else
                    {
                        CB_DaysInWeek.Properties.Items[i].CheckState = CheckState.Unchecked;
                    }
                }

                TE_Time.Text = cConversion.ConvertMinutes2HHMM(config.AutoArmList[id].Time);
            }
            finally
            {
                this.loadingData = false;
            }
        }

        private void saveValues()
        {
            // Covers calls that come in while either the values or the item lists are being filled
            // by code.
            if (loadingData || loadingTexts)
            {
                return;
            }

            config.AutoArmList[id].Action = (eAutoArmActions)((CB_Action.SelectedItem as cComboBoxItem).Value);

            // Days is reset to NONE before the checked days are OR-ed back in; without this, days
            // the user unchecked would stay set.
            config.AutoArmList[id].Days = eAutoArmDays.NONE;

            for (int i = 0; i < CB_DaysInWeek.Properties.Items.Count; i++)
            {
                cComboBoxItem item = CB_DaysInWeek.Properties.Items[i].Value as cComboBoxItem;

                if (CB_DaysInWeek.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    config.AutoArmList[id].Days |= (eAutoArmDays)item.Value;
                }
                
            }

            // The time text is stored as minutes; its format is checked only by
            // CheckTextInputsFormat, not here.
            config.AutoArmList[id].Time = cConversion.ConvertHHMM2Minutes(TE_Time.Text);
        }
        #endregion
    }
}
