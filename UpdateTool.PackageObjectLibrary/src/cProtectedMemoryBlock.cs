/*
 * Describes one address range, with an optional label, that must be kept free of written data
 * during an update; cProtectedMemoryBlockArray.GetMemorySection tests requested ranges against its
 * Address and Length.
 */
using System;
using System.Xml.Serialization;

namespace UpdateTool.PackageObjectLibrary
{ 
    /// <summary>
    /// Represents an object - memory block, which is protected for writing data in process of update.
    /// </summary>
    [Serializable()]
    public class cProtectedMemoryBlock
    {
        private uint address;
        private uint length;
        private String comment;

        /// <summary>
        /// Each section could have own comment, what represents this section.
        /// </summary>
        public String Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// Absolute memory address where protected section starts.
        /// </summary>
        public uint Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// Length of protected section. What is the address of last protected byte = (this.Address + Length)
        /// </summary>
        public uint Length
        {
            // GetMemorySection treats Address + Length as the first address past the block.
            get { return length; }
            set { length = value; }
        }
    }
}
