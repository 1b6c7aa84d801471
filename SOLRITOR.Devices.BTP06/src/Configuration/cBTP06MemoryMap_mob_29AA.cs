/*
 * Memory map whose layout comes from an XML resource embedded in the assembly that holds
 * cBTP06MemoryMap1855, with all memory reads and writes sent through the driver's
 * iMemoryManagement. It reports one supported device name and three version numbers, and its
 * custom OBEX and AT hooks succeed without doing any work.
 */
using SOLRITOR.Communication;
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Utils;
using SOLRITOR.Devices.BTP06.Configuration;

namespace SOLRITOR.Devices.BTP06.Configuration
{
    public class cBTP06MemoryMap_mob_29AA : Devices.Configuration.cDeviceMemoryMap
    {
        protected cBasicDriver driver;
        /// <summary>
        /// This constructor leaves driver null and loads no layout, so memory access needs the
        /// other constructor.
        /// </summary>
        public cBTP06MemoryMap_mob_29AA() { }
        public cBTP06MemoryMap_mob_29AA(cBasicDriver _driver, int _offSet)
        {

            Assembly asm = Assembly.GetAssembly(typeof(cBTP06MemoryMap1855));
            Stream stream = asm.GetManifestResourceStream("SOLRITOR.Devices.BTP06.Configuration.memory_map_mob_29AA.xml");
            // _offSet goes to the base Load and is not stored here, and GetManifestResourceStream
            // returns null unless the resource name matches exactly.
            base.Load(stream, asm, _offSet);
            driver = _driver;
            
        }

        protected override bool setMemory(ushort _offSet, ushort _address, byte[] _data)
        {
            // The as cast yields null when the driver does not implement iMemoryManagement, and
            // this call then throws, so the driver must implement it.
            return (driver as iMemoryManagement).SetMemory(_offSet, _address, _data);
        }

        protected override byte[] getMemory(ushort _offSet, ushort _address, ushort _structureLength)
        {
            return (driver as iMemoryManagement).GetMemory(_offSet, _address, _structureLength);
        }
        protected override bool applyCustomMemoryATChanges()
        {
            return true;
        }

        protected override bool applyCustomMemoryObexChanges()
        {
            return true;
        }

        protected override bool customMemoryChanged()
        {
            return false;
        }

        protected override bool getCustomMemoryObexData()
        {
            return true;
        }

        protected override bool getCustomMemoryATData()
        {
            return true;
        }
        #region IDeviceConfiguration Members
        protected override string[] getSupportedDevices()
        {
            return new string[] { "BTP-06_ABS" };
        }

        protected override ushort[] getSupportedVersions()
        {
            return new ushort[] { 10666, 10922, 11178 };

        }

        public override bool IsBasicConfigurationManager()
        {
            return false;
        }

        #endregion
    }

}
