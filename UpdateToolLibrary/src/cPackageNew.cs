/*
 * Converts between cPackageFile and a serializable package record. CreatePackageNew copies a
 * file's details and totals its memory sizes, and CreatePackageFile builds a web-located file back
 * from a record. cPackage_UpdateServerInfo adds four more public fields.
 */
using System;
using System.Xml.Serialization;
using UpdateTool.PackageObjectLibrary;

namespace UpdateTool.Library {
    public class cPackageNew : cPackage {
        public ePackageType Type;
        public int Size;
        /// <summary>
        /// Excluded from XML serialization.
        /// </summary>
        [XmlIgnore]
        internal cIdentificators identificators;

        public static cPackageNew CreatePackageNew(cPackageFile _pfile) {
            cPackageNew _package = new cPackageNew();
            _package.Description = _pfile.Description;
            _package.FileName = _pfile.FileName;
            // A backslash is appended because cPackage.GetData joins FilePath and FileName
            // directly.
            _package.FilePath = _pfile.FilePath + "\\";
            _package.Id = _pfile.Id;
            _package.ShortIndentification = _pfile.Text;
            _package.Type = _pfile.Type;
            // Stores the enum's name, which CreatePackageFile turns back into the enum with
            // Enum.Parse.
            _package.Version = _pfile.Version.ToString();

            Int32 _size = 0;
            // Size is the sum of all memory block sizes, so blocks of 1024 and 512 give 1536.
            foreach (cMemory _memory in _pfile.MemoryArray) {
                _size += _memory.Size;
            }
            _package.Size = _size;
            return _package;
        }

        public static cPackageFile CreatePackageFile(cPackageNew _package, cIdentificators _identificators) {
            cPackageFile _pfile = new cPackageFile();
            _pfile.FileNameAndPath = _package.FilePath + _package.FileName;
            _pfile.Identificators = _identificators;
            _pfile.Text = _package.ShortIndentification;
            _pfile.Description = _package.Description;
            _pfile.Id = _package.Id;
            // Enum.Parse throws when Version is not an ePackageVersion name.
            _pfile.Version = (ePackageVersion)Enum.Parse(typeof(ePackageVersion), _package.Version);
            _pfile.Type = _package.Type;

            // The per-block sizes are not kept, so the file gets a single cMemory carrying the
            // total.
            cMemory _memory = new cMemory();
            _memory.Size = _package.Size;
            _pfile.MemoryArray.Add(_memory);
            _pfile.Location = ePackageLocation.Web;
            return _pfile;
        }
    }

    public class cPackage_UpdateServerInfo : cPackageNew {
        public Int32 Visible;
        public Boolean CriticalError;
        public Boolean AnounceUpdate;
        public Int32 Downloads;
    }
}
