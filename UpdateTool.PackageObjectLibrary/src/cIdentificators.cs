/*
 * Keeps device identifiers in a Hashtable keyed by id, one entry per id; Add and the indexer
 * replace an existing entry. Sets are filled from XML (ReadXml, Deserialize), from a tab-separated
 * text export (ParseIdentificators_ARC) or from a raw id-length-value byte block
 * (ParseIdentificators), and written back through WriteXml. Memory description idents hold four
 * comma-separated fields (type, version, size, update counter), which the private parser splits
 * for the version, size and counter getters. JoinIdentificators merges a package's idents into a
 * device's set according to each ident's status, and CheckIdentificators compares two sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Collections;
using System.Xml.Schema;

namespace UpdateTool.PackageObjectLibrary
{
    /// <summary>
    /// Mail class contains set of identificators. 
    /// Important method is CheckIdentificators.
    /// </summary>
    public class cIdentificators : IXmlSerializable
    {
        /// <summary>
        /// Keys are boxed eIdentId values and values are cIdentNew objects. Hashtable order is
        /// unspecified, so IdentArray, Values and WriteXml give no fixed order.
        /// </summary>
        private System.Collections.Hashtable ident = new System.Collections.Hashtable();

        #region constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public cIdentificators()
            : base()
        {
        }

        /// <summary>
        /// Constructs object cIdentificators with a list of new identificators.
        /// </summary>
        /// <param name="_idents">Array of new identificators</param>
        public cIdentificators(cIdentNew[] _idents)
            : base()
        {
            // If the array holds duplicate ids, the last one is kept. A null array throws
            // NullReferenceException.
            foreach (cIdentNew ident in _idents)
            {
                this.Add(ident);
            }
        }

        /// <summary>
        /// Constructs object cIdentificators with a list of old identificators.
        /// </summary>
        /// <param name="_idents">Array of old identificators</param>
        public cIdentificators(cIdent[] _idents)
            : base()
        {
            foreach (cIdent ident in _idents)
            {
                // Each old ident is wrapped in a new cIdentNew before it is stored.
                this.Add(new cIdentNew(ident));
            }
        }
        #endregion constructors

        #region private methods
        /// <summary>
        /// Example: "12.AB,1.0.3,65536,7" gives type "12.AB", version "1.0.3", memory size 65536
        /// and counter 7. Type is 1-3 digits, optionally followed by a dot and 2-3 capitals;
        /// version may be empty; both numbers are 1-10 digits.
        /// </summary>
        private bool ParseMemoryDescriptionIdent(string _ident, out string _type, out string _version, out int _memSize, out int _updateCounter)
        {
            _type = "";
            _version = "";
            _memSize = -1;
            _updateCounter = -1;
            string pattern = @"\A(\d{1,3}|\d{1,3}\.[A-Z]{2,3}),([a-zA-Z0-9\.]*),(\d{1,10}),(\d{1,10})\Z";
            Regex regexObj = new Regex(pattern);
            Match matchedResults = regexObj.Match(_ident);
            if (matchedResults.Groups.Count < 5)
            {
                return false;
            }
            // Type and version are assigned before the numbers are checked, so a false return can
            // still leave them filled.
            _type = matchedResults.Groups[1].Value;
            _version = matchedResults.Groups[2].Value;
            // On a non-matching string the group values are empty, so this TryParse fails and
            // false is returned. A 10-digit number above Int32.MaxValue fails the same way. After
            // a failed TryParse its out value is 0, not -1.
            if (!Int32.TryParse(matchedResults.Groups[3].Value, out _memSize))
            {
                return false;
            }
            if (!Int32.TryParse(matchedResults.Groups[4].Value, out _updateCounter))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parse ident type to string.
        /// </summary>
        /// <param name="_ident">Ident string.</param>
        /// <param name="_version">Out version.</param>
        /// <param name="_memSize">Out memory size.</param>
        /// <param name="_updateCounter">Out update counter.</param>
        /// <returns></returns>
        private bool ParseMemoryDescriptionIdent(string _ident, out string _version, out int _memSize, out int _updateCounter)
        {
            // Same parse with the type field dropped; the second out value is the version field.
            string type;
            return this.ParseMemoryDescriptionIdent(_ident, out type, out _version, out _memSize, out _updateCounter);
        }
        #endregion private methods

        #region public methods

        #region public methods region Special Idents
        /// <summary>
        /// Get a complete version from a package with specified type.
        /// </summary>
        /// <param name="_pType">Type of package.</param>
        /// <returns>String version</returns>
        public string GetVersion(ePackageType _pType)
        {
            string version;
            int memSize, updCount;
            // Package types with no mapping give id -1 (see GetMemoryIdentificatorId).
            eIdentId idt = this.GetMemoryIdentificatorId(_pType);
            if (this[idt] == null)
            {
                return "";
            }
            // Returns the second field, e.g. "1.0.3" from "12.AB,1.0.3,65536,7". An unparseable
            // value gives an empty string.
            if (this.ParseMemoryDescriptionIdent(this[idt].Value2Show, out version, out memSize, out updCount) == false)
            {
                return "";
            }
            return version;
        }

        /// <summary>
        /// Gets and adjust an update counter ident from specified value.
        /// </summary>
        /// <param name="_pType">package type</param>
        /// <param name="udpdateCounter">an update counter value to set</param>
        /// <returns></returns>
        public string GetMemoryIdentificator(ePackageType _pType, int udpdateCounter)
        {
            eIdentId idt = this.GetMemoryIdentificatorId(_pType);
            if (this[idt] == null)
            {
                return "";
            }
            string type, version;
            int memSize, updCount;
            if (this.ParseMemoryDescriptionIdent(this[idt].Value2Show, out type, out version, out memSize, out updCount) == false)
            {
                return "";
            }
            // Reassembles the four fields with only the counter replaced, e.g.
            // "12.AB,1.0.3,65536,7" with 9 gives "12.AB,1.0.3,65536,9". The size is rewritten from
            // its parsed int, so "007" comes back as "7".
            return String.Format("{0},{1},{2},{3}", type, version, memSize, udpdateCounter);
        }

        /// <summary>
        /// Gets an ident and clear an update counter if specified.
        /// </summary>
        /// <param name="_pType"></param>
        /// <param name="clearUpdateCounter"></param>
        /// <returns></returns>
        public string GetMemoryIdentificator(ePackageType _pType, bool clearUpdateCounter)
        {
            eIdentId idt = this.GetMemoryIdentificatorId(_pType);
            if (this[idt] == null)
            {
                return "";
            }
            string type, version;
            int memSize, updCount;
            if (this.ParseMemoryDescriptionIdent(this[idt].Value2Show, out type, out version, out memSize, out updCount) == false)
            {
                return "";
            }
            // With clearUpdateCounter true the counter becomes 0; with false the fields are
            // rewritten unchanged apart from number formatting.
            return String.Format("{0},{1},{2},{3}", type, version, memSize, clearUpdateCounter ? 0 : updCount);
        }
        #endregion public methods region Special Idents

        /// <summary>
        /// Gets ident type by package type.
        /// </summary>
        /// <param name="_pType"></param>
        /// <returns></returns>
        public eIdentId GetMemoryIdentificatorId(ePackageType _pType)
        {
            // LANGUAGE and any unlisted type reach the default and give (eIdentId)(-1), which
            // callers then use as the lookup key.
            switch (_pType)
            {
                case ePackageType.VOICEMENU:
                    return eIdentId.AudioMenuMemory;

                case ePackageType.LANGUAGEPACK:
                    return eIdentId.LanguagePackMemory;

                case ePackageType.GSMNETWORKCFG:
                    return eIdentId.GSMNetworkCfgMemory;

                case ePackageType.FIRMWARE:
                    return eIdentId.FirmwareMemory;

                case ePackageType.BOOTLOADER:
                    return eIdentId.BootloaderMemory;

                case ePackageType.GSMMODULEFW:
                    return eIdentId.GSMModuleFirmwareMemory;

                case ePackageType.EXTERNALLIBRARY:
                    return eIdentId.ExternalLibraryMemory;

                default:
                    return (eIdentId)(-1);
            }
        }

        /// <summary>
        /// Gets ident type by package type.
        /// </summary>
        /// <param name="_pType"></param>
        /// <returns></returns>
        public string GetMemoryIdentificator(ePackageType _pType)
        {
            eIdentId idt = this.GetMemoryIdentificatorId(_pType);
            if (this[idt] == null)
            {
                return "";
            }
            // Returns the raw stored value without parsing it.
            return this[idt].Value2Show;
        }

        /// <summary>
        /// Get memory size from a package with specified type.
        /// </summary>
        /// <param name="_pType"></param>
        /// <returns></returns>
        public int GetMemorySize(ePackageType _pType)
        {
            string version;
            int memSize, updCount;
            // Each case does the same lookup and parse as the mapping above. -1 means no ident or
            // an unparseable one, and LANGUAGE always gives -1.
            switch (_pType)
            {
                case ePackageType.VOICEMENU:
                    if (this[eIdentId.AudioMenuMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.AudioMenuMemory].Value2Show, out version, out memSize, out updCount) == false)
                    {
                        return -1;
                    }
                    return memSize;
                case ePackageType.LANGUAGE:
                    return -1;
                case ePackageType.LANGUAGEPACK:
                    if (this[eIdentId.LanguagePackMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.LanguagePackMemory].Value2Show, out version, out memSize, out updCount) == false)
                    {
                        return -1;
                    }
                    return memSize;
                case ePackageType.GSMNETWORKCFG:
                    if (this[eIdentId.GSMNetworkCfgMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.GSMNetworkCfgMemory].Value2Show, out version, out memSize, out updCount) == false)
                    {
                        return -1;
                    }
                    return memSize;
                case ePackageType.FIRMWARE:
                    if (this[eIdentId.FirmwareMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.FirmwareMemory].Value2Show, out version, out memSize, out updCount) == false)
                    {
                        return -1;
                    }
                    return memSize;
                case ePackageType.BOOTLOADER:
                    if (this[eIdentId.BootloaderMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.BootloaderMemory].Value2Show, out version, out memSize, out updCount) == false)
                    {
                        return -1;
                    }
                    return memSize;
                case ePackageType.GSMMODULEFW:
                    if (this[eIdentId.GSMModuleFirmwareMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.GSMModuleFirmwareMemory].Value2Show, out version, out memSize, out updCount) == false)
                    {
                        return -1;
                    }
                    return memSize;
                case ePackageType.EXTERNALLIBRARY:
                    if (this[eIdentId.ExternalLibraryMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.ExternalLibraryMemory].Value2Show, out version, out memSize, out updCount) == false)
                    {
                        return -1;
                    }
                    return memSize;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gets an update counter from an idents.
        /// </summary>
        /// <param name="_pType">Package type.</param>
        /// <returns></returns>
        public int GetUpdateCounter(ePackageType _pType)
        {
            int updCount;
            string version;
            int memSize, updateCounter;
            // Firmware and bootloader counters come from separate idents holding a plain integer;
            // the other types take the fourth field of their memory description. -1 means the
            // ident is absent or unparseable.
            switch (_pType)
            {
                case ePackageType.FIRMWARE:
                    if (this[eIdentId.UpdateCounter] == null)
                    {
                        return -1;
                    }
                    if (Int32.TryParse(this[eIdentId.UpdateCounter].Value2Show, out updCount) == false)
                    {
                        return -1;
                    }
                    return updCount;
                case ePackageType.BOOTLOADER:
                    if (this[eIdentId.UpdateCounterBootloader] == null)
                    {
                        return -1;
                    }
                    if (Int32.TryParse(this[eIdentId.UpdateCounterBootloader].Value2Show, out updCount) == false)
                    {
                        return -1;
                    }
                    return updCount;
                case ePackageType.VOICEMENU:
                    if (this[eIdentId.AudioMenuMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.AudioMenuMemory].Value2Show, out version, out memSize, out updateCounter) == false)
                    {
                        return -1;
                    }
                    return updateCounter;
                case ePackageType.LANGUAGE:
                    return -1;
                case ePackageType.LANGUAGEPACK:
                    if (this[eIdentId.LanguagePackMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.LanguagePackMemory].Value2Show, out version, out memSize, out updateCounter) == false)
                    {
                        return -1;
                    }
                    return updateCounter;
                case ePackageType.GSMNETWORKCFG:
                    if (this[eIdentId.GSMNetworkCfgMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.GSMNetworkCfgMemory].Value2Show, out version, out memSize, out updateCounter) == false)
                    {
                        return -1;
                    }
                    return updateCounter;
                case ePackageType.GSMMODULEFW:
                    if (this[eIdentId.GSMModuleFirmwareMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.GSMModuleFirmwareMemory].Value2Show, out version, out memSize, out updateCounter) == false)
                    {
                        return -1;
                    }
                    return updateCounter;
                case ePackageType.EXTERNALLIBRARY:
                    if (this[eIdentId.ExternalLibraryMemory] == null)
                    {
                        return -1;
                    }
                    if (this.ParseMemoryDescriptionIdent(this[eIdentId.ExternalLibraryMemory].Value2Show, out version, out memSize, out updateCounter) == false)
                    {
                        return -1;
                    }
                    return updateCounter;
                default:
                    return -1;
            }
        }

        public cIdentNew[] IdentArray
        {
            get
            {
                // Copies the current entries into a new array, so later additions or removals do
                // not affect it; the items are the same objects, in Hashtable order.
                ArrayList values = new ArrayList(ident.Values);
                return (cIdentNew[])values.ToArray(typeof(cIdentNew));
            }
        }

        public System.Collections.ICollection Values
        {
            // Live view of the table: it reflects later changes, and enumerating it while the set
            // is modified throws InvalidOperationException.
            get { return ident.Values; }
        }

        /// <summary>
        /// Returns generic enumerator of Idents.
        /// </summary>
        /// <returns></returns>
        public IDictionaryEnumerator GetEnumerator()
        {
            // Each entry's Key is the boxed eIdentId and its Value is the cIdentNew.
            return ident.GetEnumerator();
        }

        /// <summary>
        /// Get/Set indexer for a concrete ident.
        /// </summary>
        /// <param name="id">Ident index.</param>
        /// <returns>Requested ident.</returns>
        public cIdentNew this[eIdentId id]
        {
            // A missing id returns null instead of throwing.
            get { return ident[(object)id] as cIdentNew; }
            set
            {
                // Adds the entry when the slot reads as null; otherwise it overwrites the existing
                // one.
                if (ident[(object)id] == null)
                {
                    ident.Add(id, value);
                }
                else
                {
                    ident[(object)id] = value;
                }
            }
        }

        /// <summary>
        /// Gets a count of idents in this set.
        /// </summary>
        public int Count
        {
            get { return this.ident.Count; }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            // Returns no schema, which IXmlSerializable permits.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Reads every element named cIdent until the reader ends, at any depth, and skips
            // other elements. An id repeated in the XML keeps its last entry.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element &&
                    reader.Name == "cIdent")
                {
                    cIdentNew item = new cIdentNew();
                    // Names, values and filters escaped by XmlConvert.EncodeName in WriteXml are
                    // unescaped here. The status attribute is required, because Enum.Parse throws
                    // on a missing or unknown name.
                    item.Name = XmlConvert.DecodeName(reader.GetAttribute("name"));
                    item.Id = Convert.ToInt32(reader.GetAttribute("id"));
                    item.Value = XmlConvert.DecodeName(reader.GetAttribute("value"));
                    item.Fixed = Convert.ToBoolean(reader.GetAttribute("fixed"));
                    item.Status = (eIdentStatus)Enum.Parse(typeof(eIdentStatus), reader.GetAttribute("status"));
                    item.Filter = XmlConvert.DecodeName(reader.GetAttribute("filter"));
                    this.Add(item);
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // Writes one attribute-only cIdent element per entry; XmlSerializer writes the
            // enclosing root element around this output.
            foreach (cIdentNew ident in ident.Values)
            {
                writer.WriteStartElement("cIdent");
                writer.WriteAttributeString("name", XmlConvert.EncodeName(ident.Name));
                writer.WriteAttributeString("id", ident.Id.ToString());
                writer.WriteAttributeString("value", XmlConvert.EncodeName(ident.Value.ToString()));
                writer.WriteAttributeString("fixed", ident.Fixed.ToString());
                writer.WriteAttributeString("status", ident.Status.ToString());
                writer.WriteAttributeString("filter", XmlConvert.EncodeName(ident.Filter));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Get list of all identificators with numeric keys
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string str = "";
            // Each entry is cast to cIdent and written as the enum name (or number), a colon, the
            // shown value and a bar, in table order.
            foreach (cIdent fld in this.Values)
            {
                str += String.Format("{0}:{1}|", (eIdentId)fld.Id, fld.Value2Show);
            }
            return str;
        }

        /// <summary>
        /// Clear all identifiers include metadata.
        /// </summary>
        public void Clear()
        {
            this.ident.Clear();
        }

        public System.Collections.ICollection GetValues()
        {
            ArrayList values = new ArrayList(this.ident.Values);
            // Returns a sorted copy. Sort relies on the items' IComparable implementation and
            // throws InvalidOperationException when items cannot be compared.
            values.Sort();
            return values;
        }

        /// <summary>
        /// Adds new or replaces existing identificator.
        /// </summary>
        public void Add(cIdentNew _ident)
        {
            // The ident's _Id chooses the slot, so an ident with the same id replaces the earlier
            // one.
            this[_ident._Id] = _ident;
        }

        /// <summary>
        /// Delets one ident.
        /// </summary>
        public void Delete(cIdentNew ident)
        {
            // Removes by id, not by object identity; an absent id is ignored.
            this.ident.Remove(ident._Id);
        }

        /// <summary>
        /// Delets one ident.
        /// </summary>
        public void Delete(eIdentId _id)
        {
            this.ident.Remove(_id);
        }

        public void Serialize(Stream _file)
        {
            System.Xml.Serialization.XmlSerializer serializer;
            // XmlSerializer calls WriteXml for this IXmlSerializable type; Deserialize reads the
            // output back through ReadXml.
            serializer = new XmlSerializer(typeof(cIdentificators));
            serializer.Serialize(_file, this);
        }

        /// <summary>
        /// Join two idents
        /// </summary>
        /// <param name="_idents1">Destination idents.</param>
        /// <param name="_idents2">Source idents</param>
        /// <param name="_idents2PackageType">Package type of source idents.</param>
        /// <returns></returns>
        public static cIdentificators JoinIdentificators(cIdentificators _idents1, cIdentificators _idents2, ePackageType _idents2PackageType)
        {
            // Builds a new set but stores the same ident objects, so editing an ident in the
            // result also changes it in the input it came from.
            cIdentificators idtReturn = new cIdentificators();
            foreach (cIdentNew ident in _idents1.Values)
            {
                // When the source package is firmware, virtual idents from the destination survive
                // only if the source has the same id. For other package types every destination
                // ident is kept.
                if ((ident.GetIdentType() == eIdentType.VIRTUAL) && (_idents2PackageType == ePackageType.FIRMWARE))
                {
                    if (_idents2[ident._Id] != null)
                    {
                        idtReturn.Add(ident);
                    }
                }
                else
                {
                    idtReturn.Add(ident);
                }
            }
            foreach (cIdentNew ident in _idents2.Values)
            {
                // Source ids that are not yet in the result are added whatever their status,
                // including delete.
                if (idtReturn[ident._Id] == null)
                {
                    idtReturn.Add(ident);
                }
                else
                {
                    // For ids in both sets, a write status replaces the destination ident, delete
                    // removes it, and any other status keeps it. Example: destination id 5 holds
                    // "A" and source id 5 holds "B"; with writeAndUpdateMemory the result is "B",
                    // with keepTheSame it stays "A".
                    if ((ident.Status == eIdentStatus.writeAndUpdateMemory) || (ident.Status == eIdentStatus.writeUpdateToolOnly))
                    {
                        idtReturn[ident._Id] = ident;
                    }
                    if (ident.Status == eIdentStatus.delete)
                    {
                        idtReturn.Delete(ident);
                    }
                }
            }
            return idtReturn;
        }

        /// <summary>
        /// Parse old ident format to new ident format.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="idents"></param>
        /// <returns></returns>
        public static bool ParseIdentificators_ARC(string text, out cIdentificators idents)
        {
            idents = new cIdentificators();
            // CRLF becomes CR before the split on CR; lines ending only in LF are not separated.
            text = text.Replace("\r\n", "\r");
            String[] Lines = text.Split(new Char[] { '\r' });
            Boolean cardFolderReached = false;
            for (int i = 0; i < Lines.Length; i++)
            {
                // Case-insensitive match of the section header; parsing starts on the following
                // line.
                if (Lines[i].ToUpper() == "[telecom\\v-card\\ident.txt]".ToUpper())
                {
                    cardFolderReached = true;
                    continue;
                }
                if (cardFolderReached == true)
                {
                    // The next line starting with '[' opens another section and ends parsing.
                    if ((Lines[i].Length > 0) && (Lines[i][0] == '['))
                    {
                        break;
                    }
                    String[] Tabs = Lines[i].Split(new Char[] { '\t' });
                    // Only lines with exactly three tab-separated fields count: the first must
                    // parse as an integer id, the third is the value, and the middle one is
                    // ignored. For example, 5, tab, x, tab, 1.2 gives id 5 with value "1.2".
                    if (Tabs.Length == 3)
                    {
                        cIdentNew item = new cIdentNew();
                        int identID;
                        if (Int32.TryParse(Tabs[0], out identID))
                        {
                            item.Id = identID;
                            item.Value = Tabs[2];
                            idents.Add(item);
                        }
                    }
                }
            }
            // Returns true when the header was found, even if no ident lines followed; on false,
            // idents is an empty set.
            return cardFolderReached;
        }

        /// <summary>
        /// Parse idents from byte[] to idents.
        /// </summary>
        /// <param name="_data">Data array to parse</param>
        public static cIdentificators ParseIdentificators(byte[] _data)
        {
            cIdentificators idtReturn = new cIdentificators();
            int index = 0;
            System.Text.Decoder asciiDecoder = System.Text.Encoding.ASCII.GetDecoder();
            // Reads records of one id byte, one length byte and that many ASCII bytes, e.g. 03 02
            // 41 42 FF gives id 3 with value "AB" and then stops at 0xFF.
            while (true)
            {
                // Stops at the end of the data, at a 0xFF id byte, or when the length byte is
                // missing.
                if (_data.Length <= index)
                {
                    break;
                }
                if (_data[index] == (byte)0xff)
                {
                    break;
                }
                if (_data.Length <= (index + 1))
                {
                    break;
                }
                int Length;
                // The declared length must fit in the remaining data, otherwise GetChars throws
                // ArgumentOutOfRangeException.
                Length = (int)_data[index + 1];
                char[] Chars = new char[Length];
                asciiDecoder.GetChars(_data, index + 2, Length, Chars, 0);
                // Parsed idents get status keepTheSame. Bytes above 0x7F decode as '?' under the
                // ASCII encoding, and a repeated id keeps its last record.
                cIdentNew item = new cIdentNew((eIdentId)(int)_data[index], new String(Chars), "", "", eIdentStatus.keepTheSame);
                idtReturn.Add(item);
                // Moves past the two header bytes and the value.
                index += _data[index + 1] + 2;
            }
            return idtReturn;
        }

        /// <summary>
        /// Deserialize idents from a stream.
        /// </summary>
        /// <param name="_file">Stream to deserialize.</param>
        /// <returns></returns>
        public static cIdentificators Deserialize(Stream _file)
        {
            System.Xml.Serialization.XmlSerializer deserializer;
            deserializer = new XmlSerializer(typeof(cIdentificators));

            // DTDs are ignored and no resolver is set, so no external resources are fetched during
            // reading.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            return (cIdentificators)deserializer.Deserialize(XmlReader.Create(_file, settings));
        }

        /// <summary>
        /// Compare identificators with this object.
        /// </summary>
        /// <param name="_identificators"></param>
        public bool CheckIdentificators(cIdentificators _identificators)
        {
            string message;
            return this.CheckIdentificators(_identificators, out message);
        }

        /// <summary>
        /// Compare identificators with this object with a detail check description.
        /// </summary>
        /// <param name="_identificators"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool CheckIdentificators(cIdentificators _identificators, out string message)
        {
            message = "";
            // Only ids present in this set are checked; extra idents in the argument are ignored,
            // and an empty set always passes.
            System.Collections.IDictionaryEnumerator e = this.GetEnumerator();
            Boolean identsAreOK = true;
            while (e.MoveNext())
            {
                cIdentNew ident1 = (cIdentNew)e.Value;
                cIdentNew ident2 = _identificators[ident1._Id];
                if (ident2 == null)
                {
                    // A missing counterpart becomes a blank ident with the same id, so
                    // CompareFilter still makes the decision.
                    ident2 = new cIdentNew(ident1._Id, "", "", "", eIdentStatus.keepTheSame);
                }
                if (ident1.CompareFilter(ident2, ePackageVersion.v_1_0_0_3) == false)
                {
                    // Stops at the first failure and reports the id and value from the argument
                    // set, not from this one.
                    message = String.Format("Ident id {0} value {1}", ident2.Id, ident2.Value);
                    identsAreOK = false;
                    break;
                }
            }
            return identsAreOK;
        }

        /// <summary>
        /// Checks an major version of idents whether in 1.[number].[number] identifies the same package on updated device and in package.
        /// </summary>
        /// <param name="_packageIdents">Identifiers from package.</param>
        /// <param name="_packageType">Used for selecting firmware or bootloader version for use in check.</param>
        /// <returns></returns>
        public bool CheckMarjorVersion(cIdentificators _packageIdents, ePackageType _packageType)
        {
            string version = _packageIdents.GetVersion(_packageType);
            string myVersion = this.GetVersion(_packageType);
            // Needs at least two dot-separated numbers of up to four digits; group 1 is the major
            // part.
            string pattern = @"\A(\d{1,4})\.(\d{1,4})(?:\.\d{1,4})*\Z";
            Regex regexObj = new Regex(pattern);
            Match matchedResults = regexObj.Match(version);
            // A version that does not match counts as major 0. For example, "2.05.1" gives 2,
            // while "2" or an empty version gives 0, so two unmatched versions compare equal.
            int major = matchedResults.Success ? Convert.ToInt32(matchedResults.Groups[1].Value) : 0;
            Match matchedResults2 = regexObj.Match(myVersion);
            int myMajor = matchedResults2.Success ? Convert.ToInt32(matchedResults2.Groups[1].Value) : 0;
            return major == myMajor;
        }

        /// <summary>
        /// Get address and length of externally written memory, the address and size are parsed from an identificator value string.
        /// </summary>
        /// <param name="_pType">Memory type.</param>
        /// <param name="_address">Out external memory address.</param>
        /// <param name="_length">Out external memory size.</param>
        public void GetExternalMemoryAddressAndSize(ePackageType _pType, out Int32 _address, out Int32 _length)
        {
            // Both outputs start at 0 and keep that value for package types not handled below.
            _length = 0;
            _address = 0;
            Int32 dummy = -1;
            String typename = "";
            switch (_pType)
            {
                case ePackageType.LANGUAGE:
                    if (this[eIdentId.ExternalLanguageMemory] != null)
                    {
                        try
                        {
                            String memDesc = this[eIdentId.ExternalLanguageMemory].Value2Show;
                            // Expects three comma fields: name, address, length. For example,
                            // "X,4096,512" gives address 4096 and length 512; any other field
                            // count leaves both outputs at 0.
                            String[] mem = memDesc.Split(new char[] { ',' });
                            if (mem.Length == 3)
                            {
                                typename = mem[0];
                                String address = mem[1];
                                String length = mem[2];
                                // Conversion errors are swallowed. Length is converted first, so a
                                // bad address leaves _length set and _address at 0.
                                _length = Convert.ToInt32(length);
                                _address = Convert.ToInt32(address);
                            }
                        }
                        catch
                        {
                        }
                    }
                    break;
                case ePackageType.LANGUAGEPACK:
                    if (this[eIdentId.LanguagePackMemory] != null)
                    {
                        // These types use the four-field memory description: _length gets its size
                        // field, typename gets the version field, and _address stays 0.
                        ParseMemoryDescriptionIdent(this[eIdentId.LanguagePackMemory].Value2Show, out typename, out _length, out dummy);
                    }
                    break;
                case ePackageType.GSMNETWORKCFG:
                    if (this[eIdentId.GSMNetworkCfgMemory] != null)
                    {
                        ParseMemoryDescriptionIdent(this[eIdentId.GSMNetworkCfgMemory].Value2Show, out typename, out _length, out dummy);
                    }
                    break;
                case ePackageType.VOICEMENU:
                    if (this[eIdentId.AudioMenuMemory] != null)
                    {
                        ParseMemoryDescriptionIdent(this[eIdentId.AudioMenuMemory].Value2Show, out typename, out _length, out dummy);
                    }
                    break;
            }
        }

        /// <summary>
        /// Gets firmware version from identifications set. Return value contains main version and build version.
        /// </summary>
        /// <returns></returns>
        public string GetFirmwareValue()
        {
            string returnValue = "";
            if (this[eIdentId.Firmware_Main] != null)
            {
                returnValue = this[eIdentId.Firmware_Main].Value2Show;
            }
            else
            {
                return "";
            }
            // Build is appended in parentheses only when it is not blank, e.g. "1.2.3" and "45"
            // give "1.2.3 (45)".
            if ((this[eIdentId.Firmware_Build] != null) && (this[eIdentId.Firmware_Build].Value2Show.Trim().Length > 0))
            {
                returnValue += " (" + this[eIdentId.Firmware_Build].Value2Show + ")";
            }
            return returnValue;
        }
        #endregion public methods
    }
}
