/*
 * One message line of an SMS chat view, holding its direction, text, sender and time, all set by
 * the constructor; only Type can be changed later. Contact shows the sender for received messages
 * and "Me" for sent ones. Time is a display string, while DTime keeps the full DateTime.
 */
using System;



namespace CybeRa.UIBlocks.Interfaces
{
    public class cSmsChatListItem
    {
        private bool received;
        public bool Received
        {
            get { return received; }
        }

        public string Contact
        {
            get
            {
                if (received)
                {
                    return sender;
                }
                else
                {
                    return "Me";
                }
            }
        }

        private string text;
        public string Text
        {
            get { return text; }
        }

        private DateTime time;   // used for sorting of message, so don't touch!
        public string Time
        {
            get { return time.ToString("yyyy-MM-dd HH:mm"); }
        }

        /// <summary>
        /// Stored for sent messages as well, but only read through Contact when received is true.
        /// </summary>
        private string sender;

        private eSmsChatListItemContactType type;

        public eSmsChatListItemContactType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Keeps full precision, unlike Time, whose minute-level string cannot order two messages
        /// sent within the same minute.
        /// </summary>
        public DateTime DTime
        {
            get { return time; }
        }


        public cSmsChatListItem(bool received, string sender, string text, DateTime time)
        {
            this.received = received;
            this.sender = sender;
            this.text = text;
            this.time = time;
        }
    }
}
