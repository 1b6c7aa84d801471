/*
 * Named list of per-device block managers, adding nothing beyond List.
 */
using System.Collections.Generic;

namespace CybeRa.UIBlocks.UIBlockManager
{
    public class cUIBlockManagerDeviceList : List<cUIBlockManagerDevice>
	{
		public cUIBlockManagerDeviceList() : base() { }
	}
}
