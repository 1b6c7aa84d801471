/*
 * Describes one update package file through public fields used for XML serialization. GetData
 * reads the file in chunks of up to 4096 bytes, and CompareTo orders packages by UpdateCounter.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace UpdateTool.Library {
    [XmlType(Namespace = "http://update.solritor.com")]
    public class cPackage : IComparable {
        public int Id;
        public string FileName;
        public string FilePath;
        public long FileLength;
        public string Version;
        public string ShortIndentification = "";
        public string Description = "";
        public int UpdateCounter;
        public bool Suitable = true;
        public override string ToString() {
            return ShortIndentification;
        }
        /// <summary>
        /// Opens FilePath + FileName by plain concatenation, so FilePath must end with a separator.
        /// Returns null when the file is missing or when seeking or reading fails; errors from
        /// opening the file are not caught. FileLength is refreshed on every call, and Length falls
        /// below 4096 near the end of the file and is 0 past it.
        /// </summary>
        public cData GetData(long _position) {
            if (!File.Exists(FilePath + FileName)) {
                return null;
            }
            cData _data = new cData();
            _data.Position = _position;
            _data.Package = this;
            _data.Data = new Byte[4096];
            Stream _stream = new FileStream(FilePath + FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            FileLength = _stream.Length;
            try {
                _stream.Position = _position;
                _data.Length = _stream.Read(_data.Data, 0, 4096);
            } catch {
                return null;
            } finally {
                _stream.Close();
            }
            return _data;
        }
        /// <summary>
        /// A higher UpdateCounter sorts first: 5 against 3 returns -1, so sorting is descending. An
        /// argument that is not a cPackage throws.
        /// </summary>
        public int CompareTo(Object other) {
            if (!(other is cPackage))
                throw new ArgumentException("CompareTo wrong object type called");
            cPackage _other = other as cPackage;
            if (this.UpdateCounter < _other.UpdateCounter)
                return 1;
            else if (this.UpdateCounter == _other.UpdateCounter)
                return 0;
            else
                return -1;
        }
    }
}
