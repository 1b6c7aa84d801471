/*
 * Event argument carrying one string, fixed at construction and readable through Value.
 */
using System;
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks.SmsRepository
{
    public class StringEventArgs : EventArgs
    {
        public string Value
        {
            get { return this.value; }
        }
        private string value;

        public StringEventArgs(string value)
        {
            this.value = value;
        }
    }
}
