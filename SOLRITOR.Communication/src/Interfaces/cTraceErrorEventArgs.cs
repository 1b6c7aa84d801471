/*
 * Event data carrying one trace error message, set at construction and read-only through Text.
 */
using System;

namespace SOLRITOR.Communication.Interfaces
{
	public class cTraceErrorEventArgs : System.EventArgs
	{
        private string text;

        public cTraceErrorEventArgs(string _text) { text = _text; }

        public string Text {
            get { return text; }
        }
	}
}
