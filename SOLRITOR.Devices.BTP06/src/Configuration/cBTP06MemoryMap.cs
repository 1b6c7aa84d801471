/*
 * Backs a device memory map with an external memory manager, and declares packed layouts for the
 * header, version and operative memory blocks. The map class hands its XML stream to the base
 * Load, then sends every base-class read and write through iMemoryManagement. Its custom OBEX and
 * AT hooks report success without doing any work. The structs use Pack = 1, so their fields sit
 * back to back with no padding bytes.
 */
using SOLRITOR.Communication;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;
using SOLRITOR.Devices.BTP06.Configuration;

namespace SOLRITOR.Devices.BTP06.Configuration
{
    public class cVersionMemoryMap : Devices.Configuration.cDeviceMemoryMap
    {
        private iBasicDevice driver;
        private iMemoryManagement memoryManagement;

        /// <summary>
        /// The stream and _typeAssembly go to the base Load, and later reads and writes go through
        /// _memoryManagement.
        /// </summary>
        public cVersionMemoryMap(Stream _xmlSource, Assembly _typeAssembly, iBasicDevice _driver, iMemoryManagement _memoryManagement)
        {
            Load(_xmlSource, _typeAssembly);
            this.driver = _driver;
            this.memoryManagement = _memoryManagement;
        }

        /// <summary>
        /// The manager's result is returned unchanged, so a failed write reaches the base class as
        /// false.
        /// </summary>
        protected override bool setMemory(ushort _offSet, ushort _address, byte[] _data)
        {
            return this.memoryManagement.SetMemory(_offSet, _address, _data);
        }

        protected override byte[] getMemory(ushort _offSet, ushort _address, ushort _structureLength)
        {
            return this.memoryManagement.GetMemory(_offSet, _address, _structureLength);
        }

        protected override bool applyCustomMemoryObexChanges()
        {
            return true;
        }

        protected override bool applyCustomMemoryATChanges()
        {
            return true;
        }

        protected override bool getCustomMemoryObexData()
        {
            return true;
        }

        protected override bool getCustomMemoryATData()
        {
            return true;
        }
        protected override bool customMemoryChanged()
        {
            return false;
        }
        /// <summary>
        /// This returns null rather than an empty array, so the map gives callers no device list,
        /// and getSupportedVersions below does the same for versions.
        /// </summary>
        protected override string[] getSupportedDevices()
        {
            return null;
        }
        protected override ushort[] getSupportedVersions()
        {
            return null;
        }
    }


    /// <summary>
    /// Three ushorts with Pack = 1 make a 6-byte header with fields at offsets 0, 2 and 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sHeader1855
    {
        public ushort VersionCheckerStructureVirtual;
        public ushort VersionCheckerStructureAbsolute;
        public ushort VersionCheckerDefaultValues;
    };


    /// <summary>
    /// This struct packs to 4 bytes, with the config word at offset 0 and the data word at offset
    /// 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sMemoryMapVersion
    {
        public ushort VersionCheckerConfig;
        public ushort VersionCheckerData;
    };

    /// \ingroup abs20_memory_map

    ///	\brief	Struktura pro operativní paměť. Používané proměnné
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sOperative1855
    {
        //0
        public ushort ConcatCurrentRefID;
        //2
        public ushort PB_SyncID_Last;
        //4
        public byte SleepWakeupStatus;
        //5
        public byte Start_Wizard;
        //6
        public byte RESET_AutoNetwork;
        //7
        public byte DIVERT_all_active;

        //8
        public byte InitBT;
        //9
        public ushort BT_lastIDconnect;
        //11
        public ushort BT_lastID_paired;
    };
}
