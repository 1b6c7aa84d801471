using System;

namespace CybeRa.UIBlocks.SmsManager
{
    /// <summary>
    /// A reply written in the SMS chat: its text and the number to send it to.
    /// </summary>
    public class SmsChatReplyEventArgs : EventArgs
    {
        private string text;
        private string number;

        public SmsChatReplyEventArgs(string text, string number)
        {
            this.text = text;
            this.number = number;
        }

        public string Text
        {
            get { return text; }
        }

        public string Number
        {
            get { return number; }
        }
    }
}
