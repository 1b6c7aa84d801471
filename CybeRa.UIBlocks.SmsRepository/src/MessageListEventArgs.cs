/*
 * Event argument carrying a list of iMessage objects. The constructor stores the caller's list
 * reference, so later changes to that list show through MessageList.
 */
using System;
using System.Collections.Generic;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks.SmsRepository
{
    public class MessageListEventArgs : EventArgs
    {
        public List<CybeRa.UIBlocks.Interfaces.iMessage> MessageList
        {
            get {return msgList;}
        }

        private List<CybeRa.UIBlocks.Interfaces.iMessage> msgList;
        
        public MessageListEventArgs(List<CybeRa.UIBlocks.Interfaces.iMessage> msgList)
        {
            this.msgList = msgList;
        }
    }
}
