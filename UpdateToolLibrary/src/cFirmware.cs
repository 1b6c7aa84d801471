/*
 * Reads encrypted firmware update packages (DES-decrypted XML with a BOOTLOADER root) and manages
 * them in the application's data folder. Loading decrypts the file, then reads the DATA section,
 * then the package attributes, then the HEADER identificators, in that order, because
 * identificator parsing depends on the package version. A loaded package is compared against a
 * device's identificator table to decide whether it fits. Its DAT packets are then handed out one
 * at a time through a shared enumerator. Static helpers list, copy, assemble from downloaded
 * chunks, validate against embedded schemas, and load production sets of packages from the data
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
using System.Security.Cryptography;
using System.IO;
using System.Xml.Schema;
using System.Reflection;
using System.Text.RegularExpressions;
using UpdateTool.PackageObjectLibrary;

namespace UpdateTool.Library
{
    public class cFirmware
    {
        /// <summary>
        /// State of a processing step, given as the value of the step's progress bar (0-100).
        /// </summary>
        public enum ePrsStatus { INPROGRESS = 50, DONE = 100 }

        /// <summary>
        /// Filled only by IsFirmwareSuitable: cleared on each call, then a header line plus at most
        /// one error line for the first identificator that failed.
        /// </summary>
        private ArrayList v_firmwareCompareLog = new ArrayList();
        /// <summary>
        /// Vratit log z poslendiho porovnavani identifikatoru
        /// </summary>
        public ArrayList FirmwareCompareLog
        {
            get { return v_firmwareCompareLog; }
        }
        

        public const string TEMPORARY_FILE_NAME = "_temp_file.tmp";

        public const string XML_BOOTLOADER = "BOOTLOADER";

        public const string XML_HEADER = "HEADER";
        public const string XML_FIX_SECTION = "FIX_SECTION";
        public const string XML_VAR_SECTION = "VAR_SECTION";
        public const string XML_DATA = "DATA";
        public const string XML_DESCRIPTION = "DESCRIPTION";
        public const string XML_CONTINUEUPDATE = "CONTINUEUPDATE";
        public const string XML_ANOUNCEUPDATE = "ANOUNCEUPDATE";

        public const string XML_VAR = "VAR";
        public const string XML_FIX = "FIX";

        public static string DATA_PATH(string baseDirectory)
        {
            return baseDirectory + ".\\" + "updatedata" +"\\";

        }

        private bool v_anounceUpdate;
        /// <summary>
        /// Do formulare je potreba vratit informaci o tom, zda je nutne po aktualizaci aktualizace oznamit
        /// </summary>
        public bool AnounceUpdate
        {
            get
            {
                return v_anounceUpdate;
            }
        }
        /// <summary>
        /// Keyed by identificator Id (fixed ones by fid, variable ones by vid + 32); null until
        /// FillIdentificators runs, and empty or partial if loading failed.
        /// </summary>
        private Hashtable v_ident;
        public Hashtable Identificators
        {
            get
            {
                return v_ident;
            }
        }
        /// <summary>
        /// True only when the XML loaded, the package attributes parsed, and at least one
        /// identificator was read; the comparison and data methods expect this.
        /// </summary>
        private bool v_firmwareFileReady;
        /// <summary>
        /// Kept for the object's lifetime because v_dataSectionEnumerator walks the children of its
        /// DATA node.
        /// </summary>
        private XmlDocument v_sourceFile;
        

        #region temporary storage for package security formular fields

        private string v_sourceFileName = "";
        /// <summary>
        /// Full path to the firmware package source file
        /// </summary>
        public string SourceFileName
        {
            get
            {
                return v_sourceFileName;
            }
        }

        private int v_dataCount;
        /// <summary>
        /// This is the number nescessary for the client side in the program header packet to indicate the total number of data packets that will be readed from RS232.
        /// </summary>
        public int DataCount
        {
            get
            {
                return v_dataCount;
            }
        }
        
        

        /// <summary>
        /// Taken from the value attribute of CONTINUEUPDATE; stays 0 when that node is absent.
        /// </summary>
        private UInt16 v_continueUpdate;
        /// <summary>
        /// Bitova maska s moznostmi pokracovani v nacita aktualizace ikdyz vstupni kontrola neprobehla uspesne
        /// </summary>
        public UInt16 ContinueUpdate
        {
            get
            {
                return v_continueUpdate;
            }
        }

        /// <summary>
        /// Single shared cursor over the DATA node's children; NextData advances it and
        /// MoveToFirstDataPacket rewinds it, so there is only one read position per instance. Null
        /// when the package has no DATA node or could not be loaded.
        /// </summary>
        private IEnumerator v_dataSectionEnumerator;

        /// <summary>
        /// Set by FillPackageAttributes from package_version, or v_1_0_0_0 when the attribute is
        /// missing. It decides whether DAT nodes carry a crc and which value attribute VAR nodes
        /// use.
        /// </summary>
        private ePackageVersion v_version;
        /// <summary>
        /// Vrati verzi aktualizacniho balicku
        /// </summary>
        public ePackageVersion Version
        {
            get
            {
                return v_version;
            }
        }

        private string v_shortText = "";
        /// <summary>
        /// Description for the user with the short text which describes firmware
        /// </summary>
        public string ShortText
        {
            get
            {
                return v_shortText;
            }
        }

        private string v_text = "NO DESCRIPTION AVAILABLE FOR THIS FIRMWARE PACKAGE";
        /// <summary>
        /// Description for the user with the longer text which describes firmware
        /// </summary>
        public string Description
        {
            get
            {
                return v_text;
            }
        }

        #endregion
        #region public member functions
        /// <summary>
        /// Is all identificators loaded and soure firmware file is ready?
        /// </summary>
        public bool FirmwareFileReady
        {
            get { return v_firmwareFileReady; }
        }

        /// <summary>
        /// Falls back in three steps: the short text if one is set, otherwise the value of the
        /// package-id identificator, otherwise a fixed placeholder. The last case covers packages
        /// whose identificators never loaded.
        /// </summary>
        public override string ToString()
        {
            if (v_shortText.Length == 0)
            {
                cIdentNew i = v_ident != null ? v_ident[eIdentId.IID001_PACKAGEID] as cIdentNew : null;
                if (i != null)
                    return i.Value;
                else
                    return "UNKNOWN_PACKAGE_ID";
            }
            else
            {
                return v_shortText;
            }            
        }
        /// <summary>
        /// Nastavi pocatek iteratoru pro data tak, aby pri pristim volani NextData vratil prvni data v poradi v aktualizacnim souboru
        /// </summary>

        public void MoveToFirstDataPacket()
        {
            // Dummy or unloaded packages have no enumerator; the call then does nothing.
            if (v_dataSectionEnumerator == null)
                return;

            v_dataSectionEnumerator.Reset();
        }
        /// <summary>
        /// Vraci dalsi datove paketi aktualizacniho balicku. Pokud je vracena hodnota null, pak nejsou dalsi data k dispozici
        /// </summary>
        public cComPacket NextData()
        {
            // Each call resumes where the previous one stopped, returning the next DAT child as a
            // data packet. Null means either end of data or an exception on any node, so a
            // malformed packet ends the sequence just as the real end does.
            if (v_dataSectionEnumerator == null)
                return null;

            try
            {
                while (v_dataSectionEnumerator.MoveNext())
                {
                    XmlNode n = (XmlNode)v_dataSectionEnumerator.Current;
                    // Other child nodes of DATA are skipped without consuming a packet.
                    if (n.Name.ToUpper() != "DAT")
                        continue;
                    XmlAttribute dataAtt = n.Attributes["data"];
                    XmlAttribute flagAtt = n.Attributes["flag"];
                    int crc = 0;
                    // Only packages newer than v_1_0_0_2 carry a per-packet crc attribute. For
                    // those a missing attribute gives -1; older packages always pass 0.
                    if ((int)Version > (int)ePackageVersion.v_1_0_0_2)
                    {
                        XmlAttribute crcAtt = n.Attributes["crc"];
                        crc = crcAtt == null ? -1 : Convert.ToUInt16(crcAtt.Value);
                    }
                    Byte[] data = cConversion.ConvertString2ByteArray(dataAtt.Value.ToString());
                    byte dataFlag = Convert.ToByte(flagAtt.Value);
                    return cComPacket.CreateDataPacket(data, dataFlag, crc, eBootloaderProtocol.JM42605);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Used only by GetDummyFirmwarePackage. It leaves identificators and the enumerator null
        /// and FirmwareFileReady false.
        /// </summary>
        private cFirmware()
        {
        }

        public cFirmware(string _fileName)
        {
            // Only the bare file name is kept; for "C:\data\a.dat" SourceFileName is "a.dat".
            v_sourceFileName = GetPackageFileName(_fileName);
            try
            {
                System.IO.Stream file = new System.IO.FileStream(_fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                try
                {
                    loadFile(file);
                }
                finally
                {
                    file.Close();
                }
            }
            catch
            {
                // Any failure to open, decrypt or parse leaves the instance constructed but not
                // ready. Callers must check FirmwareFileReady rather than expect an exception.
                v_firmwareFileReady = false;
            }
        }

        public cFirmware(Stream _fileStream)
        {
            // Unlike the path constructor, this one catches nothing itself, so errors other than
            // XML parse errors reach the caller. The stream stays owned and open by the caller.
            loadFile(_fileStream);
        }

        #region Static member functions

        /// <summary>
        /// Gives a placeholder entry that displays the given text through ToString. It has no
        /// identificators and no data, is never ready, and NextData returns null for it.
        /// </summary>
        public static cFirmware GetDummyFirmwarePackage(string _shortText)
        {
            cFirmware f = new cFirmware();
            f.v_shortText = _shortText;
            f.v_text = "";
            return f;
        }

        /// <summary>
        /// Returns the packages that have no local copy yet: every package when the data folder
        /// does not exist, otherwise those whose FileName matches no *.dat path in the folder.
        /// </summary>
        public static ArrayList GetDownloadableFirmware(cPackage[] _packages, string _baseDirectory)
        {
            ArrayList l = new ArrayList();
            if (_packages != null)
            {
                string[] f;
                if (!Directory.Exists(cFirmware.DATA_PATH(_baseDirectory)))
                {
                    f = null;
                }
                else
                {
                    f = Directory.GetFiles(cFirmware.DATA_PATH(_baseDirectory), "*.dat");
                }
                for (int i = 0; i < _packages.Length; i++)
                {
                    if (f == null)
                    {
                        l.Add(_packages[i]);
                    }
                    else
                    {
                        // Starts true and is cleared when a matching local file is found. So a
                        // true value here means the package is added to the list.
                        bool fileExists = true;
                        for (int e1 = 0; e1 < f.Length; e1++)
                        {
                            // Exact, case-sensitive string comparison of full paths built from the
                            // same DATA_PATH prefix.
                            if (f[e1] == cFirmware.DATA_PATH(_baseDirectory) + _packages[i].FileName)
                            {
                                fileExists = false;
                                break;
                            }
                        }
                        if (fileExists)
                            l.Add(_packages[i]);
                    }
                }
            }
            return l;
        }

        /// <summary>
        /// Loads every *.dat in the data folder, including files that fail to load. Entries may
        /// therefore have FirmwareFileReady false.
        /// </summary>
        public static ArrayList GetAllAvialableFirmware(string _baseDirectory)
        {
            ArrayList l = new ArrayList();
            if (!Directory.Exists(cFirmware.DATA_PATH(_baseDirectory)))
                return l;
            string[] f = Directory.GetFiles(cFirmware.DATA_PATH(_baseDirectory), "*.dat");
            foreach (string file in f)
            {
                cFirmware p = new cFirmware(file);
                l.Add(p);
            }
            return l;
        }

        /// <summary>
        /// Testuje zda evidovane identifikatory jsou vyhovujici pro firmware
        /// </summary>
        public static bool IsFirmwareFileSuitable(Hashtable _identificators, string _firmwareFile, out ArrayList _logResult)
        {
            // Stays null when the file cannot be loaded, so the caller can tell a load failure
            // from a failed comparison.
            _logResult = null;
            cFirmware f = new cFirmware(_firmwareFile);
            if (!f.FirmwareFileReady)
                return false;
            // This is the same ArrayList the comparison below clears and fills, so the caller
            // receives the results of that comparison.
            _logResult = f.FirmwareCompareLog;
            return f.IsFirmwareSuitable(_identificators);
        }

        /// <summary>
        /// Returns only packages that both loaded and pass IsFirmwareSuitable against the given
        /// device identificators; all other files are silently skipped.
        /// </summary>
        public static ArrayList GetSuitableFirmware(Hashtable _identificators, string _baseDirectory)
        {
            ArrayList a = new ArrayList();

            if (!Directory.Exists(cFirmware.DATA_PATH(_baseDirectory)))
                return a;
            string[] f = Directory.GetFiles(cFirmware.DATA_PATH(_baseDirectory), "*.dat");
            foreach (string file in f)
            {
                cFirmware p = new cFirmware(file);
                if (p.FirmwareFileReady)
                {
                    if (p.IsFirmwareSuitable(_identificators))
                        a.Add(p);
                }
            }
            return a;
        }

        /// <summary>
        /// The package's own identificators act as filters. Each one is checked against the device
        /// identificator with the same Id through CompareFilter, and the loop stops at the first
        /// mismatch with one error line logged. An empty package table returns true. v_ident must
        /// be loaded first, or the enumerator call throws.
        /// </summary>
        public bool IsFirmwareSuitable(Hashtable _identificators)
        {
            IDictionaryEnumerator i = v_ident.GetEnumerator();
            bool r = true;
            v_firmwareCompareLog.Clear();
            v_firmwareCompareLog.Add(string.Format("Package {0} compare results", SourceFileName));
            while (i.MoveNext())
            {
                cIdentNew idn = (cIdentNew)i.Value;
                cIdentNew idf = (cIdentNew)_identificators[idn.Id];
                // A device without this identificator is compared as an ERROR entry with empty
                // value, so the package filter decides whether absence is acceptable.
                if (idf == null)
                    idf = new cIdentNew(idn._Id, "", "", "", eIdentStatus.ERROR);
                if (!idn.CompareFilter(idf, Version))
                {
                    v_firmwareCompareLog.Add(string.Format("ID{0}:ERR VALUE={1}", idn.Id, idf.Value));
                    r = false;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Copies non-empty identificator names from the package onto the matching device
        /// identificator objects, changing those objects in place. When the device lacks the Id,
        /// the name goes to a new object that is not stored, so the table gains no entries.
        /// </summary>
        public void FillIdentificatorsNamesFromFile(Hashtable _identificators)
        {
            IDictionaryEnumerator i = v_ident.GetEnumerator();
            while (i.MoveNext())
            {
                cIdentNew idn = (cIdentNew)i.Value;
                cIdentNew idf = (cIdentNew)_identificators[idn.Id];
                if (idf == null)
                    idf = new cIdentNew(idn._Id, "", "", "", eIdentStatus.ERROR);

                if (idn.Name != null)
                    if (idn.Name.Length != 0)
                        idf.Name = idn.Name;
            }
        }

        /// <summary>
        /// Creates the data folder if needed and copies the file in under its own name, overwriting
        /// any existing copy. Returns false when the source is missing or the copy throws.
        /// </summary>
        public static bool SaveFirmwareFile(string _fileToCopy, string _baseDirectory)
        {
            if (!Directory.Exists(DATA_PATH(_baseDirectory)))
                Directory.CreateDirectory(DATA_PATH(_baseDirectory));
            FileInfo f = new FileInfo(_fileToCopy);
            if (!f.Exists)
                return false;
            try
            {
                f.CopyTo(DATA_PATH(_baseDirectory) + f.Name, true);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static string GetPackageFileName(string _filePath)
        {
            FileInfo f = new FileInfo(_filePath);
            return f.Name;
        }

        /// <summary>
        /// Builds a downloaded package from chunks in a fixed temporary file. A chunk at Position 0
        /// truncates and restarts the file; later chunks open it in append mode. For example, with
        /// FileLength 1000 and chunks of 400, 400 and 200 bytes at positions 0, 400 and 800, the
        /// file reaches 1000 bytes after the third chunk. It is then renamed to the package's
        /// FileName.
        /// </summary>
        public static bool SaveFirmwareData(cData _data, string _baseDirectory)
        {
            if (!Directory.Exists(DATA_PATH(_baseDirectory)))
                Directory.CreateDirectory(DATA_PATH(_baseDirectory));

            FileStream fs;
            try
            {
                if (_data.Position == 0)
                {
                    fs = new FileStream(DATA_PATH(_baseDirectory) + TEMPORARY_FILE_NAME, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fs = new FileStream(DATA_PATH(_baseDirectory) + TEMPORARY_FILE_NAME, FileMode.Append, FileAccess.Write, FileShare.None);
                }
            }
            catch
            {
                return false;
            }
            long l;
            try
            {
                // The chunk is written at its declared offset, so chunks are expected in order
                // with no gaps.
                fs.Position = _data.Position;
                fs.Write(_data.Data, 0, _data.Length);
                l = fs.Length;
            }
            finally
            {
                fs.Close();
            }
            // The length check uses the file size after this write, so a file at or over the
            // expected length triggers the rename.
            if (l >= _data.Package.FileLength)
            {
                try
                {
                    // An IOException here, for example when the target name already exists, is
                    // swallowed. The temporary file stays in place and the method still returns
                    // true.
                    File.Move(DATA_PATH(_baseDirectory) + TEMPORARY_FILE_NAME, DATA_PATH(_baseDirectory) + _data.Package.FileName);
                }
                catch (IOException)
                {
                }
            }
            return true;
        }
        #region Production file functions
        /// <summary>
        /// Reads a plain, unencrypted XML file whose PRODUCTION element lists PACKAGE entries with
        /// a filename attribute. It loads each one from _dataPath + filename, so _dataPath needs a
        /// trailing separator. Every failure becomes an ArgumentException, and a single package
        /// that fails to load aborts the whole list.
        /// </summary>
        public static ArrayList GetProductionFirmware(string _sourceFilePath, string _dataPath)
        {
            ArrayList l = new ArrayList();
            XmlNode pu = null;
            XmlDocument d = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            d.XmlResolver = null;
            Stream file;
            try
            {
                file = new FileStream(_sourceFilePath, FileMode.Open, FileAccess.Read);
            }
            catch (FileNotFoundException)
            {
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
            try
            {
                d.Load(file);
                file.Close();
            }
            catch (XmlException)
            {
                throw new ArgumentException("XML format error");                
            }
            // Only top-level nodes are examined; if several are named PRODUCTION, the last one is
            // used.
            foreach (XmlNode n in d.ChildNodes)
            {
                if (n.Name.ToUpper() == "PRODUCTION")
                {
                    pu = n;
                }
            }
            if (pu == null)
            {
                throw new ArgumentException("PRODUCTION node not found");                
            }
            
            foreach (XmlNode n in pu)
            {
                if (n.Name.ToUpper() != "PACKAGE")
                    continue;
                XmlAttribute f = n.Attributes["filename"];
                if (f == null)
                {
                    throw new ArgumentException("PACKAGE attribute FILENAME not found");
                }
                cFirmware c = new cFirmware(_dataPath + f.Value);
                if (!c.FirmwareFileReady)
                {
                    throw new ArgumentException(string.Format("PACKAGE {0} can not be loaded", f.Value));                    
                }
                l.Add(c);
            }
            return l;
        }
        #endregion
        #endregion

        /// <summary>
        /// Order matters: the DATA enumerator is built first and sets DataCount. Then
        /// FillPackageAttributes sets Version, which FillVariableIdentificators reads. A parse
        /// error returns early with the package not ready. Other exceptions, such as decryption
        /// errors, leave this method.
        /// </summary>
        private void loadFile(Stream _fileStream)
        {
            v_firmwareFileReady = false;
            v_sourceFile = new XmlDocument();
            v_sourceFile.XmlResolver = null;
            try
            {
                System.IO.Stream file = DecodeFile(_fileStream);
                v_sourceFile.Load(file);
                file.Close();
            }
            catch (XmlException)
            {
                return;
            }
            v_dataSectionEnumerator = GetDataSectionEnumerator();
            // Identificators are read only if the attributes parsed, and readiness needs at least
            // one identificator.
            if (FillPackageAttributes())
            {
                v_firmwareFileReady = FillIdentificators();
            }
        }        

        /// <summary>
        /// Passes the input through a DES decryptor with the key and IV given here, reading 96
        /// bytes at a time into a memory stream. The caller gets that memory stream, not the input.
        /// The input must support Length, and reading starts at its current position.
        /// </summary>
        protected static Stream DecodeFile(Stream _fin)
        {
            MemoryStream f = new MemoryStream();
            Byte[] k = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
            Byte[] iv;
            iv = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            Byte[] bufer = new Byte[96];
            long inputPosition = 0;
            long fin_length = _fin.Length;
            DES DEScryp = new DESCryptoServiceProvider();
            CryptoStream cr = new CryptoStream(f, DEScryp.CreateDecryptor(k, iv), CryptoStreamMode.Write);
            while (inputPosition < fin_length)
            {
                int inputByteCount = _fin.Read(bufer, 0, 0x60);
                cr.Write(bufer, 0, inputByteCount);
                inputPosition += inputByteCount;
            }
            // Rewound so XmlDocument.Load reads from the start of the decrypted data.
            f.Position = 0;
            return f;
        }

        /// <summary>
        /// Turns each FIX child of a FIX_SECTION node into an identificator keyed by its fid. The
        /// value is empty and the status is ERROR, because only the filter and name are used. Nodes
        /// that are not FIX_SECTION are ignored, so the caller can pass every HEADER child.
        /// </summary>
        private void FillFixedIdentificators(XmlNode _node)
        {
            if (_node.Name.ToUpper() == XML_FIX_SECTION)
            {
                XmlNode n = _node;
                for (int i = 0; i < n.ChildNodes.Count; i++)
                {                    
                    if (n.ChildNodes[i].Name.ToUpper() == XML_FIX)
                    {
                        
                        XmlAttribute idAtt = n.ChildNodes[i].Attributes["fid"];
                        XmlAttribute filterAtt = n.ChildNodes[i].Attributes["filter"];
                        XmlAttribute nameAtt = n.ChildNodes[i].Attributes["name"];

                        cIdentNew p = new cIdentNew((eIdentId)Convert.ToInt32(idAtt.Value), "", filterAtt.Value.ToString(), nameAtt.Value.ToString(), eIdentStatus.ERROR);

                        // Hashtable.Add throws on a duplicate Id, as does a missing fid, filter or
                        // name attribute. FillIdentificators catches either and marks the whole
                        // package not ready.
                        v_ident.Add(p.Id, p);
                    }

                }
                
            }
        }

        /// <summary>
        /// Turns each VAR child of a VAR_SECTION node into an identificator with a value and a
        /// status. Variable Ids are offset by 32 so they do not collide with fixed ones in the
        /// shared table.
        /// </summary>
        private void FillVariableIdentificators(XmlNode _node)
        {
            if (_node.Name.ToUpper() == XML_VAR_SECTION)
            {
                XmlNode n = _node;
                for (int i = 0; i < n.ChildNodes.Count; i++)
                {                    
                    if (n.ChildNodes[i].Name.ToUpper() == XML_VAR)
                    {                        
                        XmlAttribute idAtt = n.ChildNodes[i].Attributes["vid"];
                        XmlAttribute filterAtt = n.ChildNodes[i].Attributes["filter"];
                        XmlAttribute nameAtt = n.ChildNodes[i].Attributes["name"];
                        XmlAttribute valueAtt;

                        // Packages of version v_1_0_0_0 store the value in "value"; all later
                        // versions use "newvalue".
                        if(this.Version==ePackageVersion.v_1_0_0_0)
                            valueAtt = n.ChildNodes[i].Attributes["value"];
                        else
                            valueAtt = n.ChildNodes[i].Attributes["newvalue"];

                        // Example: vid "5" becomes identificator Id 37.
                        cIdentNew p = new cIdentNew((eIdentId)Convert.ToInt32(Convert.ToInt32(idAtt.Value) + 32), valueAtt != null ? valueAtt.Value.ToString() : "", filterAtt.Value.ToString(), nameAtt.Value.ToString(), eIdentStatus.ERROR);
                        // Status follows the value attribute: missing gives ERROR, present but
                        // empty gives NONE, anything else gives VALID.
                        if (valueAtt == null)
                        {
                            p.Status = eIdentStatus.ERROR;
                        }
                        else
                        {
                            if (valueAtt.Value.Length == 0)
                                p.Status = eIdentStatus.NONE;
                            else
                                p.Status = eIdentStatus.VALID;
                        }
                        v_ident.Add(p.Id, p);
                    }
                }                
            }
        }

        

        /// <summary>
        /// Finds the last top-level BOOTLOADER node and its last DATA child. It records DataCount
        /// from the count attribute, or 0 when that attribute is absent, and returns an enumerator
        /// over DATA's children. Returns null if there is no DATA node, or if BOOTLOADER is
        /// missing, since iterating the null node throws and is caught.
        /// </summary>
        private IEnumerator GetDataSectionEnumerator()
        {
            try
            {
                XmlNode n = null;
                XmlNode dn = null;
                foreach (XmlNode t in v_sourceFile.ChildNodes)
                {
                    if (t.Name.ToUpper() == XML_BOOTLOADER)
                    {
                        n = t;
                    }
                }
                foreach (XmlNode t in n)
                {
                    if (t.Name.ToUpper() == XML_DATA)
                    {
                        dn = t;
                    }
                }
                if (dn == null)
                    return null;
                XmlAttribute a = dn.Attributes["count"];
                v_dataCount = a != null ? Convert.ToInt32(a.Value) : 0;
                return dn.GetEnumerator();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads version, description, continue-update mask and announce flag from BOOTLOADER.
        /// Returns false on any exception, including a missing BOOTLOADER node, an unparseable
        /// package_version, or a CONTINUEUPDATE without a value attribute. Fields set before the
        /// failure keep their new values.
        /// </summary>
        private bool FillPackageAttributes()
        {
            try
            {
                XmlNode n = null;
                XmlNode dn = null;
                XmlNode cu = null;
                XmlNode au = null;
                foreach (XmlNode t in v_sourceFile.ChildNodes)
                {
                    if (t.Name.ToUpper() == XML_BOOTLOADER)
                    {
                        n = t;
                    }
                }
                XmlAttribute pversion = n.Attributes["package_version"];
                if (pversion != null)
                {
                    try
                    {
                        // Enum.Parse accepts either an ePackageVersion member name or a numeric
                        // string.
                        v_version = (ePackageVersion)Enum.Parse(typeof(ePackageVersion), pversion.Value);
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    v_version = ePackageVersion.v_1_0_0_0;
                }
                // When a child name repeats, the last occurrence wins for each of the three nodes.
                foreach (XmlNode t in n)
                {
                    if (t.Name.ToUpper() == XML_DESCRIPTION)
                    {
                        dn = t;
                    }
                    if (t.Name.ToUpper() == XML_CONTINUEUPDATE)
                    {
                        cu = t;
                    }
                    if (t.Name.ToUpper() == XML_ANOUNCEUPDATE)
                    {
                        au = t;
                    }
                }
                if (dn != null)
                {
                    XmlAttribute a = dn.Attributes["short_text"];
                    if (a != null)
                        v_shortText = a.Value.ToString();
                    XmlAttribute atextDescription = dn.Attributes["text"];
                    if (atextDescription != null)
                        v_text = atextDescription.Value;
                }
                if (cu != null)
                {
                    XmlAttribute a = cu.Attributes["value"];
                    v_continueUpdate = Convert.ToUInt16(a.Value);
                }
                if (au != null)
                {
                    // Case-insensitive: "true", "True" and "TRUE" all give true, and any other
                    // text gives false.
                    v_anounceUpdate = au.InnerText.ToUpper() == "TRUE";
                }
                else
                {
                    v_anounceUpdate = false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        

        /// <summary>
        /// Rebuilds v_ident from scratch, passing every HEADER child to both section parsers; each
        /// parser ignores nodes that are not its section. Any exception returns false, and so does
        /// an empty table, so a package with no HEADER or no identificators is never ready.
        /// </summary>
        private bool FillIdentificators()
        {
            int i;
            try
            {
                v_ident = new Hashtable();
                XmlNode n = null;
                XmlNode hn = null;
                foreach (XmlNode t in v_sourceFile.ChildNodes)
                {
                    if (t.Name.ToUpper() == XML_BOOTLOADER)
                    {
                        n = t;
                    }
                }
                foreach (XmlNode t in n)
                {
                    if (t.Name.ToUpper() == XML_HEADER)
                    {
                        hn = t;
                    }
                }
                if(hn!=null)
                {
                    for (i = 0; i < hn.ChildNodes.Count; i++)
                    {
                        FillFixedIdentificators(hn.ChildNodes[i]);
                        FillVariableIdentificators(hn.ChildNodes[i]);
                    }
                }
            }
            catch
            {
                return false;
            }
            return v_ident.Count != 0;
        }

        #region Input firmware file validator
        /// <summary>
        /// Validates an unencrypted package document in two stages. First it checks against an
        /// embedded XSD chosen by package_version, reporting problems through the handler. Then it
        /// checks that every FIX and VAR filter compiles as a regular expression, throwing an
        /// ArgumentException that carries the regex error for the first one that fails. It expects
        /// BOOTLOADER to contain a HEADER holding both a VAR_SECTION and a FIX_SECTION.
        /// </summary>
        public static void CheckPackageXMLFile(XmlDocument _source, ValidationEventHandler _validationEventHandler)
        {
            XmlNode n = null;
            foreach (XmlNode t in _source.ChildNodes)
            {
                if (t.Name.ToUpper() == XML_BOOTLOADER)
                {
                    n = t;
                }
            }

            
            {
                if (n != null)
                {
                    Assembly curAsm = Assembly.GetAssembly(typeof(cFirmware));

                    XmlAttribute pversion = n.Attributes["package_version"];

                    string pversionValue;
                    if (pversion == null)
                        pversionValue = "v_1_0_0_0";
                    else
                        pversionValue = pversion.Value;

                    Stream stream;
                    // Only v_1_0_0_1 gets the first schema. Every other value uses the second
                    // schema, including a missing attribute treated as v_1_0_0_0.
                    switch (pversionValue)
                    {
                        case "v_1_0_0_1":
                            stream = curAsm.GetManifestResourceStream("UpdateToolLibrary.bootloader_01.xsd");
                            break;
                        case "v_1_0_0_2":
                            stream = curAsm.GetManifestResourceStream("UpdateToolLibrary.bootloader_02.xsd");
                            break;
                        default:
                            stream = curAsm.GetManifestResourceStream("UpdateToolLibrary.bootloader_02.xsd");
                            break;
                    }


                    XmlReader schemaReader = XmlReader.Create(stream);
                    // Schema problems go to the handler rather than raising an exception here, so
                    // the regex checks below still run afterwards.
                    _source.Schemas.Add(null, schemaReader);
                    _source.Validate(_validationEventHandler);
                }
                else
                {
                    throw new ArgumentException("Error: bootloader node is missing");
                }

                {
                    Regex rx;
                    XmlNode h = null;
                    {
                        XmlNode v = null;
                        {
                            XmlNode f = null;
                            // If several HEADER, VAR_SECTION or FIX_SECTION nodes exist, the last
                            // of each is checked.
                            foreach (XmlNode t in n.ChildNodes)
                            {
                                if (t.Name.ToUpper() == XML_HEADER)
                                {
                                    h = t;
                                }
                            }
                            foreach (XmlNode t in h.ChildNodes)
                            {
                                if (t.Name.ToUpper() == XML_VAR_SECTION)
                                {
                                    v = t;
                                }
                                if (t.Name.ToUpper() == XML_FIX_SECTION)
                                {
                                    f = t;
                                }
                            }
                            {
                                // The compiled Regex is discarded; constructing it only proves
                                // that the filter pattern is valid.
                                foreach (XmlNode t in v.ChildNodes)
                                {
                                    if (t.Name.ToUpper() == XML_VAR)
                                    {
                                        XmlAttribute h1 = t.Attributes["filter"];
                                        try
                                        {
                                            rx = new Regex(h1.Value);
                                        }
                                        catch (ArgumentException e)
                                        {
                                            throw new System.ArgumentException("Regular expression error: " + e.ToString());                        
                                        }
                                    }
                                }
                                foreach (XmlNode t in f.ChildNodes)
                                {
                                    if (t.Name.ToUpper() == XML_FIX)
                                    {
                                        XmlAttribute h1 = t.Attributes["filter"];
                                        try
                                        {
                                            rx = new Regex(h1.Value);
                                        }
                                        catch (ArgumentException e)
                                        {
                                            throw new System.ArgumentException("Regular expression error: " + e.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
