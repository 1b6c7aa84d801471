using System;
using System.Xml;
using System.Xml.Serialization;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.Configuration;
using System.Collections;
using System.Xml.Schema;

/*
 * cParameterList
 * Class to save and load the parameters of the nodes.
 */
namespace CybeRa.UIBlocks.Configuration
{
  /// <summary>
  /// Custom XML form: a flat list of Parameter elements whose attributes are encoded with
  /// XmlConvert.EncodeName.
  /// </summary>
  public class cParameterList : IXmlSerializable
  {
    iTextManager textManager;
    Hashtable parameters = new Hashtable();  // All parameters collection

    /*Constructor*/
    public cParameterList() { }

    /*
     * Indexer
     * Allow to access to the parameters by device, group and parameterId.
     */
    public cParameter this[iDevice _device, String _groupId, String _paramId]
    {
      // Returns null when no parameter exists for the key.
      get { return this.parameters[cBaseParameter.GENERATE_KEY(_device, _groupId, _paramId)] as cParameter; }
      set
      {
        // Adds a new key, or replaces the value already stored under that key.
        if (this.parameters[cBaseParameter.GENERATE_KEY(_device, _groupId, _paramId)] == null)
          this.parameters.Add(cBaseParameter.GENERATE_KEY(_device, _groupId, _paramId), value);
        else
          this.parameters[cBaseParameter.GENERATE_KEY(_device, _groupId, _paramId)] = value;  // Repeated?
      }
    }

    /*
     * Collection
     * Property to return the list of parameters.
     */
    public System.Collections.ICollection Collection
    {
      get { return this.parameters.Values; }
    }

    /*
     * Count
     * Property to know the number of parameters in the collection
     */
    public Int32 Count
    {
      get { return this.parameters.Count; }
    }

    /*
     * SetTextManager
     * Method to set the text manager with the default texts.
     */
    public void SetTextManager(iTextManager _textManager)
    {
      this.textManager = _textManager;
    }

    /*
     * GetSchema
     * Interface IXmlSerializable.
     */
    public XmlSchema GetSchema()
    {
      return null;
    }

    /*
     * ReadXml
     * Interface IXmlSerializable.
     */
    public void ReadXml(XmlReader reader)
    {
      

      // Reads all remaining nodes and keeps only the elements named "Parameter".
      while (reader.Read())
      {
        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "Parameter"))
        {
          String devId = XmlConvert.DecodeName(reader.GetAttribute("devid"));
          String groupId = XmlConvert.DecodeName(reader.GetAttribute("groupid"));
          String parameterId = XmlConvert.DecodeName(reader.GetAttribute("paramid"));
          // An unknown type name makes Enum.Parse throw, and Load then falls back to an empty
          // list.
          eParameterType paramType = (eParameterType)Enum.Parse(typeof(eParameterType), XmlConvert.DecodeName(reader.GetAttribute("type")));

          // A missing version attribute gives null, which Convert.ToInt32 turns into 0.
          Int32 paramVersion = Convert.ToInt32(XmlConvert.DecodeName(reader.GetAttribute("version")));
          
          Object objValue;
          switch (paramType)
          {
            case eParameterType.String:
              objValue = XmlConvert.DecodeName(reader.GetAttribute("value"));
              break;
            case eParameterType.Bool:
              Boolean boolValue;
              // A value that is not "true" or "false" gives null, and the parameter is skipped.
              if (Boolean.TryParse(XmlConvert.DecodeName(reader.GetAttribute("value")), out boolValue))
                objValue = boolValue;
              else
                objValue = null;
              break;
            case eParameterType.Int:
              try
              {
                objValue = Convert.ToInt32(XmlConvert.DecodeName(reader.GetAttribute("value")));
              }
              catch
              {
                objValue = null;
              }
              break;
            // Types other than hex, boolean and integer are never loaded.
            default:
              objValue = null;  // Do not read this parameters
              break;
          }

          // Store parameters
          if (objValue != null)
          {
            cParameter param = new cParameter();
            param.LoadParameter(devId, groupId, parameterId, paramVersion, paramType);
            param.Value = objValue;
            // Add throws on a duplicate key, which makes the whole load fall back to empty.
            this.parameters.Add(param.Key, param);
          }
        }

      }
      
    }

    /*
     * WriteXml
     * Interface IXmlSerializable
     */
    public void WriteXml(XmlWriter writer)
    {
      // Write all parameters
      IDictionaryEnumerator paramEnumerator = this.parameters.GetEnumerator();
      while (paramEnumerator.MoveNext())
      {
        cParameter param = paramEnumerator.Value as cParameter;

        // Parameters of type Void hold no value and are never written to the file.
        if (param.ParamType == eParameterType.Void)
          continue;

        writer.WriteStartElement("Parameter");

        writer.WriteAttributeString("devid", XmlConvert.EncodeName(param.DevId));
        writer.WriteAttributeString("groupid", XmlConvert.EncodeName(param.GroupId));
        writer.WriteAttributeString("paramid", XmlConvert.EncodeName(param.ParamId));
        writer.WriteAttributeString("type", XmlConvert.EncodeName(param.ParamType.ToString()));
        writer.WriteAttributeString("version", XmlConvert.EncodeName(param.ParamVersion.ToString()));

        // Force Integer type to save as Int32
        if (param.ParamType == eParameterType.Int)
          writer.WriteAttributeString("value", XmlConvert.EncodeName(Convert.ToInt32(param.Value).ToString()));
        else
          writer.WriteAttributeString("value", XmlConvert.EncodeName(Convert.ToString(param.Value)));

        writer.WriteEndElement();
      }
    }

  }

}
