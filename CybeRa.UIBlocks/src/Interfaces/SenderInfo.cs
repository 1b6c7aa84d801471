/*
 * Holds the results of sending messages to phone numbers. MessageSendingResult collects the
 * numbers that succeeded and failed in two lists. SenderDoneEventArgs reports one number's outcome
 * to event handlers.
 */
using System;
using System.Collections.Generic;

namespace CybeRa.UIBlocks.Interfaces
{
    public class MessageSendingResult
    {
        /// <summary>
        /// maxCapacity only presizes both lists, so they still grow past it. A negative value makes
        /// the List constructor throw.
        /// </summary>
        public MessageSendingResult(int maxCapacity)
        {
            numbersSucceeded = new List<string>(maxCapacity);
            numbersFailed = new List<string>(maxCapacity);
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers add entries to it directly.
        /// </summary>
        public List<string> NumbersSucceeded { get { return numbersSucceeded; } }

        public List<string> NumbersFailed { get { return numbersFailed; } }

        private List<string> numbersSucceeded;
        private List<string> numbersFailed;
    }

    public class SenderDoneEventArgs : EventArgs
    {
        private string number;
        private SendResult result;
        private int more;

        public string Number
        {
            get { return number; }
        }

        public SendResult Result
        {
            get { return result; }
        }

        public int More
        {
            get { return more; }
        }

        public SenderDoneEventArgs(string number, SendResult result, int more)
        {
            this.number = number;
            this.result = result;
            this.more = more;
        }
    }
}
