/*
 * Typed view over an ArrayList of cDataBlock records. The indexer casts on read, while the
 * inherited Add still accepts any object.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace UpdateTool.PackageObjectLibrary
{
    /// <summary>
    /// Array of communication data blocks. 
    /// </summary>
    [Serializable()]
    public class cDataBlockArray : ArrayList
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public cDataBlockArray()
            : base()
        {
        }
        #endregion Constructors

        /// <summary>
        /// Throws InvalidCastException if an item of another type was stored.
        /// </summary>
        public cDataBlock this[int index]
        {
            get { return (cDataBlock)base[index]; }
            set { base[index] = value; }
        }
    }
}
