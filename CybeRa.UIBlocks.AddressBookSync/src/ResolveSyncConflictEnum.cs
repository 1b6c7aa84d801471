/*
 * Supplies a lazily built, cached list of three enum items with the values "0", "1" and "2". Each
 * item uses its text key as both shortcut and text, with UseTextManager set. The keys match the
 * conflict-priority entries of the settings form.
 */
using System.Collections.Generic;
using LangSupport;
using CybeRa.UIBlocks.Interfaces.Configuration;

namespace CybeRa.UIBlocks.AddressBookSync
{
	public class ResolveSyncConflictEnum : cEnum
	{
		private List<cEnumItem> _Items;

		protected bool loadItems()
		{
			bool Result = true;
			_Items = new List<cEnumItem>();
			cEnumItem IEnumItem = new cEnumItem();
			IEnumItem.ShortCut = "JT_ABS0317";
			IEnumItem.UseTextManager = true;
			IEnumItem.Value = "0";
			IEnumItem.Text = "JT_ABS0317";
			_Items.Add(IEnumItem);
            IEnumItem = new cEnumItem();
			IEnumItem.ShortCut = "JT_ABS0318";
			IEnumItem.UseTextManager = true;
			IEnumItem.Value = "1";
			IEnumItem.Text = "JT_ABS0318";
			_Items.Add(IEnumItem);
            IEnumItem = new cEnumItem();
			IEnumItem.ShortCut = "JT_ABS0319";
			IEnumItem.UseTextManager = true;
			IEnumItem.Value = "2";
			IEnumItem.Text = "JT_ABS0319";
			_Items.Add(IEnumItem);
			return Result;
		}

		public override List<cEnumItem> Items
		{
			get
			{
				// The list is built on the first read only, and later reads return the same cached
				// list.
				if(_Items == null){
                    loadItems();
                } 
				return _Items;
			}
		}

	}
}
