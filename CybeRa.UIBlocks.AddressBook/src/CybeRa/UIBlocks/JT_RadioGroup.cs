/*
 * Shows a configuration enumeration as radio buttons. Assigning CbxItems.Enum clears the group and
 * adds one button per enumeration item, carrying that item's Value and Text. SelectedValue then
 * reads and writes EditValue, so it holds the chosen item's Value. The setting-related properties
 * are only stored here.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CybeRa.UIBlocks.Interfaces.Configuration;

namespace CybeRa.UIBlocks
{
    /// <summary>
    /// A radio group offering the items of a configuration enumeration (CbxItems.Enum) for one
    /// setting (SettingsModule, SettingsMember); SelectedValue is the chosen item's value.
    /// </summary>
    public class JT_RadioGroup : RadioGroup
    {
        /// <summary>
        /// Holds the enumeration whose items the group shows; setting it refills the group.
        /// </summary>
        public class cEnumHolder
        {
            private readonly JT_RadioGroup owner;
            private cEnum _Enum;

            internal cEnumHolder(JT_RadioGroup aOwner)
            {
                owner = aOwner;
            }

            public cEnum Enum
            {
                get { return _Enum; }
                set
                {
                    _Enum = value;
                    // Items are cleared before the null check, so assigning null leaves the group
                    // empty.
                    owner.Properties.Items.Clear();
                    if (value != null)
                    {
                        foreach (cEnumItem item in value.Items)
                        {
                            owner.Properties.Items.Add(new RadioGroupItem(item.Value, item.Text));
                        }
                    }
                }
            }
        }

        private readonly cEnumHolder cbxItems;

        public JT_RadioGroup()
        {
            cbxItems = new cEnumHolder(this);
        }

        /// <summary>
        /// Content serialization makes the designer save the holder's Enum instead of replacing the
        /// holder, which is readonly and made in the constructor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public cEnumHolder CbxItems
        {
            get { return cbxItems; }
        }

        public object SelectedValue
        {
            // This is a plain alias of EditValue, and nothing checks the value against the group's
            // items.
            get { return EditValue; }
            set { EditValue = value; }
        }

        /// <summary>
        /// Nothing in this class reads these six properties.
        /// </summary>
        public bool AutoValidation { get; set; }
        public string SettingsModule { get; set; }
        public string SettingsMember { get; set; }
        public ConfigSettingsModuleTypeEnum SettingsModuleType { get; set; }
        public string GetValueMethodName { get; set; }
        public string SetValueKeyNameMethodName { get; set; }
    }
}
