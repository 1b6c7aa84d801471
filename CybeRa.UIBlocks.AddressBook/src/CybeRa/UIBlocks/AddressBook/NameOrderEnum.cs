/*
 * Supplies two name-order choices as cEnum items, built the first time Items is read. Each item
 * stores an eFormatedNameOrder member name as its string Value.
 */
using System.Collections.Generic;
using CybeRa.UIBlocks.Interfaces.Configuration;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.AddressBook
{
    public class NameOrderEnum: cEnum
    {

        List<cEnumItem> _Items;
        /// <summary>
        /// Replaces _Items with a new two-entry list and always returns true.
        /// </summary>
        protected bool loadItems()
        {
            bool result = true;
            _Items = new List<cEnumItem>();

            cEnumItem item = new cEnumItem();
            item.ShortCut = "JT_AB0503";
            item.UseTextManager= true;
            // ToString gives the member name, for example "FirstnameSurname", not its number.
            item.Value = eFormatedNameOrder.FirstnameSurname.ToString();
            item.Text = "JT_AB0503";
            _Items.Add(item);
       

            item = new cEnumItem();
            item.ShortCut = "JT_AB0504";
            item.UseTextManager = true;
            item.Text = "JT_AB0504";
            item.Value = eFormatedNameOrder.SurnameFirtname.ToString();
            _Items.Add(item); 
            
         


            return result;
        }

        public override  List<cEnumItem> Items
        {
            get
            {
                // Builds the list only once; later reads return the same list.
                if (_Items == null)
                {
                    loadItems();
                }
                return _Items ;

            }
        }

    }
}
