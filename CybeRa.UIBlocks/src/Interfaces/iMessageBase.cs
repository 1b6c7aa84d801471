/*
 * Common core of a message: ID, text and recipient numbers, held both as a list and as one string,
 * plus a clone method.
 */
using System.Collections.Generic;

namespace CybeRa.UIBlocks.Interfaces
{
    public interface iMessageBase
    {
        long ID { set; get; }


        string MessageText { set; get; }

        #region telephoneNumber

        List<string>NumberList { set; get; }


        string NumberString { set; get; }

        #endregion


        iMessageBase CloneBase();
    }
}
