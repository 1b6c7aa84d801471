/*
 * Builds one titled page of a settings form and adds one row of editor controls for each parameter
 * passed to Add. The row's layout depends on the parameter's view type. Rows are stacked down the
 * panel by a shared vertical cursor. Each editor's change event writes the edited value back into
 * its parameter. Each parameter's Tag points to its editor, so the parameter's enabled
 * notifications can switch that control on or off, using the UI thread when needed. Clicking the
 * group's navigation bar link raises Clicked.
 */
using CybeRa.UIBlocks.Interfaces.Configuration;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraNavBar;

namespace CybeRa.UIBlocks.Configuration.Forms
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using CybeRa.UIBlocks.TextManager;
    using System;
    using System.Drawing;

    internal class cGroup : List<cParameter>
    {
        private NavBarItemLink navigationBarItemLink;
        private Panel panel;
        private Form form;
        /// <summary>
        /// Vertical cursor in panel pixels. It starts at the title's height of 40, and each row
        /// method adds 30 before placing its controls, so the first row sits at y=70 and the second
        /// at y=100.
        /// </summary>
        private int positionY;
        private iTextManager textManager;
        private string groupId;
        private eGroupPriority priority;
        private EventHandler clicked;

        /// <summary>
        /// Raised from the navigation link's click handler with this group, not the nav bar, as
        /// sender.
        /// </summary>
        public event EventHandler Clicked
        {
            add
            {
                this.clicked += value;
            }
            remove
            {
                this.clicked -= value;
            }
        }

        /// <summary>
        /// Adds a 40px bold title docked at the top of the panel, then takes over the supplied
        /// navigation link: it sets the link's caption and subscribes to its click.
        /// </summary>
        public cGroup(iTextManager _textManager, string _groupId, string _groupText, eGroupPriority _priority, NavBarItemLink _navBarItemLink, Panel _panel, Form _form)
        {
            this.groupId = _groupId;
            this.textManager = _textManager;
            this.panel = _panel;
            this.form = _form;
            this.priority = _priority;

            var lblGroup = new Label();
            lblGroup.Dock = DockStyle.Top;
            lblGroup.TextAlign = ContentAlignment.MiddleCenter;
            lblGroup.Font = new Font(lblGroup.Font.FontFamily, 15, FontStyle.Bold);
            lblGroup.BackColor = Color.LightSteelBlue;
            lblGroup.Height = 40;
            lblGroup.Text = _groupText;

            panel.Controls.Add(lblGroup);

            positionY = lblGroup.Height;

            this.navigationBarItemLink = _navBarItemLink;
            this.navigationBarItemLink.Item.Caption = _groupText;
            // Storing the group in the item's Tag lets code that holds only the navigation item
            // get back to its group.
            this.navigationBarItemLink.Item.Tag = this;
            this.navigationBarItemLink.Item.LinkClicked += new NavBarLinkEventHandler(Item_LinkClicked);
        }

        /// <summary>
        /// The CheckEdit's Tag holds its parameter, set in showCheckBox, so the parameter receives
        /// a boxed bool.
        /// </summary>
        private void Properties_CheckedChanged(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            cParameter parameter = checkEdit.Tag as cParameter;
            parameter.Value = checkEdit.Checked;
        }

        private void Item_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (clicked != null)
            {
                clicked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// SelectedItem is null when the selection is cleared, and nothing is written then. Each
        /// combo item carries its own parameter, so no Tag lookup is needed.
        /// </summary>
        private void Properties_SelectedValueChanged(object sender, EventArgs e)
        {
            var comboBoxEdit = sender as ComboBoxEdit;

            if (comboBoxEdit.SelectedItem == null)
            {
                return;
            }

            var selectedItem = comboBoxEdit.SelectedItem as cComboBoxItem;
            selectedItem.Parameter.Value = selectedItem.Value;
        }

        private void te_TextChanged(object sender, EventArgs e)
        {
            var textEdit = sender as TextEdit;
            var parameter = textEdit.Tag as cParameter;
            parameter.Value = textEdit.Text;
        }

        /// <summary>
        /// SpinEdit.Value is a decimal. IsFloatValue is false, so it holds whole numbers and the
        /// parameter receives an int.
        /// </summary>
        private void se_ValueChanged(object sender, EventArgs e)
        {
            var spinEdit = sender as SpinEdit;
            var parameter = spinEdit.Tag as cParameter;
            parameter.Value = Convert.ToInt32(spinEdit.Value);
        }

        private delegate void dChangeControlEnabled(Control _control, bool _enabled);
        /// <summary>
        /// When called off the UI thread, this re-calls itself through Control.Invoke on the
        /// control's thread and returns. Invoke waits until the change is applied.
        /// </summary>
        private void changeControlEnabled(Control _control, bool _enabled)
        {
            if (_control.InvokeRequired)
            {
                var d = new dChangeControlEnabled(this.changeControlEnabled);
                _control.Invoke(d, new object[] { _control, _enabled });
                return;
            }

            _control.Enabled = _enabled;
        }

        /// <summary>
        /// Only parameters whose Tag is a Control are acted on. This class sets the Tag for check
        /// box, drop-down, edit box and spin edit rows, but not for Button or Label_plus_Button
        /// rows.
        /// </summary>
        private void _param_EnabledChanged(object _sender, bool _enabled)
        {
            if (!(_sender is cParameter))
            {
                return;
            }

            var parameter = _sender as cParameter;

            if (!(parameter.Tag is Control))
            {
                return;
            }

            var control = parameter.Tag as Control;

            this.changeControlEnabled(control, _enabled);
        }

        /// <summary>
        /// The description column starts at x=10 and the editor column at x=200. Rows are 30px
        /// apart. Plain labels drop 2px so their text lines up with the editor text.
        /// </summary>
        private int CONST_DESCRIPTION_LEFT = 10;
        private int CONST_VALUE_LEFT = 200;
        private int CONST_TOP_SPACE = 30;
        private int CONST_LABEL_ADDITION_SPACE = 2;

        /// <summary>
        /// Does not move the cursor; callers advance positionY first. The width of 200-10=190 fills
        /// the gap up to the editor column.
        /// </summary>
        private void showLabel(cParameter _param)
        {
            var lblDescription = new Label();
            lblDescription.Text = _param.ParamDescription;
            panel.Controls.Add(lblDescription);
            lblDescription.Width = CONST_VALUE_LEFT - CONST_DESCRIPTION_LEFT;
            lblDescription.Height = 26;
            lblDescription.Location = new Point(CONST_DESCRIPTION_LEFT, positionY + CONST_LABEL_ADDITION_SPACE);
        }

        /// <summary>
        /// Lists the cEnum descriptor's items, translating the text through the text manager when
        /// an item asks for it. The item whose value matches the parameter's current value becomes
        /// the initial selection.
        /// </summary>
        private void showCombo(cParameter _param)
        {
            positionY += CONST_TOP_SPACE;
            this.showLabel(_param);

            var cmbox = new ComboBoxEdit();
            cmbox.Width = 150;
            cmbox.Properties.TextEditStyle = TextEditStyles.HideTextEditor;

            var enumDesc = _param.ParamViewDescriptor as cEnum;

            foreach (var item in enumDesc.Items)
            {
                var descriptor = new cComboBoxItem();
                descriptor.Text = item.UseTextManager ? this.textManager.GetText(item.ShortCut) : item.Text;
                descriptor.Value = item.Value;
                descriptor.Parameter = _param;
                cmbox.Properties.Items.Add(descriptor);
                // The comparison is of upper-cased strings, so a value "Yes" matches a current
                // value "YES".
                if (descriptor.Value.ToString().ToUpper() == _param.Value.ToString().ToUpper()) cmbox.SelectedItem = descriptor;
            }

            cmbox.Enabled = _param.Enabled;

            _param.Tag = cmbox;

            // The handler is attached after the initial selection is set, so preselecting an item
            // does not write back to the parameter.
            cmbox.Properties.SelectedValueChanged += new EventHandler(Properties_SelectedValueChanged);
            panel.Controls.Add(cmbox);
            cmbox.Location = new Point(CONST_VALUE_LEFT, positionY);
        }

        /// <summary>
        /// Adds no description label. The button sits in the description column, its caption is the
        /// ParamDescription looked up in the text manager, and its enabled state is not taken from
        /// the parameter.
        /// </summary>
        private void showButton(cParameter _param)
        {
            positionY += CONST_TOP_SPACE;
            var button = new SimpleButton();
            button.Width = 150;
            button.Text = this.textManager.GetText(_param.ParamDescription);
            button.Click += new EventHandler(button_Click);
            button.Tag = _param;
            panel.Controls.Add(button);

            button.Location = new Point(CONST_DESCRIPTION_LEFT, positionY);
        }

        /// <summary>
        /// The label shows the text the descriptor gives for the current value. The button is
        /// placed after it: with LabelWidth 120 and ButtonLabelSpace 10, it sits at
        /// x=200+120+10=330.
        /// </summary>
        private void showLabelPlusButton(cParameter _param)
        {
            positionY += CONST_TOP_SPACE;
            this.showLabel(_param);

            var labelDesc = _param.ParamViewDescriptor as cLabelPlusButtonDesc;
            var lbl = new LabelControl();
            var button = new SimpleButton();
            lbl.Width = labelDesc.LabelWidth;
            button.Width = labelDesc.ButtonWidth;
            button.Text = this.textManager.GetText(labelDesc.ButtonCaptionShortCut);
            string text;
            labelDesc.GetTextForValueHandler(_param.Value, out text);
            lbl.Text = text;

            button.Enabled = _param.Enabled;

            button.Click += new System.EventHandler(labelPlusButton_Click);
            // The Tag holds the parameter and the label as a pair, so the click handler can update
            // both.
            button.Tag = new object[] { _param, lbl };
            panel.Controls.Add(lbl);
            panel.Controls.Add(button);
            lbl.Location = new Point(CONST_VALUE_LEFT, positionY + CONST_LABEL_ADDITION_SPACE);
            button.Location = new Point(CONST_VALUE_LEFT + lbl.Width + labelDesc.ButtonLabelSpace, positionY);
        }

        /// <summary>
        /// The descriptor's handler receives the owning form and returns a new value and its
        /// display text. Both are stored as returned.
        /// </summary>
        private void labelPlusButton_Click(object sender, EventArgs e)
        {
            var param = ((sender as SimpleButton).Tag as object[])[0] as cParameter;
            var lbl = ((sender as SimpleButton).Tag as object[])[1] as LabelControl;
            var labelDesc = param.ParamViewDescriptor as cLabelPlusButtonDesc;
            object value;
            string text;

            labelDesc.ButtonPressedHandler(out value, out text, form);

            param.Value = value;
            lbl.Text = text;
        }

        private void button_Click(object sender, EventArgs e)
        {
            var param = (sender as SimpleButton).Tag as cParameter;
            var buttonDesc = param.ParamViewDescriptor as cButtonDesc;
            // Only the form is passed; the handler's result is not written to the parameter.
            buttonDesc.ButtonPressedHandler(this.form);
        }

        private void showCheckBox(cParameter _param)
        {
            positionY += CONST_TOP_SPACE;
            this.showLabel(_param);
            var checkEdit = new CheckEdit();
            checkEdit.Tag = _param;
            checkEdit.Text = "";
            // The unboxing cast requires the parameter's Value to hold a bool.
            checkEdit.Checked = (bool)_param.Value;
            checkEdit.Enabled = _param.Enabled;
            _param.Tag = checkEdit;
            // The handler is attached after Checked is set, so the initial state is not echoed
            // back to the parameter.
            checkEdit.Properties.CheckedChanged += new EventHandler(Properties_CheckedChanged);
            panel.Controls.Add(checkEdit);
            checkEdit.Location = new Point(CONST_VALUE_LEFT, positionY);
        }

        private void showTextBox(cParameter _param)
        {
            positionY += CONST_TOP_SPACE;
            this.showLabel(_param);
            var textEdit = new TextEdit();
            textEdit.Tag = _param;
            textEdit.Width = 150;
            textEdit.Enabled = _param.Enabled;
            // The initial text is Value.ToString(). Edits write back a string, whatever type Value
            // held before.
            textEdit.Text = _param.Value.ToString();
            _param.Tag = textEdit;
            textEdit.TextChanged += new EventHandler(te_TextChanged);
            panel.Controls.Add(textEdit);
            textEdit.Location = new Point(CONST_VALUE_LEFT, positionY);
        }

        private void showSpinEdit(cParameter _param)
        {
            positionY += CONST_TOP_SPACE;
            this.showLabel(_param);

            var spinEditDesc = _param.ParamViewDescriptor as cSpinEditDesc;

            var spinEdit = new SpinEdit();
            spinEdit.Tag = _param;
            spinEdit.Width = spinEditDesc.Width;
            spinEdit.Properties.MinValue = spinEditDesc.MinValue;
            spinEdit.Properties.MaxValue = spinEditDesc.MaxValue;

            spinEdit.Enabled = _param.Enabled;

            _param.Tag = spinEdit;

            spinEdit.Properties.IsFloatValue = false;
            // The unboxing cast requires Value to hold an int exactly; a boxed long or decimal
            // would throw.
            spinEdit.Value = (int)_param.Value;

            // The handler is attached after the initial value is set, so setting up the control
            // does not write to the parameter.
            spinEdit.ValueChanged += new EventHandler(se_ValueChanged);

            panel.Controls.Add(spinEdit);
            spinEdit.Location = new Point(CONST_VALUE_LEFT, positionY);

            var additionalLabel = new LabelControl();
            additionalLabel.Text = this.textManager.GetText(spinEditDesc.DescriptionShortcut);
            // The descriptor's extra text goes 5px to the right of the spin edit, lowered 2px like
            // the other labels.
            additionalLabel.Location = new Point(CONST_VALUE_LEFT + spinEdit.Width + 5, positionY + CONST_LABEL_ADDITION_SPACE);
            panel.Controls.Add(additionalLabel);
        }

        /// <summary>
        /// This Add is a new method on the group and builds the controls for a parameter. The
        /// EnabledChanged subscription is made before the switch. A view type without a case gets
        /// that subscription, but no control is added and the cursor does not move.
        /// </summary>
        public void Add(cParameter _param)
        {
            _param.EnabledChanged += new dEnabledChanged(_param_EnabledChanged);

            switch (_param.ParamViewType)
            {
                case eParameterViewType.CheckBox:
                    this.showCheckBox(_param);
                    break;

                case eParameterViewType.DropDown:
                    this.showCombo(_param);
                    break;

                case eParameterViewType.EditBox:
                    this.showTextBox(_param);
                    break;

                case eParameterViewType.Label_plus_Button:
                    this.showLabelPlusButton(_param);
                    break;

                case eParameterViewType.SpinEdit:
                    this.showSpinEdit(_param);
                    break;

                case eParameterViewType.Button:
                    this.showButton(_param);
                    break;
            }
        }

        public string GroupId
        {
            get
            {
                return this.groupId;
            }
        }

        /// <summary>
        /// Shows or hides the whole page by toggling its panel. The navigation link is not
        /// affected.
        /// </summary>
        public bool Visible
        {
            get
            {
                return panel.Visible;
            }
            set
            {
                panel.Visible = value;
            }
        }

        public eGroupPriority Priority
        {
            get
            {
                return priority;
            }
        }
    }
}
