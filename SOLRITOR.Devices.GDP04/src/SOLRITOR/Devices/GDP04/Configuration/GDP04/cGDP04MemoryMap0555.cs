/*
 * Memory map for configuration version 1365, loaded from memory_map0555.xml through the assembly
 * of cGDP04MemoryMap0455. Apart from the map file and the version, all behaviour comes from the
 * 0455 map.
 */
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04
{
  public class cGDP04MemoryMap0555:cGDP04MemoryMap0455{
    public cGDP04MemoryMap0555()
      : base()
    {
    }

    public cGDP04MemoryMap0555(iBasicDevice _driver)
    {
      Assembly ownAsembly = Assembly.GetAssembly(typeof(cGDP04MemoryMap0455));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04.memory_map0555.xml");
      base.Load(memMap, ownAsembly);
      driver = _driver;
    }
    protected override ushort[] getSupportedVersions()
    {
      return new ushort[] { 1365 };
    }

  }

}
