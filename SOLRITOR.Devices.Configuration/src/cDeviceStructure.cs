using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SOLRITOR.Devices.Configuration
{
    /// <summary>
    /// Exception used in the library.
    /// </summary>
    class DeviceConfException : Exception
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_text">Text of the exception.</param>
        public DeviceConfException(string _text)
            : base(string.Format(_text))
        {
        }
    }

    /// <summary>
    /// Class encapsulates configuration structure in the device.
    /// </summary>
    public class cDeviceStructure
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_offset">Offset of the structure in device memory map where structure is placed.</param>
        /// <param name="_address">Address of data in the device memory map.</param>
        /// <param name="_name">Name of the structure from xml file.</param>
        /// <param name="_type">Type of the structure from xml file.</param>
        /// <param name="_typesAssembly">Assembly containing the types structure.</param>
        /// <param name="_getMemoryDelegate">Delegate used for reading memory from the phone.</param>
        /// <param name="_setMemoryDelegate">Delegate used for writing memory to the phone.</param>
        public cDeviceStructure(ushort _offset, ushort _address, string _name, string _type, Assembly _typesAssembly, dGetMemory _getMemoryDelegate, dSetMemory _setMemoryDelegate)
        {
            // The type name is prefixed with the assembly's simple name, so the map's "type"
            // attribute must be relative to that namespace; GetType with true throws if the type
            // is missing.
            this.offset = _offset;
            this.address = _address;
            this.typesAssembly = _typesAssembly;
            this.type = string.Format("{0}.{1}", this.typesAssembly.GetName().Name, _type);
            this.typeOfStructure = this.typesAssembly.GetType(this.type, true);
            this.name = _name;
            getMemoryDelegate = _getMemoryDelegate;
            setMemoryDelegate = _setMemoryDelegate;
        }

        /// <summary>
        /// Reads data from device.
        /// </summary>
        /// <returns>Returns <b>true</b> if data were successfully loaded. 
        /// Else returns <b>false</b>.</returns>
        private bool getStructureData()
        {
            // retreive data bytes from the device
            byte[] structureData = getMemoryDelegate(offset, address, StructureLength);
            // A null or short read leaves the structure NOT_READY, so the next Structure get
            // retries the read.
            if (structureData == null)
            {
                state = eDeviceStructureState.NOT_READY;
                return false;
            }

            if (structureData.Length != StructureLength)
            {
                state = eDeviceStructureState.NOT_READY;
                return false;
            }

            // conversion between byte array and structured type
            GCHandle handleOfBytes = GCHandle.Alloc(structureData, GCHandleType.Pinned);

            // Two separate objects are unmarshalled: one keeps the device copy for change
            // tracking, the other is the editable copy.
            this.structureDeviceData = Marshal.PtrToStructure(
              handleOfBytes.AddrOfPinnedObject(), this.typeOfStructure);

            this.structureData = Marshal.PtrToStructure(
              handleOfBytes.AddrOfPinnedObject(), this.typeOfStructure); // this is for filling the SDM with data we got from the memory

            // Free must follow both PtrToStructure calls; unpinning earlier lets the array move
            // under the pointer.
            handleOfBytes.Free();

            this.state = eDeviceStructureState.READY;
            return true;
        }

        /// <summary>
        /// Compares value of two structures.
        /// </summary>
        /// <param name="_structure1">First structure to compare.</param>
        /// <param name="_structure2">Second structure to compare.</param>
        /// <returns>Returns <b>true</b> if structures are equal. 
        /// Else returns <b>false</b>.</returns>
        private bool areStructuresEqual(object _structure1, object _structure2)
        {
            // Structures are compared by their marshalled bytes, so both must have the same native
            // size.
            if (Marshal.SizeOf(_structure1) != Marshal.SizeOf(_structure2))
            {
                throw new DeviceConfException("The sizeof structure is not equal. Can not compare.");
            }

            byte[] arr1 = new byte[Marshal.SizeOf(_structure1)];
            byte[] arr2 = new byte[Marshal.SizeOf(_structure2)];

            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(_structure1));
            try
            {
                Marshal.StructureToPtr(_structure1, ptr, false);     
                Marshal.Copy(ptr, arr1, 0, arr1.Length);
                    
                IntPtr ptr1 = Marshal.AllocHGlobal(Marshal.SizeOf(_structure2));
                
                try
                {
                    Marshal.StructureToPtr(_structure2, ptr1, false);
                    Marshal.Copy(ptr1, arr2, 0, arr2.Length);

                    // Any differing byte, padding included, counts as a change.
                    for (int i = 0; i < arr2.Length; i++)
                    {
                        if (arr1[i] != arr2[i])
                        {
                            return false;
                        }
                    }
                    return true;
                }
                finally
                {
                    Marshal.FreeHGlobal(ptr1);
                    arr2 = null;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
                arr1 = null;
            }
        }

        /// <summary>
        /// Gets changed/unchanged status of the structure.
        /// </summary>
        public bool Changed
        {
            get
            {
                // Before any read both objects are null and the structure counts as unchanged; if
                // only one is null, the size check is handed a null.
                if (structureData == null && structureDeviceData == null)
                {
                    return false;
                }
                return !areStructuresEqual(structureData, structureDeviceData);
            }
        }

        /// <summary>
        /// Gets or sets a structure object.
        /// </summary>
        public object Structure
        {
            get      
            {
                // The first get performs a blocking device read; only a failed read throws, later
                // gets return the cached copy.
                switch (state)
                {
                    case eDeviceStructureState.NOT_READY:
                        if (getStructureData()!=true)
                        {
                            throw new DeviceConfException("Failed to read data.");
                        };
                        break;
                }
                return this.structureData;
            }
            set 
            {
                // The setter replaces only the editable copy; the device copy stays, so Changed
                // compares against it.
                this.structureData = value;
            }
        }

        /// <summary>
        /// Gets length of the structure in bytes.
        /// </summary>
        public ushort StructureLength
        {
            get
            {
                // Length is the marshalled native size, not the managed size; fillParameters uses
                // it to place the next structure.
                return (ushort)Marshal.SizeOf(this.typeOfStructure);
            }
        }

        /// <summary>
        /// Clears all changes - rewrites locale structure with by the phone data.
        /// </summary>
        public void ClearChanges()
        {
            // Restores the editable copy by marshalling a fresh object from the device copy, so
            // later edits don't touch the device copy.
            this.structureData = CopyDeviceStructure(structureDeviceData);
        }

        /// <summary>
        /// Make copy of phone structure.
        /// </summary>
        /// <param name="_structure">The structure to copy.</param>
        /// <returns></returns>
        public object CopyDeviceStructure(object _structure)
        {
            // The buffer is sized from the device copy, not the argument, so both must share one
            // type.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(structureDeviceData));
            try
            {
                Marshal.StructureToPtr(_structure, ptr, false);
                object res = Marshal.PtrToStructure(ptr, this.typeOfStructure);
                return res;
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Writes data to device.
        /// </summary>
        /// <returns>Returns <b>true</b> if data were successfully saved. 
        /// Else returns <b>false</b>.</returns>
        public bool ApplyChanges()
        {
            // Unchanged structures skip the device write and report success.
            if (!Changed)
            {
                return true;
            }

            byte[] structureBytes = new byte[Marshal.SizeOf(this.structureData)];
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(this.structureData));
            try
            {
                Marshal.StructureToPtr(this.structureData, ptr, false);
                Marshal.Copy(ptr, structureBytes, 0, Marshal.SizeOf(this.structureData));

                // Marked READY before the write, so a failed write doesn't trigger a re-read on
                // the next Structure get.
                state = eDeviceStructureState.READY;
                bool result = setMemoryDelegate(offset, address, structureBytes);
                if (result)
                {
                    // Only after a successful write does the device copy take the written values,
                    // so Changed turns false.
                    structureDeviceData = CopyDeviceStructure(structureData);
                }
                return result;
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Gets all data from phone.
        /// </summary>
        /// <returns>Returns <b>true</b> if all was successful. 
        /// Else returns <b>false</b>.</returns>
        public bool GetStructureData()
        {
            return getStructureData();
        }


        /// <summary>
        /// Offset of the structure in device memory map where structure is placed.
        /// </summary>
        private ushort offset;

        /// <summary>
        /// Address of data in the device memory map.
        /// </summary>
        private ushort address;

        /// <summary>
        /// Full type of the structure defined in xml file.
        /// </summary>
        private string type;

        /// <summary>
        /// The type of the structure.
        /// </summary>
        private Type typeOfStructure;

        /// <summary>
        /// Name of the structure from xml file.
        /// </summary>
        private string name;

        /// <summary>
        /// Assembly containing structure.
        /// </summary>
        private Assembly typesAssembly;

        /// <summary>
        /// Structure object retreived from device.
        /// </summary>
        private object structureData;

        /// <summary>
        /// Last data read from or written to the device; Changed compares the editable structure
        /// against it.
        /// </summary>
        private object structureDeviceData;

        /// <summary>
        /// State of the object.
        /// </summary>
        private eDeviceStructureState state;

        /// <summary>
        /// Delegate used for reading memory from the phone.
        /// </summary>
        private dGetMemory getMemoryDelegate;

        /// <summary>
        /// Delegate used for writing memory to the phone.
        /// </summary>
        private dSetMemory setMemoryDelegate;
    }
}
