/*
 * Configuration enumeration listing the selectable skins, built lazily the first time Items is
 * read.
 */
using CybeRa.UIBlocks.Interfaces.Configuration;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CybeRa
{
    public class cSkinEnum : cEnum
    {
        #region private members

        private List<cEnumItem> items;

        #endregion

        #region private methods

        /// <summary>
        /// Each item pairs a text-manager key for its display name with the skin name stored as its
        /// value. Items are added in the order Blue, Black, iMaginary, Asphalt, Lilian, Caramel.
        /// </summary>
        private void loadItems()
        {
            items = new List<cEnumItem>();
            cEnumItem item = new cEnumItem();

            item = new cEnumItem();
            item.ShortCut = "JT_CFG_SKIN_BLUE";
            item.UseTextManager = true;
            item.Value = "Blue";
            items.Add(item);

            item = new cEnumItem();
            item.ShortCut = "JT_CFG_SKIN_BLACK";
            item.UseTextManager = true;
            item.Value = "Black";
            items.Add(item);

            item = new cEnumItem();
            item.ShortCut = "JT_CFG_SKIN_IMAGINARY";
            item.UseTextManager = true;
            item.Value = "iMaginary";
            items.Add(item);

            item = new cEnumItem();
            item.ShortCut = "JT_CFG_SKIN_ASPHALT";
            item.UseTextManager = true;
            item.Value = "Asphalt";
            items.Add(item);

            item = new cEnumItem();
            item.ShortCut = "JT_CFG_SKIN_Lilian";
            item.UseTextManager = true;
            item.Value = "Lilian";
            items.Add(item);

            item = new cEnumItem();
            item.ShortCut = "JT_CFG_SKIN_CARAMEL";
            item.UseTextManager = true;
            item.Value = "Caramel";
            items.Add(item);
        }
     
        #endregion

        #region public properties

        /// <summary>
        /// Builds the list on first access and returns that same list afterwards, so any change a
        /// caller makes to it stays visible to later reads.
        /// </summary>
        public override List<cEnumItem> Items
        {
            get 
            {
                if (items == null)
                    loadItems();
                return items;
            }
        }

        #endregion
    }
}
