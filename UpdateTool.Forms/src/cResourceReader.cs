/*
 * Singleton that returns localized texts by id for the forms. The TextEngine is created on first
 * access by loading the embedded English translation resource as UTF-8. A caller can assign
 * another engine through the setter before that, and GetText always goes through the property, so
 * the first lookup triggers the load.
 */
using System.Text;
using System.Reflection;
using System.IO;
using LangSupport;

namespace UpdateTool.Forms
{
    public class cResourceReader
    {
        private static readonly cResourceReader v_instance = new cResourceReader();
        private TextEngine textEngine;

        //
        // CONSTRUCTORS
        //

        public cResourceReader()
        {
        }

        //
        // PROPERTIES
        //

        public TextEngine TextEngine
        {
            set { textEngine = value; }
            get
            {
                if (textEngine == null)
                {
                    textEngine = new TextEngine();
                    Assembly asm = Assembly.GetAssembly(typeof(cResourceReader));
                    StreamReader sr = new StreamReader(asm.GetManifestResourceStream("UpdateTool.Forms.Translations.updatetool_EN.transl"), Encoding.UTF8);
                    textEngine.LoadFile(ref sr);
                }

                return textEngine;
            }
        }

        public static cResourceReader Instance
        {
            get { return v_instance; }
        }

        //
        // METHODS
        //

        public string GetText(string _text_id)
        {
            return TextEngine.GetText(_text_id);
        }
    }
}
