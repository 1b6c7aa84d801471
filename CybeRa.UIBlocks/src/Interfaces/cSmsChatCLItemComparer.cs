/*
 * Orders chat contact items newest first: y is compared with x, so a later LatestContactTime sorts
 * ahead of an earlier one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CybeRa.UIBlocks.Interfaces
{
    public class cSmsChatCLItemComparer: Comparer<cSmsChatContactListItem>
    {
        public override int Compare(cSmsChatContactListItem x, cSmsChatContactListItem y)
        {
            return DateTime.Compare(y.LatestContactTime, x.LatestContactTime);
        }
    }
}
