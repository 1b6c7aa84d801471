/*
 * A message with an id, a text and a list of recipient numbers. NumberString is a semicolon-joined
 * view of that same list, and setting it rebuilds the list. The copy constructor and CloneBase
 * both go through NumberString, so each copy gets its own list instead of sharing the source's.
 */
using System;
using System.Collections.Generic;

namespace CybeRa.UIBlocks.Interfaces
{
    public class cMessageBase : iMessageBase
    {
        /// <summary>
        /// Reads -1 until an id is assigned.
        /// </summary>
        protected long id = -1;
        public long ID
        {
            get { return id; }
            set { id = value; }
        }
        protected string text = "";
        public string MessageText
        {
            get { return text; }
            set { text = value; }
        }
        protected List<string> numberList = new List<string>();
        public List<string> NumberList
        {
            get { return numberList; }
            set { numberList = value; }
        }
        /// <summary>
        /// Example: the list ["123","456"] reads as "123;456", and an empty list reads as "".
        /// </summary>
        public string NumberString
        {
            get
            {
                string[] numbers = new string[numberList.Count];
                numberList.CopyTo(numbers);
                return String.Join(";", numbers);
            }
            set
            {
                // The list is cleared first, so null or empty input leaves it empty.
                numberList.Clear();
                if (value == null)
                    return;
                // Example: " 123;;456" is trimmed to "123;;456" and split into "123", "" and
                // "456". The empty part is skipped, leaving ["123","456"]. Each kept part is
                // trimmed after the length check.
                string[] address_parts = value.Trim(new char[] { ' ' }).Split(new char[] { ';' });
                foreach (string number in address_parts)
                {
                    if (number.Length > 0)
                        numberList.Add(number.Trim());
                }
            }
        }
        public cMessageBase()
        {

        }
        public cMessageBase(iMessageBase msg)
        {
            this.id = msg.ID;
            this.text = msg.MessageText;
            // Going through the setter fills this instance's own list rather than reusing the
            // source's.
            this.NumberString = msg.NumberString;
        }
        public iMessageBase CloneBase()
        {
            // Always creates a plain cMessageBase, so data belonging to a subclass is not copied.
            iMessageBase clone = new cMessageBase();
            clone.ID = this.id;
            clone.MessageText = this.text;
            clone.NumberString = this.NumberString;
            return clone;
        }
    }
}
