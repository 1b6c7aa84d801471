/*
 * Builds the general address-book settings form and fills its radio group with the name-order
 * choices from NameOrderEnum.
 */
using System;
using System.Windows.Forms;
using TransEng;
using CybeRa.UIBlocks.Interfaces.Configuration;



namespace CybeRa.UIBlocks.AddressBook
{
    public partial class Frm_SettingAB_General : cTranslatableForm
    {
        public Frm_SettingAB_General()
        {
           

            InitializeComponent();
            // Must run after InitializeComponent, which creates jT_RadioGroup1 and leaves
            // CbxItems.Enum null.
            jT_RadioGroup1.CbxItems.Enum = new NameOrderEnum();
          
        }

    }
}
