/*
 * Holds one chunk of package data with its position and length, for XML serialization.
 */
using System;

namespace UpdateTool.Library
{
     [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://update.solritor.com")]
    public class cData
    {
        public const int BUFFER_LENGTH = 4096;
        public cPackage Package;
        public Int64 Position;
        public int Length;
        public byte[] Data;
    }

}
