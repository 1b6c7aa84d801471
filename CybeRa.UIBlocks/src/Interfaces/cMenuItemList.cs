/*
 * A List of cMenuItem with no added members, used for child items.
 */
using System.Collections.Generic;

namespace CybeRa.UIBlocks.Interfaces
{
    public class cMenuItemList:List<cMenuItem>
    {
    }
}
