/*
 * Event data holding one block name string, which can be set through the constructor or changed
 * later through the property.
 */
using System;

namespace CybeRa.UIBlocks.DeviceState.Forms.Blocks
{
    public class RefreshBlockEventArg : EventArgs
    {
        private string _BlockName;
        public string BlockName 
        { 
            get 
            { 
                return _BlockName;  
            } 
            set
            {
                _BlockName = value;
            }
        }

        public RefreshBlockEventArg()
        {
            // The parameterless constructor starts with an empty name rather than null.
            _BlockName = string.Empty;
        }

        public RefreshBlockEventArg(string aBlockName)
        {
                _BlockName = aBlockName;                 
        }    
    }
}
