/*
 * Describes one target memory of a package: its type, size, page size and encryption setting, the
 * source files it is built from, the data block records produced for it, and the address ranges
 * that must not be written. XmlSerializer persists its public read-write properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace UpdateTool.PackageObjectLibrary
{
    /// <summary>
    /// Defines list of records with data blocks and list of source files.
    /// </summary>
    [Serializable()]
    public class cMemory
    {
        private static byte[] key = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        /// <summary>
        /// New instances default to DES encryption.
        /// </summary>
        private eEncryption encryption = eEncryption.DES;
        /// <summary>
        /// This class enforces no relation between size, page size and the data blocks.
        /// </summary>
        private uint pageSize;
        private eMemoryType type;
        private int size;
        /// <summary>
        /// The three lists start empty, so they are null only if a setter assigns null.
        /// </summary>
        private cSourceArray sources = new cSourceArray();
        private cDataBlockArray dataBlocks = new cDataBlockArray();
        private cProtectedMemoryBlockArray protectedMemoryBlocks = new cProtectedMemoryBlockArray();

        /// <summary>
        /// Type of encryption.
        /// </summary>
        public eEncryption Encryption
        {
            get { return encryption; }
            set { encryption = value; }
        }

        /// <summary>
        /// Page size.
        /// </summary>
        public UInt32 PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        /// <summary>
        /// Memory type.
        /// </summary>
        public eMemoryType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Memory size.
        /// </summary>
        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// List of source files included into memory.
        /// </summary>
        public cSourceArray Sources
        {
            get { return sources; }
            set { sources = value; }
        }

        /// <summary>
        /// List of data blocks included into memory.
        /// </summary>
        public cDataBlockArray DataBlocks
        {
            get { return dataBlocks; }
            set { dataBlocks = value; }
        }

        /// <summary>
        /// List of memory blocks which are protected for loading.
        /// </summary>
        public cProtectedMemoryBlockArray ProtectedMemoryBlocks
        {
            get { return protectedMemoryBlocks; }
            set { protectedMemoryBlocks = value; }
        }
    }
}
