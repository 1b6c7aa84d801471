/*
 * A single shared instance holds the text manager and the currently selected port, so separate
 * parts of the UI read the same values. The network connection code writes PortInfo during its
 * modem search, and other code reads it afterwards. GetText forwards to the text manager, so
 * TextManager must be set before any text is requested.
 */
using System;
using CybeRa.UIBlocks.TextManager;
using SOLRITOR.IO.SerialPort;
using SOLRITOR.Devices;
using SOLRITOR.IO;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    public class cInterfaces
    {
        #region Public Fields
        /// <summary>
        /// Created when the type is first used; the constructor is also public, so other instances
        /// can exist apart from this one.
        /// </summary>
        private static readonly cInterfaces v_instance = new cInterfaces();

        public static cInterfaces Instance
        {
            get { return v_instance; }
        }
        #endregion Public Fields

        #region Public Functions        
        public cInterfaces()
        {
        }
        #endregion Public Functions
        #region Public Properties
        private iTextManager textManager;
        public iTextManager TextManager
        {
            get
            {
                return textManager;
            }
            set { textManager = value; }
        }

        private iPortInfo portInfo;
        /// <summary>
        /// Null until a modem search stores a match, and reset to null at the start of each new
        /// search.
        /// </summary>
        public iPortInfo PortInfo
        {
            get
            {
                return portInfo;
            }
            set
            {
                portInfo = value;
            }
        }

        #endregion Public Properties

        #region Public Access functions
        /// <summary>
        /// Passes the text id straight to the text manager and returns its result unchanged.
        /// </summary>
        public string GetText(String _text_id)
        {
            return (textManager.GetText(_text_id));
        }



        #endregion Public Access functions
    }
}
