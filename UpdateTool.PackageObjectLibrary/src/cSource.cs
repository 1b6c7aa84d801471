/*
 * Records one source file for a memory image: its path, its format and the memory position where
 * its content goes. cSourceArray holds these in a reorderable list.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;

namespace UpdateTool.PackageObjectLibrary
{
    /// <summary>
    /// Class represents an object for source file(s) of memory content.
    /// </summary>
    [Serializable()]
    public class cSource
    {
        private String fileNameAndPath;
        private int memoryPosition;
        /// <summary>
        /// The enum value says how the file content is to be read.
        /// </summary>
        private eSourceFormat format;

        /// <summary>
        /// Format of assembly file (unknown, hex, bin).
        /// </summary>
        public eSourceFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// Path and filemname of assembly file.
        /// </summary>
        public String FileNameAndPath
        {
            get { return fileNameAndPath; }
            set { fileNameAndPath = value; }
        }

        /// <summary>
        /// Address in memory
        /// </summary>
        public int MemoryPosition
        {
            get { return memoryPosition; }
            set { memoryPosition = value; }
        }

        /// <summary>
        /// The parameterless constructor lets XmlSerializer create instances; fields start at their
        /// defaults (null path, position 0).
        /// </summary>
        public cSource()
        {
        }
    }
}
