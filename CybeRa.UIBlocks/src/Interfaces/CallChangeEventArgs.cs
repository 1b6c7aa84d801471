/*
 * Event arguments carrying one eCallChange value, set by the constructor and read-only afterwards,
 * telling handlers whether a call was added or stopped.
 */
using System;


namespace CybeRa.UIBlocks.Interfaces
{
    public class CallChangeEventArgs : EventArgs
    {
        private eCallChange callChange;

        public eCallChange CallChange
        {
            get
            {
                return callChange;
            }
        }

        public CallChangeEventArgs(eCallChange callChange)
        {
            this.callChange = callChange;
        }
    }
}
