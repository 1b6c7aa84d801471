/*
 * Holds cMemory entries in an ArrayList; the indexer casts each item and throws
 * InvalidCastException for other types.
 */
using System;

namespace UpdateTool.PackageObjectLibrary
{
    /// <summary>
    /// List of memories which are defined for current constructing package.
    /// </summary>
    [Serializable()]
    public class cMemoryArray : System.Collections.ArrayList
    {
        public cMemory this[int index]
        {
            get { return (cMemory)base[index]; }
            set { base[index] = value; }
        }
    }
}
