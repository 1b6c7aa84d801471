/*
 * Pairs one device info value with the parameter text found between its name's semicolon and
 * colon; both are set once and are read-only.
 */
namespace SOLRITOR.Communication.OBEX
{
    public class cInfoProperty
    {
        private cPropertyParameters parameters;
        private string value;

        public cInfoProperty(cPropertyParameters _parameters, string _value)
        {
            parameters = _parameters;
            value = _value;
        }

        public cPropertyParameters Parameters
        {
            get { return parameters; }
        }

        public string Value
        {
            get { return value; }
        }
    }
}
