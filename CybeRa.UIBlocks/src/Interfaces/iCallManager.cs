/*
 * Call control contract: dial a number, optionally on a chosen eCallLine, Open, and report
 * active-call changes.
 */
using System;


namespace CybeRa.UIBlocks.Interfaces
{
    public interface iCallManager
    {
        event EventHandler<CallChangeEventArgs> ActiveCallsChanged;
        
        void Dial(string number);

        void Dial(string number, SOLRITOR.Communication.OBEX.eCallLine dialLine);
        
        void Open();
    }
}
