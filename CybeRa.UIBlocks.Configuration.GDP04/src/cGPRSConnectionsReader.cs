/*
 * Loads an XML library of GPRS connection settings once, at construction, and fills Windows Forms
 * combo boxes from it: first with country names, then, for a chosen country, with connection
 * parameter objects. The constructor sets a ready flag that both fill methods check first; if
 * loading failed, they return false without touching the combo box. Each fill method walks the
 * fixed element path GPRSConnectionLibrary, Countries, Country, and returns false if any attribute
 * it reads is missing.
 */
using System.Windows.Forms;
using System.Xml;

namespace CybeRa.UIBlocks.Configuration.GDP04
{
    /// <summary>
    /// Holds one connection's settings read from a GPRSConnection element; ToString returns Text,
    /// so a combo box shows that text as the item's label.
    /// </summary>
    public class sGPRSConnectionParameters
    {
        public string Text;
        public string APN;
        public string Name;
        public string Password;
        public override string ToString()
        {
            return Text;
        }
    }
    public class cGPRSConnectionsReader
    {
        XmlDocument v_GPRSConnectionsXML;
        bool v_ready;
        public bool Ready
        {
            get { return v_ready; } 
        }
        public cGPRSConnectionsReader(string _fileName)
        {
            try
            {
                v_GPRSConnectionsXML = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities named in the
                // file.
                v_GPRSConnectionsXML.XmlResolver = null;
                v_GPRSConnectionsXML.Load(_fileName);
                v_ready = true;
            }
            catch
            {
                // Any load failure, such as a missing file or malformed XML, leaves Ready false,
                // and both fill methods then return false.
                v_ready = false;
            }
        }
        public bool FillCountryComboBox(ComboBox _comboBox)
        {
            if (!v_ready)
            {
                return false;
            }

            try
            {
                foreach (XmlNode _node in v_GPRSConnectionsXML.ChildNodes)
                {
                    if (_node.Name == "GPRSConnectionLibrary")
                    {
                        foreach (XmlNode _node02 in _node.ChildNodes)
                        {
                            if (_node02.Name == "Countries")
                            {
                                foreach (XmlNode _node03 in _node02.ChildNodes)
                                {
                                    if (_node03.Name == "Country")
                                    {
                                        // Items are appended, not replaced, so calling this twice
                                        // without clearing the combo box lists each country twice.
                                        _comboBox.Items.Add(_node03.Attributes["name"].Value.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        public bool FillProviderComboBox(ComboBox _comboBox, string _countryname)
        {
            if (!v_ready)
            {
                return false;
            }

            try
            {
                foreach (XmlNode _node in v_GPRSConnectionsXML.ChildNodes)
                {
                    if (_node.Name == "GPRSConnectionLibrary")
                    {
                        foreach (XmlNode _node02 in _node.ChildNodes)
                        {
                            if (_node02.Name == "Countries")
                            {
                                foreach (XmlNode _node03 in _node02.ChildNodes)
                                {
                                    // Unlike the country fill, this does not check the element
                                    // name. Any child of Countries that has no name attribute
                                    // throws here, including a comment node, which has no
                                    // attributes. The method then returns false.
                                    if (_node03.Attributes["name"].Value.ToString() == _countryname)
                                    {
                                        foreach (XmlNode _node04 in _node03.ChildNodes)
                                        {
                                            if (_node04.Name == "GPRSConnections")
                                            {

                                                foreach (XmlNode _node05 in _node04.ChildNodes)
                                                {
                                                    if (_node05.Name == "GPRSConnection")
                                                    {
                                                        sGPRSConnectionParameters _parameters = new sGPRSConnectionParameters();
                                                        _parameters.APN = _node05.Attributes["apn"].Value.ToString();
                                                        _parameters.Text = _node05.Attributes["text"].Value.ToString();
                                                        _parameters.Name = _node05.Attributes["name"].Value.ToString();
                                                        _parameters.Password = _node05.Attributes["password"].Value.ToString();
                                                        // The whole parameters object is added. The combo
                                                        // box shows its Text, and the caller can cast the
                                                        // selected item back to read APN, Name and Password.
                                                        _comboBox.Items.Add(_parameters);
                                                    }
                                                }

                                            }
                                        }                                       
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Items added before the failure stay in the combo box, so a false result can
                // leave a partial list.
                return false;
            }

            return true;
        }
    }
}
