using System;

namespace CybeRa.UIBlocks.SmsManager
{
    /// <summary>
    /// Messages shown in the browser and how many of them are selected; -1 for both when no
    /// folder is shown.
    /// </summary>
    public class MessageCountEventArgs : EventArgs
    {
        private int allMessagesCount;
        private int selectedMessagesCount;

        public MessageCountEventArgs(int allMessagesCount, int selectedMessagesCount)
        {
            this.allMessagesCount = allMessagesCount;
            this.selectedMessagesCount = selectedMessagesCount;
        }

        public int AllMessagesCount
        {
            get { return allMessagesCount; }
        }

        public int SelectedMessagesCount
        {
            get { return selectedMessagesCount; }
        }
    }
}
