/*
 * Builds one binary record for download to device memory: an 8-byte little-endian header (index,
 * payload length, address) followed by the payload. Set _Data first, because its setter allocates
 * the buffer and zeroes the header, and only then set Index and Address, which write into that
 * buffer. GetEncryptedData stores a 16-bit ones'-complement checksum in CRC and returns the buffer
 * either unchanged or DES-encrypted in CBC mode, zero-padded to whole 8-byte blocks. Flag packs
 * the memory and operation types into one byte.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace UpdateTool.PackageObjectLibrary
{
    /// <summary>
    /// Represents a single record of data block which will be downloaded to memory
    /// </summary>
    public class cDataBlock
    {
        #region private members
        /// <summary>
        /// Layout: bytes 0-1 index, 2-3 payload length, 4-7 address, 8 onward payload. The field is
        /// null until _Data is set, so the Index and Address setters throw NullReferenceException
        /// before that.
        /// </summary>
        private byte[] v_data;
        private byte[] v_encryptedData;
        private eMemoryType v_memoryType;
        private eOperationType v_operationType;
        private UInt16 crc;
        #endregion private members

        #region private methods
        /// <summary>
        /// Write-only. It stores the low byte at offset 2 and the high byte at offset 3, e.g. 300
        /// (0x012C) gives 0x2C, 0x01.
        /// </summary>
        private UInt16 Length
        {
            set
            {
                this.v_data[2] = (byte)(value & 0x00FF);
                this.v_data[3] = (byte)((value >> 8) & 0x00FF);
            }
        }
        #endregion private methods

        /// <summary>
        /// Sums big-endian 16-bit words starting at _index while i stays below _length, so _length
        /// works as an end position and not a count. Example: bytes 12 34 56 with _index 0 and
        /// _length 3 give 0x1234, plus the odd byte 0x56 gives 0x128A, and the complement gives
        /// 0xED75.
        /// </summary>
        public UInt16 serialComputeCRC(byte[] data, int _index, int _length)
        {
            UInt32 sum = 0;
            int i;

            for (i = _index + 1; i < _length; i += 2)
            {
                sum += (UInt16)((data[i - 1] << 8) + data[i]);
            }

            // Add left-over byte, if any
            if ((_length % 2) == 1)
            {
                sum += (data[_length - 1]);
            }

            // Fold 32-bit sum to 16 bits
            while ((sum >> 16) > 0)
            {
                // Adds the carry back into the low 16 bits until none remains, e.g. 0x1FFFE
                // becomes 0xFFFF.
                sum = (sum & 0xFFFF) + (sum >> 16);
            }
            // Take ones complement
            sum = ~sum;
            return (UInt16)sum;
        }

        #region Properties
        public byte[] EData
        {
            get { return v_encryptedData; }
            set { v_encryptedData = value; }
        }

        /// <summary>
        /// Destination block
        /// </summary>
        public eMemoryType MemoryType
        {
            get { return v_memoryType; }
            set { v_memoryType = value; }
        }

        /// <summary>
        /// Operation type : Read-modify-write or write.
        /// </summary>
        public eOperationType OperationType
        {
            get { return v_operationType; }
            set { v_operationType = value; }
        }
        /// <summary>
        /// flag
        /// </summary>
        public byte Flag
        {
            // Memory type goes in the high nibble and operation type in the low nibble, e.g. 2 and
            // 1 give 0x21. The property is get-only, so XmlSerializer skips it.
            get { return (byte)(((byte)v_memoryType << 4) | ((byte)this.v_operationType)); }
        }

        /// <summary>
        /// CRC packet data
        /// </summary>
        public UInt16 CRC
        {
            get { return this.crc; }
            set { crc = value; }
        }

        /// <summary>
        /// Destination address
        /// </summary>
        [XmlIgnore()]
        public UInt32 Address
        {
            // Reads bytes 4-7 as little-endian; setting 0x00012345 stores 45 23 01 00.
            get { return (UInt32)this.v_data[4] + ((UInt32)this.v_data[5] << 8) + ((UInt32)this.v_data[6] << 16) + ((UInt32)this.v_data[7] << 24); }
            set
            {
                this.v_data[4] = (byte)(value & 0x00FF);
                this.v_data[5] = (byte)((value >> 8) & 0x000000FF);
                this.v_data[6] = (byte)((value >> 16) & 0x000000FF);
                this.v_data[7] = (byte)((value >> 24) & 0x000000FF);
            }
        }

        /// <summary>
        /// Index is used for specifying order of block records
        /// </summary>
        public UInt16 Index
        {
            // Write-only record order, stored little-endian in bytes 0-1. It must be set after
            // _Data, whose setter replaces the buffer.
            set
            {
                this.v_data[0] = (byte)(value & 0x00FF);
                this.v_data[1] = (byte)((value >> 8) & 0x00FF);
            }
        }
        #endregion Properties

        public byte[] GetEncryptedData(eEncryption _encryption, byte[] _key)
        {
            byte[] data;
            // Summing starts at offset 8, so the header bytes are not included. crc is updated on
            // every call, whatever the encryption.
            crc = serialComputeCRC(this.v_data, 8, this.v_data.Length - 8);
            switch (_encryption)
            {
                case eEncryption.DES:
                    // Null or any key length other than 8 throws ArgumentException.
                    if ((_key == null) || (_key.Length != 8))
                    {
                        throw new ArgumentException("key length has to be 8 bytes for DES algoritm");
                    }
                    // Rounds up to whole 8-byte blocks, e.g. 13 bytes give 16. The bytes past the
                    // copied record in toEncrypt stay zero.
                    data = new byte[this.v_data.Length + ((this.v_data.Length % 8 != 0) ? (8 - (this.v_data.Length % 8)) : 0)];
                    byte[] toEncrypt = new byte[data.Length];
                    this.v_data.CopyTo(toEncrypt, 0);
                    byte[] DesIV = new byte[8];
                    Stream fout = new MemoryStream(data);
                    DESCryptoServiceProvider sp = new DESCryptoServiceProvider();
                    sp.Mode = CipherMode.CBC;
                    CryptoStream cryptostream = new CryptoStream(fout, sp.CreateEncryptor(_key, DesIV), CryptoStreamMode.Write);
                    cryptostream.Write(toEncrypt, 0, toEncrypt.Length);
                    break;
                case eEncryption.NONE:
                default:
                    // No copy is made: the caller gets the record buffer itself.
                    data = this.v_data;
                    break;
            }
            return data;
        }

        /// <summary>
        /// Content of record: 2bytes for index + n bytes of data
        /// </summary>
        [XmlIgnore()]
        public byte[] _Data
        {
            get { return this.v_data; }
            set
            {
                this.v_data = null;
                // The new array is eight header bytes plus the payload and starts zero-filled, so
                // any earlier Index and Address are lost. A null value throws
                // NullReferenceException.
                this.v_data = new byte[(value.Length + 4 + 2 + 2)];
                Array.Copy(value, 0, this.v_data, 8, value.Length);
                this.Length = (UInt16)value.Length;
            }
        }
    }
}
