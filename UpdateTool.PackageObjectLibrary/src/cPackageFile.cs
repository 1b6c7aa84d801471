#region Using directives

using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

#endregion


namespace UpdateTool.PackageObjectLibrary
{
	
	/// <summary>
	/// cPacketFile.
	/// </summary>
	[Serializable]
	public class cPackageFile : IComparable
	{

		#region private members

		private ePackageType type;
		private string text;
		private string description;
		private bool anounceUpdate;
		private string fileNameAndPath;
		private ePackageLocation location;
		/// <summary>
		/// New packages default to the newest format version, so CompareFilter uses regular
		/// expressions unless a loaded file sets an older version.
		/// </summary>
		private ePackageVersion version = ePackageVersion.v_3_0_0_3;
	  private cIdentificators identificators = new cIdentificators();
		private cMemoryArray memoryArray = new cMemoryArray();
        /// <summary>
        /// Stays -1 until an administrator assigns an id; it is not serialized, so it resets to -1
        /// on every load.
        /// </summary>
        private int id = -1;
        private object contect;

		#endregion

		/// <summary>
		/// Initializes a new instance of the cPackageFile class.
		/// </summary>
		public cPackageFile()
		{
		}

        #region public properties

        public ePackageVersion Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

		public ePackageType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}

		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		public bool AnounceUpdate
		{
			get { return this.anounceUpdate; }
			set { this.anounceUpdate = value; }
		}

  	public cMemoryArray MemoryArray
		{
			get { return this.memoryArray; }
			set { this.memoryArray = value; }
		}

	  public cIdentificators Identificators
	  {
      get { return this.identificators; }
      set { this.identificators = value; }
	  }

        /// <summary>
        /// Sum of the sizes of all EXTERNAL_FLASH regions; INTERNAL_FLASH and SDCARD regions are
        /// not counted, and an empty array gives 0.
        /// </summary>
        public int ExternalMemorySize
        {
            get 
            {
                int size = 0;
                foreach (cMemory mem in this.memoryArray)
                {
                    if (mem.Type == eMemoryType.EXTERNAL_FLASH)
                        size += mem.Size;
                }
                return size;
            }
        }

        /// <summary>
        /// Sum of the sizes of all INTERNAL_FLASH regions; regions of 100 and 28 give 128.
        /// </summary>
        public int InternalMemorySize
        {
            get 
            {
                int size = 0;
                foreach (cMemory mem in this.memoryArray)
                {
                    if (mem.Type == eMemoryType.INTERNAL_FLASH)
                        size += mem.Size;
                }
                return size;
            }
        }

        #endregion

		#region sof properties

		/// <summary>
		/// package file location
		/// not serialized
		/// </summary>
    [XmlIgnore]
		public ePackageLocation Location
		{
			get { return this.location; }
			set { this.location = value; }
		}

		/// <summary>
		/// package file name and path
		/// not serialized
		/// </summary>
    [XmlIgnore]
		public string FileNameAndPath
		{
			get { return this.fileNameAndPath; }
			set { this.fileNameAndPath = value; }
		}

		/// <summary>
		/// Returns only file name of package
		/// </summary>
		public string FileName
		{
			get 
			{ 
				// Returns an empty string instead of letting FileInfo throw when no path has been
				// set.
				if (this.fileNameAndPath == null)
					return "";

				FileInfo fi = new FileInfo(this.fileNameAndPath);
				return fi.Name;
			}
		}

		/// <summary>
		/// Returns only file path of package
		/// </summary>
		public string FilePath
		{
			get 
			{ 
				// Unlike FileName this has no null check, so reading it before FileNameAndPath is
				// set throws.
				FileInfo fi = new FileInfo(this.fileNameAndPath);
				return fi.DirectoryName;
			}
		}

		public string PreGeneratedFileName
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Id for package administration purpose
		/// not serialized
		/// </summary> 
    [XmlIgnore]
		public int Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		/// <summary>
		/// content of package
		/// not serialized
		/// </summary>
    [XmlIgnore]
		public object Contect
		{
			get { return this.contect; }
			set { this.contect = value; }
		}

		#endregion

		#region public methods

		public override string ToString()
		{
			return this.Text;
		}

		/// <summary>
		/// Serializes the package to FileNameAndPath
		/// </summary>
		/// <param name="_doNotEncode">if true, package is stored without encoding</param>
		/// <param name="errorDescription">if saving fails, error description is here</param>
		public bool Save(bool _doNotEncode, out string errorDescription)
		{
			// The path is read once so the stream is opened for one fixed file even if the
			// property changes during serialization.
			string FileNameAndPath = this.FileNameAndPath;
			errorDescription = "";

			bool result;
			try
			{
				// FileMode.Create truncates any existing file, so a failed serialization leaves a
				// damaged or empty file behind.
				FileStream fs = new FileStream(FileNameAndPath, FileMode.Create, FileAccess.ReadWrite);
				try
				{
					// The flag is inverted: encoding is on unless the caller asks for a plain
					// file.
					result = cPackageSerializer.Serialize(typeof(cPackageFile), this, fs, !_doNotEncode);
					
					// file is open
          
					if (!result)
						errorDescription = "Serialization failed";
				}
				finally
				{
					// close file and save to disk
					fs.Close();
				}
			}
			catch (Exception e)
			{
				// failed to open file, serialization failed
				result = false;
				errorDescription = e.Message;
			}

			return result;
		}

    /// <summary>
    /// Method returns all packages for production from xml file defined by _sourceFilePath
    /// </summary>
    /// <param name="_sourceFilePath">path to xml file with production definition</param>
    /// <param name="_dataPath">path is dup packages directory</param>
    public static ArrayList GetProductionFirmware(string _sourceFilePath, string _dataPath, out bool _factoryReset, out bool _writeDeviceVariableIdents)
    {
      ArrayList result = new ArrayList();
      XmlNode listNode = null;

      // open production xml file
      XmlDocument doc = new XmlDocument();
      // Without a resolver, external DTDs and entities in the production file are not fetched.
      doc.XmlResolver = null;
      Stream stream;
      try
      {
        stream = new FileStream(_sourceFilePath, FileMode.Open, FileAccess.Read);
      }
      catch (FileNotFoundException)
      {
        // FileNotFoundException derives from IOException, so it must be caught first to keep its
        // own message.
        throw new ArgumentException("file not found in application directory");
      }
      catch (IOException)
      {
        throw new ArgumentException("can not access the file");
      }
      catch (Exception)
      {
        throw new ArgumentException("can not open the file");
      }

      // load xml file
      try
      {
        doc.Load(stream);
        // The stream is closed only after a successful load; on an XML error it stays open until
        // collected.
        stream.Close();
      }
      catch(XmlException)
      {
        throw new ArgumentException("XML format error");
      }

		  // get production list node
      foreach (XmlNode subNode in doc.ChildNodes)
      {
        // Only top-level nodes are searched, case-insensitively; if several match, the last one
        // wins.
        if (subNode.Name.ToUpper() == "PRODUCTION")
          listNode = subNode;
      }

      if (listNode == null)
        throw new ArgumentException("PRODUCTION node not found");

      // get factory_reset attribute
      XmlAttribute attr;
      int ivalue;

      // A missing or non-numeric value means no factory reset; any positive number turns it on.
      if ((listNode.Attributes["factoryreset"] != null) && int.TryParse(listNode.Attributes["factoryreset"].Value, out ivalue))
        _factoryReset = ivalue > 0;
      else
        _factoryReset = false;

      // get device_variable_idents attribute
      if ((listNode.Attributes["device_variable_idents"] != null) && int.TryParse(listNode.Attributes["device_variable_idents"].Value, out ivalue))
        _writeDeviceVariableIdents = ivalue > 0;
      else
        _writeDeviceVariableIdents = true;

      // load the packages
      foreach (XmlNode subNode in listNode)
      {
        if (subNode.Name.ToUpper() != "PACKAGE")
          continue;

        attr = subNode.Attributes["filename"];
        if (attr == null)
          throw new ArgumentException("PACKAGE attribute FILENAME not found");

        cPackageFile pf;
		    try
		    {
          // The file name is appended to _dataPath as is, so _dataPath must end with a directory
          // separator.
          pf = (cPackageFile)cPackageSerializer.Deserialize(_dataPath + attr.Value.ToString(), typeof(cPackageFile));
          // Only the relative file name is stored, not the full path used for loading.
          pf.FileNameAndPath = attr.Value.ToString();
		    }
		    catch (Exception)
		    {
          // Any load failure stops the whole list; packages already read are discarded.
          throw new ArgumentException(String.Format("PACKAGE {0} can not be loaded", attr.Value));	
				}

        // add package file to arraylist
        result.Add(pf);
      }

		  return result;
    }

		/// <summary>
		/// Method compares two cPackageFile for case update version. Larger index indicates higher priority of firmware version convenient.
		/// </summary>
		/// <param name="other">object to compare with us</param>
		/// <returns>returns 0 if versions are same, 1 if this object has lower priority, -1 if this object has higher priority</returns>
		public int CompareTo(object other)
		{
			// A null argument also fails the type test and throws here rather than returning a
			// value.
			if (!(other is cPackageFile))
				throw new ArgumentException("CompareTo wrong object type called");

			cPackageFile c = other as cPackageFile;

			// first comare types, have to be same to compare next conditions
			// larger index means higher priority - same as package type enum definition
			if (this.type < c.Type)
				return 1;
			else if (this.type > c.Type)
				return -1;

			int idx1 = -1;
			int idx2 = -1;
			// Both counters are looked up with this package's type; the types are equal at this
			// point, so either works.
			idx1 = (this.Identificators == null)?-1:this.Identificators.GetUpdateCounter(this.type);
			idx2 = (c.Identificators == null) ? -1 : c.Identificators.GetUpdateCounter(this.type);

			// A higher update counter sorts first; counters 5 and 3 give -1, so sorting puts the
			// newest update at the front.
			if (idx1 < idx2)
				return 1;
			else if (idx1 == idx2)
				return 0;
			else
				return -1;
		}

		#endregion
	}

	/// <summary>
	/// List of available packages
	/// </summary>
	public class cPackageFileList : List<cPackageFile>
	{
	}
}
