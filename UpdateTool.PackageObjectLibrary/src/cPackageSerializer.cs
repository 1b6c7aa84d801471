/*
 * Turns an object into XML with XmlSerializer, optionally DES-encrypts it, and reads encrypted
 * packages back into objects. Serialize writes the XML to a memory buffer first, then either
 * copies it to the target or passes it to encodeFile, which zero-pads it to whole 8-byte blocks
 * and encrypts it with the fixed key and IV. Deserialize always runs the input through decodeFile,
 * which decrypts it and strips trailing zero bytes before the XML reader sees it, so only
 * encrypted input can be read back.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace UpdateTool.PackageObjectLibrary
{
    /// <summary>
    /// Provides serializer and deserializer of packages.
    /// </summary>
    public class cPackageSerializer
    {
        /// <summary>
        /// Shared by encodeFile and decodeFile; both directions must use the same key and IV.
        /// </summary>
        static byte[] DES_KEY = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
        static byte[] DES_IV = { 0x0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Serialize a object with serializer implemetation which is inside it without CRC.
        /// </summary>
        /// <param name="_type">Type of object to serialize.</param>
        /// <param name="_object">Serializable object</param>
        /// <param name="_targetStream">Stream for serializing</param>
        /// <param name="_encode">Encode with DAS_KEY and DAS_VI?</param>
        /// <returns></returns>
        public static bool Serialize(Type _type, object _object, Stream _targetStream, bool _encode)
        {
            MemoryStream memoryStream = new MemoryStream();

            System.Xml.Serialization.XmlSerializer serializer;
            serializer = new XmlSerializer(_type);
            serializer.Serialize(memoryStream, _object);

            if (_encode == true)
            {
                // encodeFile closes its CryptoStream, which also closes _targetStream, so the
                // caller cannot write to it afterwards.
                encodeFile(memoryStream, _targetStream);
            }
            else
            {
                // The plain copy starts at the beginning of the buffer and ends when ReadByte
                // returns 0 or -1, that is, at the end or at a zero byte. The target stays open.
                memoryStream.Position = 0;
                int b;
                while ((b = memoryStream.ReadByte()) > 0)
                {
                    _targetStream.WriteByte((Byte)(b));
                }
            }
            // Always returns true; failures surface as exceptions.
            return true;
        }

        /// <summary>
        /// Deserialize object with specified type from sorce Stream _source.
        /// </summary>
        /// <param name="_source">Stream of package</param>
        /// <param name="_type">Type of object in package, might be <b>eDataType.CONFIGURATION</b> or <b>eDataType.PACKAGE</b>.</param>
        /// <returns></returns>
        public static object Deserialize(Stream _source, Type _type)
        {
            XmlSerializer deserializer = new XmlSerializer(_type);
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            // decodeFile returns a MemoryStream positioned at 0, so the reader sees the decrypted
            // XML from its start.
            return deserializer.Deserialize(XmlReader.Create(decodeFile(_source), settings));
        }

        /// <summary>
        /// Deserialize object with specified type from sorce Stream _source.
        /// </summary>
        /// <param name="_filePath">Path and file name.</param>
        /// <param name="_type">Type of object in package, might be <b>eDataType.CONFIGURATION</b> or <b>eDataType.PACKAGE</b>.</param>
        /// <returns></returns>
        public static object Deserialize(String _filePath, Type _type)
        {
            FileInfo fi = new FileInfo(_filePath);
            Stream s = new FileStream(_filePath, FileMode.Open, FileAccess.Read);
            try
            {
                return Deserialize(s, _type);
            }
            finally
            {
                // Closes the file even when decoding or deserializing throws.
                s.Close();
            }
        }

        /// <summary>
        /// Decode encoded file with Static DAS_KEY and DAS_VI.
        /// </summary>
        /// <param name="_fin">Source stream to decode</param>
        protected static Stream decodeFile(Stream _fin)
        {
            byte[] DesKey = DES_KEY;
            byte[] DesIV = DES_IV;
            Stream fout = new MemoryStream();
            byte[] toEncrypt = new byte[96];
            long startIndex = 0;
            // Relies on _fin.Length, so the source must report its length; reading begins at its
            // current position.
            long finishIndex = _fin.Length;
            int bytesRead;

            DES des = new DESCryptoServiceProvider();
            CryptoStream dencryptor = new CryptoStream(fout, des.CreateDecryptor(DesKey, DesIV), CryptoStreamMode.Write);
            while (startIndex < finishIndex)
            {
                // Reads in chunks of up to 96 bytes, a multiple of the 8-byte DES block.
                bytesRead = _fin.Read(toEncrypt, 0, 96);
                dencryptor.Write(toEncrypt, 0, bytesRead);
                startIndex += bytesRead;
            }

            // Serialize pads the XML with zero bytes to whole DES blocks; they are cut off here, as
            // the XML reader rejects them.
            while (fout.Length > 0 && ((MemoryStream)fout).GetBuffer()[fout.Length - 1] == 0) fout.SetLength(fout.Length - 1);
            fout.Position = 0;
            return fout;
        }

        /// <summary>
        /// Encode file with Static DAS_KEY and DAS_VI.
        /// </summary>
        /// <param name="_dataIn">Source stream</param>
        /// <param name="fout">Output stream</param>
        protected static Stream encodeFile(Stream _dataIn, Stream fout)
        {
            // Rewinds the source and extends it with zero bytes to a multiple of 8, e.g. 1003
            // bytes become 1008. The caller's source stream itself is changed.
            _dataIn.Position = 0;
            long length = _dataIn.Length;
            _dataIn.SetLength(length + ((length % 8 != 0) ? (8 - (length % 8)) : 0));

            // Discards anything already in the target, so the target must support SetLength.
            fout.SetLength(0);
            byte[] DesKey = DES_KEY;
            byte[] DesIV = DES_IV;
            byte[] toEncrypt = new byte[96];

            long startIndex = 0;
            long finishIndex = _dataIn.Length;
            int bytesRead;

            DES des = new DESCryptoServiceProvider();

            CryptoStream dencryptor = new CryptoStream(fout, des.CreateEncryptor(DesKey, DesIV), CryptoStreamMode.Write);
            while (startIndex < finishIndex)
            {
                bytesRead = _dataIn.Read(toEncrypt, 0, 96);
                dencryptor.Write(toEncrypt, 0, bytesRead);
                startIndex += bytesRead;
            }

            // Close writes the final block and also closes fout.
            dencryptor.Close();
            return fout;
        }
    }
}
