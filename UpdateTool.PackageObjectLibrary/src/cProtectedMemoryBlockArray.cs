/*
 * Typed list of protected ranges with an overlap lookup.
 */
using System;
using System.Collections;

namespace UpdateTool.PackageObjectLibrary
{
    /// <summary>
    /// Representation of Array of classes defines section of memory, which is protected for loading a data.
    /// </summary>
    [Serializable()]
    public class cProtectedMemoryBlockArray : System.Collections.ArrayList
    {
        public cProtectedMemoryBlock this[int index]
        {
            get { return (cProtectedMemoryBlock)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Returns the first block in list order that overlaps the requested range, or null.
        /// Example: a block at 0x100 with length 0x10 matches a request at 0xF0 of length 0x10, but
        /// not one at 0x110.
        /// </summary>
        public cProtectedMemoryBlock GetMemorySection(uint _address, uint _length)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Address <= (_address + _length) && ((this[i].Address + this[i].Length) > _address))
                {
                    return this[i];
                }
            }
            return null;
        }
    }
}
