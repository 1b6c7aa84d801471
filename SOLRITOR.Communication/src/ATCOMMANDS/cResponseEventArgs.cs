using System;

namespace SOLRITOR.Communication.ATCOMMANDS
{
    /// <summary>
    /// Argumenty udalosti - prijata odpoved na kterykoliv prikaz.
    /// </summary>
    public class cResponseEventArgs : EventArgs
    {
        public bool Processed
        {
            set
            {
                processed = value;
            }
        }

        private bool processed = false;
        private string data = "";

        public string Data
        {
            get { return data; }
        }

        public cResponseEventArgs(string _data)
        {
            data = _data;
        }
    }

    /// <summary>
    /// Argumenty udalosti - prijata odpoved na prikaz AT- definovana uzivatelem.
    /// napr. AT+PTR=_d<idx>,"c<data>" vrátí +PTR:<idx>,"data"
    /// </summary>
    public class cRequestedResponseEventArgs : EventArgs
    {

        private string id;
        private string data;

        public string Id
        {
            get { return id; }
        }

        public string Data
        {
            get { return data; }
        }

        /// <summary>
        /// Expects at least two elements, id first and then data; a shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public cRequestedResponseEventArgs(string[] _input)
        {
            id = _input[0];
            data = _input[1];
        }
    }
}
