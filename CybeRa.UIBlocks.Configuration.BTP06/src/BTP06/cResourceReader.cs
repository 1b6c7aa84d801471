using System;
using System.Text;

namespace CybeRa.UIBlocks.Configuration.BTP06
{
    /// <summary>
    /// Class cResourceReader.
    /// </summary>
    public class cResourceReader
    {
        /// <summary>
        /// The v_comDeviceInfo
        /// </summary>
        private SOLRITOR.IO.iSolriTorPortInfo v_comDeviceInfo;
        /// <summary>
        /// Gets or sets the com device information.
        /// </summary>
        /// <value>The com device information.</value>
        public SOLRITOR.IO.iSolriTorPortInfo ComDeviceInfo
        {
            get
            {
                return v_comDeviceInfo;
            }
            set
            {
                v_comDeviceInfo = value;
            }
        }

        /// <summary>
        /// Static object instance which points to itself
        /// </summary>
        private static readonly cResourceReader v_instance = new cResourceReader();

        /// <summary>
        /// Default constructor.
        /// </summary>
        public cResourceReader()
        {
        }

        LangSupport.TextEngine textEngine;

        /// <summary>
        /// Loaded lazily on first read, always from the embedded English table, whatever language
        /// is selected.
        /// </summary>
        public LangSupport.TextEngine TextEngine
        {
            set
            {
                textEngine = value;
            }
            get
            {
                if (textEngine == null)
                {
                    textEngine = new LangSupport.TextEngine();

                    System.Reflection.Assembly a = System.Reflection.Assembly.GetAssembly(typeof(cResourceReader));
                    // The resource name must match the embedded file's namespace path exactly; if
                    // it does not, GetManifestResourceStream returns null and building the
                    // StreamReader throws.
                    System.IO.StreamReader sr = new System.IO.StreamReader(a.GetManifestResourceStream("CybeRa.UIBlocks.Configuration.GDP04.configuration_en.trn"), System.Text.Encoding.UTF8);
                    // The reader is not closed here, and a failed load leaves textEngine set, so
                    // the next read skips loading.
                    textEngine.LoadFile(ref sr);
                }


                return textEngine;
            }
        }
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static cResourceReader Instance
        {
            get
            {
                return v_instance;
            }
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <param name="_text_id">The _text_id.</param>
        /// <returns>System.String.</returns>
        public string GetText(string _text_id)
        {
            // Every lookup goes through the property, so the first call to GetText triggers the
            // load.
            return TextEngine.GetText(_text_id);
        }
    }
}
