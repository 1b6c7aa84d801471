/*
 * Registers a test configuration parameter shown as a label plus a button, and offers a window
 * through a device menu entry. The host supplies iConfigurationAPP through SetRequestedInterface,
 * and Start then uses it to register the parameter. Start must therefore run after that call, or
 * m_Configuration is still null. Pressing the button shows a Yes/No message box, and its answer
 * becomes both the value and its text.
 */
using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.Configuration;
using System;
using System.Windows.Forms;

namespace CybeRa.UIBlocks.Test
{
    public class cAddressBookLibUIBlock : cUIWindowDevice
    {
        private cMenuItemList m_MenuItemList;

        /// <summary>
        /// Set only by SetRequestedInterface and null until an iConfigurationAPP arrives; Start
        /// dereferences it without a check.
        /// </summary>
        private iConfigurationAPP m_Configuration;

        public cAddressBookLibUIBlock()
        {
            // create menu item list
            m_MenuItemList = new cMenuItemList();
            // The caption matches the Name property, so the menu entry and the block carry the
            // same label.
            m_MenuItemList.Add(new cMenuItem(null, eMenuType.MAINFORM_DEVICE, eMenuItemPriority.normal, null, "ADDRESS BOOK LIB TEST", showForm, this));
        }

        #region cUIBlockDevice overrides
        public override string[] RequiredInterfaceNames
        {
            get
            {
                return new string[]
                {
                    "iConfigurationAPP"
                };
            }
        }

        public override bool Ready
        {
            get
            {
                // Always false, whatever interfaces have been supplied.
                return false;
            }
        }

        public override string Name
        {
            get
            {
                return "ADDRESS BOOK LIB TEST";
            }
        }
        #endregion

        #region cUIBlockDevice llmplements
        public override void SetRequestedInterface(object _interface)
        {
            // Null is rejected, and any other object that is not an iConfigurationAPP is ignored
            // without error.
            if (_interface == null) throw new ArgumentNullException();

            if (_interface is iConfigurationAPP)
            {
                m_Configuration = _interface as iConfigurationAPP;
            }
        }

        private void buttonPressed(out object _value, out string _text, Form parentForm)
        {
            DialogResult result = MessageBox.Show(
                parentForm,
                "TEST BUTTON PRESSED\n\rPress whatever you want.",
                "TEST",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1);

            // For example, pressing Yes gives DialogResult.Yes, so both the value and the text
            // become "Yes".
            _value = _text = result.ToString();
        }

        private bool getTextForValue(object _value, out string _text)
        {
            // A null value throws here; for any other value it reports success.
            _text = _value.ToString();
            return true;
        }

        private object parameterNotFound(string _groupId, string _paramId)
        {
            // Returns the same string for any group and parameter id.
            return "DEFAULT VALUE";
        }

        public override void Start()
        {
            // The descriptor is given both the button handler and the value-to-text conversion, so
            // the two callbacks work as a pair for this parameter.
            cLabelPlusButtonDesc labelPlusButtonDesc = new cLabelPlusButtonDesc(buttonPressed, getTextForValue)
            {
                ButtonLabelSpace = 10,
                ButtonCaptionShortCut = "DO IT NOW",
                ButtonWidth = 100,
                LabelWidth = 70
            };

            // PARAMETER LABEL PLUS BUTTON
            m_Configuration.RegisterParameter(
                "TEST_CFG",
                "TEST",
                "TEST_CFG_LABEL_AND_BUTTON_CONTROL",
                "LABEL AND BUTTON",
                1,
                1,
                eParameterType.Void,
                eParameterViewType.Label_plus_Button,
                labelPlusButtonDesc,
                null,
                null,
                parameterNotFound);
        }

        public override void Stop()
        {
            // nothing to do
        }

        #endregion

        #region cCybeRaUserControl overrides
        public override cMenuItemList MenuItemList
        {
            get { return m_MenuItemList; }
        }

        protected override cCybeRaUserControl createUserControl()
        {
            return new FAddressBookLib();
        }
        #endregion
    }
}
