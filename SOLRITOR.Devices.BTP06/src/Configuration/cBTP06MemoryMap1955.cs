using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Devices.BTP06.Configuration
{
    /// <summary>
    /// Memory map of a BTP-06L, version 0x1955 (memory_map1955.xml): the 1855 map whose switches end
    /// with the land-line country and whose gains with the land-line gains. The constructor loads its
    /// own XML and sets the driver itself instead of calling the base driver constructor.
    /// </summary>
    public class cBTP06MemoryMap1955 : cBTP06MemoryMap1855
    {
        public cBTP06MemoryMap1955()
            : base()
        {
        }

        public cBTP06MemoryMap1955(iBasicDevice _driver)
        {
            Assembly ownAssembly = Assembly.GetAssembly(typeof(cBTP06MemoryMap1955));
            Stream memMap = ownAssembly.GetManifestResourceStream("SOLRITOR.Devices.BTP06.Configuration.memory_map1955.xml");
            Load(memMap, ownAssembly);
            driver = _driver;
        }

        protected override ushort[] getSupportedVersions()
        {
            return new ushort[] { 0x1955 };
        }
    }
}
