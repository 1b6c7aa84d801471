using System;
using System.IO;
using System.Xml;
using System.Threading;
using System.Xml.Serialization;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using CybeRa.UIBlocks.TextManager;
using CybeRa.UIBlocks.Interfaces.Configuration;

/*
 * cConfigurationFile
 * Class to save and load parameters to/from a XML file.
 */
namespace CybeRa.UIBlocks.Configuration
{
  /// <summary>
  /// Reads and writes the cParameterList XML file, serialising access through a named mutex.
  /// </summary>
  public class cConfigurationFile
  {
    /// <summary>
    /// "Local\\" scope shares the mutex only between processes in the same session.
    /// </summary>
    private Mutex cfgFileMutex;  // Mutex to coordinate conflict about saving configuration from more than one app.
    private String filePath;  
    private cParameterList parameters;  // List of all parameters.
    private XmlSerializer xmlSerializer = new XmlSerializer(typeof(cParameterList));  // XML serializer-deserializer.

    /*Constructor*/
    public cConfigurationFile(String _filePath)
    {
      this.filePath = _filePath;
      // The mutex is created unowned; each Load and Save takes it and releases it.
      this.cfgFileMutex = new Mutex(false, "Local\\CYBERA.CFGFILE{244ECABE-F9CA-4599-B19D-4F2B854DC990}");  // Global guid to share it with all processes
    }

    /*Destructor*/
    ~cConfigurationFile()
    {
      // Runs on the finalizer thread, so the handle closes only when this object is collected.
      this.cfgFileMutex.Close();
    }

    /*
     * Parameters
     * Property of the parameters readed from the configuration file.
     */
    public cParameterList Parameters
    {
      get { return this.parameters; }
    }

    /*
     * Load
     * Method to load the parameters from the configuration file.
     */
    public void Load()
    {
      // Ask for mutex
      this.cfgFileMutex.WaitOne();

      try
      {
        // Check if the file exists
        FileInfo file = new FileInfo(this.filePath);
        // A missing file gives an empty list, but a missing directory throws
        // DirectoryNotFoundException.
        if (!file.Exists)
        {
          // Check if the directory exists
          if (!file.Directory.Exists)
            throw new System.IO.DirectoryNotFoundException();
          
          // Default configuration
          this.parameters = new cParameterList();  // Empty parameters
        }
        else
        {
          // Read file
          try
          {
            // A new serializer is made on every load.
            this.xmlSerializer = new XmlSerializer(typeof(cParameterList));
            using (System.IO.FileStream xmlFile = new FileStream(this.filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
              try
              {
                this.parameters = (cParameterList)this.xmlSerializer.Deserialize(xmlFile);
              }
              catch (Exception)
              {
                // Any deserialisation error silently falls back to an empty list, so the previous
                // values are lost.
                this.parameters = new cParameterList();
              }
            }
          }
          catch (XmlException)
          {
            // Default configuration
            this.parameters = new cParameterList();
          }
        }
      }
      finally
      {
        //Release the Mutex
        this.cfgFileMutex.ReleaseMutex();
      }
    }

    /*
     * Save
     * Method to save the configuration of the file using the parameters property read/writen.
     */
    public bool Save()
    {
      // Ask for mutex
      this.cfgFileMutex.WaitOne();
      
      try
      {
        // FileMode.Create truncates the file first and FileShare.None blocks other readers while
        // writing.
        using (System.IO.FileStream xmlFile = new FileStream(this.filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
        {
          this.xmlSerializer.Serialize(xmlFile, this.parameters);
        }
      }
      catch
      {
        // Any failure is reported only as false; the exception is dropped.
        return false;
      }
      finally
      {
        // Release the Mutex
        this.cfgFileMutex.ReleaseMutex();
      }

      return true;
    }

  }

}
