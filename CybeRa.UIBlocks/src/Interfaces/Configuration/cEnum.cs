/*
 * Abstract base whose subclasses supply their selectable items through the Items list.
 */
using System.Collections.Generic;

namespace CybeRa.UIBlocks.Interfaces.Configuration
{
	public abstract class cEnum
	{
		protected cEnum()
		{}

		public abstract List<cEnumItem> Items
		{
			get;
		}
	}
}
