using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using LangSupport;

namespace SOLRITOR.Devices.Configuration
{
    /// <summary>
    /// Class represents memory map that contains all configuration settings in the device.
    /// </summary>
    public abstract class cDeviceMemoryMap : iDeviceSupportChecker
    {
        /// <summary>
        /// Name of the embedded memory map schema.
        /// </summary>
        private const string XML_SCHEMA = "SOLRITOR.Devices.Configuration.memory_map.xsd";

        /// <summary>
        /// Reserved for subclasses; this class never reads it.
        /// </summary>
        protected Form phoneConfigurationForm;

        private Assembly typeAssembly;

        /// <summary>
        /// Structure containing all the device structures. All keys and values depend on the memory map file.
        /// </summary>
        private Hashtable structures = new Hashtable();
        
        /// <summary>
        /// Default constructor.
        /// </summary>
        public cDeviceMemoryMap()
        {
        }

        /// <summary>
        /// Function loads configuration structures from the file.
        /// </summary>
        /// <param name="_xmlSource">XML file containing the device memory configuration.</param>
        /// <param name="_typeAssembly">Manager that uses this functionality.</param>
        public void Load(Stream _xmlSource, Assembly _typeAssembly)
        {
            Load(_xmlSource, _typeAssembly, -1);
        }

        /// <summary>
        /// A non-negative _changeOffSet overrides every structure's "offset" attribute, placing
        /// them all one after another in that single offset area.
        /// </summary>
        public void Load(Stream _xmlSource, Assembly _typeAssembly, int _changeOffSet)
        {
            typeAssembly = _typeAssembly;

            //Open XML schema:
            Assembly myAssembly = Assembly.GetAssembly(typeof(cDeviceMemoryMap));
            // The schema is an embedded resource of this assembly, so a renamed namespace or
            // resource breaks validation.
            Stream stream = myAssembly.GetManifestResourceStream(XML_SCHEMA);
            ValidationEventHandler validationHandler = new System.Xml.Schema.ValidationEventHandler(onValidationEvent);
            // read file

            //Open the file with schema
            XmlDocument document = new XmlDocument();
            // A null resolver stops external DTDs and entities from being fetched during load.
            document.XmlResolver = null;
            try
            {
                document.Load(_xmlSource);
            }
            catch (XmlException _ex)
            {
                throw new DeviceConfException("Error in device memory map file: " + _ex.Message);
            }

            //Load the document from the file reader
            XmlReader reader;
            try
            {
                reader = XmlReader.Create(stream);
            }
            catch (XmlException)
            {
                throw new DeviceConfException("Error in memory map xsd file");
            }
            // The schema is added only after the document is loaded, so any validation happens in
            // the explicit Validate call.
            document.Schemas.Add(null, reader);

            //Validate document
            document.Validate(validationHandler);

            fillParameters(document, _changeOffSet);
        }

        /// <summary>
        /// Only errors abort; warnings are ignored. The throw escapes through Validate to the Load
        /// caller.
        /// </summary>
        private void onValidationEvent(object _sender, ValidationEventArgs _validationEventArgs)
        {
            if (_validationEventArgs.Severity == XmlSeverityType.Error)
            {
                throw new DeviceConfException("Error in device memory map file: " + _validationEventArgs.Message);
            }
        }

        /// <summary>
        /// Creates all configuration structures.
        /// </summary>
        /// <param name="_xmlSource">XML file contains all data.</param>
        private void fillParameters(XmlDocument _xmlSource, int _changeOffSet)
        {
            XmlNode destination = null;
            // Only the document's top-level children are searched; without a MEMORYMAP element
            // destination stays null and the loop below throws.
            foreach (XmlNode node in _xmlSource)
            {
                if (node.Name == "MEMORYMAP")
                {
                    destination = node;
                }
            }

            // One cursor per offset area; each tracks the next free address in that area.
            Hashtable offset = new Hashtable();
            string name;
            string type;
            ushort offSet;

            foreach (XmlNode node in destination)
            {
                if (node.Name == "STRUCTURE")
                {
                    // create new structure
                    name = node.Attributes["name"].Value;
                    type = node.Attributes["type"].Value;
                    // The map's offset attribute is used only when no override is given.
                    offSet = _changeOffSet < 0 ? /*change not defined*/
                        Convert.ToUInt16(node.Attributes["offset"].Value) : /*leave configuration*/
                    (ushort)_changeOffSet; /*change where prescribed*/

                    if (!offset.ContainsKey(offSet))
                    {
                        offset.Add(offSet, new cOffSet());
                    }

                    // compute address
                    ushort address = (offset[offSet] as cOffSet).Position;
                    // The map's "address" is relative to the end of the previous structure in the
                    // same offset area. Example: a first structure of length 10 at address 4 ends
                    // at 14; a next one with address 2 starts at 16.
                    address += Convert.ToUInt16(node.Attributes["address"].Value);

                    // create the structure
                    structures.Add(name, new cDeviceStructure(offSet, address, name, type, this.typeAssembly, new dGetMemory(this.getMemory), new dSetMemory(this.setMemory)));

                    // move mark to next free position
                    (offset[offSet] as cOffSet).Position = (ushort)(address + (structures[name] as cDeviceStructure).StructureLength);
                }
            }
        }

        /// <summary>
        /// Stops communication with the phone.
        /// </summary>
        private void stopCommunication()
        {
            // Cancellation is cooperative: the status is set and the worker is joined until it
            // checks the status between structures.
            if (communicationThread != null)
            {
                if (communicationThread.ThreadState != System.Threading.ThreadState.Stopped)
                {
                    ProcessingStatus = eProcessingStatus.Canceled;
                    this.communicationThread.Join();
                }
            }
        }

        /// <summary>
        /// Synchronously reads all configuration structures from the phone.
        /// </summary>
        private void getDeviceConfiguration()
        {
            dataLoaded = false;
            if (!getCustomMemoryATData())
            {
                this.ProcessingStatus = eProcessingStatus.Error;
                return;
            }
            // The AT custom memory is read first, then OBEX, then the structures; any failure
            // stops the sequence.
            int i = 0;
            if (!getCustomMemoryObexData())
            {
                this.ProcessingStatus = eProcessingStatus.Error;
                return;
            }
            foreach (cDeviceStructure deviceStructure in this)
            {
                i++;
                // Cancel is checked only between structures; a structure read in progress runs to
                // its end.
                if (this.ProcessingStatus == eProcessingStatus.Canceled)
                {
                    return;
                }
                if (!deviceStructure.GetStructureData())
                {
                    this.ProcessingStatus = eProcessingStatus.Error;
                    return;
                }
                // Example: the 3rd of 8 structures gives 3*100/8 = 37 percent.
                this.Percentage = (byte)((i * 100) / this.Count);
            }
            this.ProcessingStatus = eProcessingStatus.Finished;
            // Set only on full success, so map-level Changed reports false after a failed or
            // cancelled read.
            dataLoaded = true;
        }

        /// <summary>
        /// Synchronously writes all configuration structures to the phone.
        /// </summary>
        private void setDeviceConfiguration()
        {
            // customMemoryChanged is asked again before the OBEX step, so the AT write may already
            // clear it.
            if (customMemoryChanged())
            {
                if (!applyCustomMemoryATChanges())
                {
                    this.ProcessingStatus = eProcessingStatus.Error;
                    return;
                }
            }

            if (customMemoryChanged())
            {
                if (!applyCustomMemoryObexChanges())
                {
                    this.ProcessingStatus = eProcessingStatus.Error;
                    return;
                }
            }

            int i = 0;
            foreach (cDeviceStructure deviceStructure in this)
            {
                i++;
                if (this.ProcessingStatus == eProcessingStatus.Canceled)
                {
                    return;
                }
                if (!deviceStructure.ApplyChanges())
                {
                    this.ProcessingStatus = eProcessingStatus.Error;
                    return;
                }
                this.Percentage = (byte)((i * 100) / this.Count);
            }
            this.ProcessingStatus = eProcessingStatus.Finished;
        }

        protected abstract byte[] getMemory(ushort _offSet, ushort _address, ushort _structureLength);
        protected abstract bool setMemory(ushort _offSet, ushort _address, byte[] _data);
        protected abstract bool customMemoryChanged();
        protected abstract bool applyCustomMemoryObexChanges();
        protected abstract bool applyCustomMemoryATChanges();
        protected abstract bool getCustomMemoryObexData();
        protected abstract bool getCustomMemoryATData();
        protected abstract string[] getSupportedDevices();
        protected abstract ushort[] getSupportedVersions();

        #region thread synchronized public members

        /// <summary>
        /// Gets/sets percentage processed work.
        /// </summary>
        public byte Percentage
        {
            get
            {
                byte result;
                // Locking on this serializes status and percentage between the worker and UI
                // threads.
                lock (this)
                {
                    result = processingPercentage;
                }
                return result;
            }
            set
            {
                lock (this)
                {
                    processingPercentage = value;
                }
            }
        }

        /// <summary>
        /// Gets/sets processed work status.
        /// </summary>
        public eProcessingStatus ProcessingStatus
        {
            get
            {
                eProcessingStatus result;
                lock (this)
                {
                    result = processingStatus;
                }
                return result;
            }
            set
            {
                lock (this)
                {
                    processingStatus = value;
                    // Setting Running also resets progress to 0.
                    if (value == eProcessingStatus.Running)
                    {
                        processingPercentage = 0;
                    }
                }
            }
        }

        #endregion

        // thread safety members
        private byte processingPercentage;
        private eProcessingStatus processingStatus;

        /// <summary>
        /// Thread used for communication with the phone.
        /// </summary>
        private Thread communicationThread;

        /// <summary>
        /// Determines if the data have been synchronously loaded from a device.
        /// If so, we know how to properly interpret 'Changed' property.
        /// </summary>
        private bool dataLoaded;

        /// <summary>
        /// Enumerator support.
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Enumerates in hashtable order, not in map file order.
            return structures.Values.GetEnumerator();
        }

        /// <summary>
        /// Number of device structures.
        /// </summary>
        public int Count
        {
            get
            {
                return structures.Count;
            }
        }

        /// <summary>
        /// Gets all data changed/unchanged status.
        /// </summary>
        public bool Changed
        {
            get
            {
                // Until a full read succeeds, the map reports no changes whatever the structures
                // hold.
                if (!dataLoaded)
                {
                    return false;
                }
                foreach (cDeviceStructure structure in structures.Values)
                {
                    if (structure.Changed)
                    {
                        return true;
                    }
                }
                return customMemoryChanged();
            }
        }

        /// <summary>
        /// Gets a structure specified by the specified name.
        /// </summary>
        public cDeviceStructure this[string _name]
        {
            get
            {
                return structures[_name] as cDeviceStructure;
            }
        }

        /// <summary>
        /// Synchronously reads all configuration structures from the phone.
        /// </summary>
        /// <returns>Returns <b>true</b> if all was successfully read. Else returns <b>false</b>.</returns>
        public bool GetDeviceConfigurationWait()
        {
            // Runs on the caller's thread.
            this.ProcessingStatus = eProcessingStatus.Running;
            getDeviceConfiguration();
            return (ProcessingStatus == eProcessingStatus.Finished);
        }

        /// <summary>
        /// Synchronously writes all configuration structures to the phone.
        /// </summary>
        /// <returns>Returns <b>true</b> if all was successfully written. Else returns <b>false</b>.</returns>
        public bool SetDeviceConfigurationWait()
        {
            this.ProcessingStatus = eProcessingStatus.Running;
            setDeviceConfiguration();
            return (ProcessingStatus == eProcessingStatus.Finished);
        }

        /// <summary>
        /// Launches asynchronous communication with the phone and reads all configuration structures.
        /// </summary>
        public void GetDeviceConfiguration()
        {
            // Any running transfer is cancelled and awaited before a new one starts, so two
            // threads never share the device.
            stopCommunication(); // nejprv ukonceni; pak start nove
            this.ProcessingStatus = eProcessingStatus.Running;
            this.communicationThread = new Thread(getDeviceConfiguration);
            this.communicationThread.Start();
        }

        /// <summary>
        /// Launches asynchronous communication with the phone and writes all configuration structures.
        /// </summary>
        public void SetDeviceConfiguration()
        {
            this.stopCommunication();
            this.ProcessingStatus = eProcessingStatus.Running;
            this.communicationThread = new Thread(setDeviceConfiguration);
            this.communicationThread.Start();
        }

        /// <summary>
        /// Stops communication with the phone.
        /// </summary>
        public void StopCommunication()
        {
            this.stopCommunication();
        }

        /// <summary>
        /// Both device name (case-insensitive) and the version (exact) must be in the supported
        /// lists; non-string or non-ushort arguments are unsupported.
        /// </summary>
        public virtual bool IsDeviceSupported(object _deviceType, object _version)
        {
            if (!(_deviceType is String))
            {
                return false;
            }
            if (!(_version is ushort))
            {
                return false;
            }

            // znormovane hodnoty
            string normDeviceType = _deviceType as string;
            ushort normDeviceVersion = (ushort)_version;

            // povolene hodnoty
            string[] arrDeviceTypes = this.getSupportedDevices();
            ushort[] arrDeviceVersions = this.getSupportedVersions();

            // kontrola typu zarizeni
            bool support = false;
            foreach (string dType in arrDeviceTypes)
            {
                if (dType.ToUpper() == normDeviceType.ToUpper())
                {
                    support = true;
                    break;
                }
            }
            if (!support)
            {
                return false;
            }

            // korytona verze
            support = false;
            foreach (ushort version in arrDeviceVersions)
            {
                if (normDeviceVersion == version)
                {
                    support = true;
                    break;
                }
            }
            if (!support)
            {
                return false;
            }

            return support;
        }

        /// <summary>
        /// Subclasses return true to be chosen by the generic plug-in manager.
        /// </summary>
        public virtual bool IsBasicConfigurationManager()
        {
            return false;
        }

        public virtual bool IsDeviceSupported(object _deviceType)
        {
            if (!(_deviceType is String))
            {
                return false;
            }

            // znormovane hodnoty
            string normDeviceType = _deviceType as string;

            // povolene hodnoty
            string[] arrDeviceTypes = this.getSupportedDevices();

            // kontrola typu zarizeni
            bool support = false;
            foreach (string dType in arrDeviceTypes)
            {
                if (dType.ToUpper() == normDeviceType.ToUpper())
                {
                    support = true;
                    break;
                }
            }

            return support;
        }

        /// <summary>
        /// Resets only the structures; custom memory is not reset here.
        /// </summary>
        public virtual void ClearChanges()
        {
            foreach (cDeviceStructure structure in structures.Values)
            {
                structure.ClearChanges();
            }
        }
    }

    /// <summary>
    /// Plug-in managers probe types for these methods by reflection as well as casting to this
    /// interface.
    /// </summary>
    public interface iDeviceSupportChecker
    {
        bool IsDeviceSupported(object _deviceType, object _version);

        bool IsDeviceSupported(object _deviceType);
        
        bool IsBasicConfigurationManager();
    }

}
