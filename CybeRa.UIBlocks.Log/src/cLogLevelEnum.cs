/*
 * Supplies the four log-level entries, with values 1 to 4, that cLogUIBlock shows as the drop-down
 * for its LEVEL parameter. The list is built on the first read of Items, and later reads return
 * that same list.
 */
using System.Collections.Generic;
using CybeRa.UIBlocks;
using CybeRa.UIBlocks.Interfaces.Configuration;

namespace CybeRa.UIBlocks.Log
{
    /// <summary>
    /// Enumerated values for log levels.
    /// </summary>
    public class cLogLevelEnum : cEnum
    {
        /// <summary>
        /// Stays null until Items is first read.
        /// </summary>
        private List<cEnumItem> items;

        private void loadItems()
        {

            // A fresh list is created on each call, but Items calls this only while the field is
            // null.
            items = new List<cEnumItem> ();

            cEnumItem item;

            // data
            item = new cEnumItem();
            item.ShortCut = "JT_CFG_GROUP_LOG_LEVEL_DATA";
            // cLogUIBlock casts the stored number of the chosen entry straight to its log level,
            // so these values must match that level type.
            item.Value = 1;
            item.UseTextManager = true;
            items.Add (item);

            // info
            item = new cEnumItem ();
            item.ShortCut = "JT_CFG_GROUP_LOG_LEVEL_INFO";
            item.Value = 2;
            item.UseTextManager = true;
            items.Add (item);

            // warning
            item = new cEnumItem ();
            item.ShortCut = "JT_CFG_GROUP_LOG_LEVEL_WARNING";
            item.Value = 3;
            item.UseTextManager = true;
            items.Add (item);

            // error
            item = new cEnumItem ();
            item.ShortCut = "JT_CFG_GROUP_LOG_LEVEL_ERROR";
            item.Value = 4;
            item.UseTextManager = true;
            items.Add (item);

        }

        #region properties

        /// <summary>
        /// Enumerated items.
        /// </summary>
        public override List<cEnumItem> Items
        {
            get
            {
                // Lazy build: only the first read fills the list.
                if (items == null)
                {
                    loadItems( );
                }
                return items;
            }
        }
        #endregion properties

    }
}
