/*
 * Exception for block manager errors, carrying only a message text.
 */
using System;

namespace CybeRa.UIBlocks.UIBlockManager
{
    public class cUIBlockManagerException : Exception
    {
        public cUIBlockManagerException(string _text) : base(_text) { }
    }
}
