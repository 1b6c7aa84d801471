/*
 * Memory map for configuration version 853, loaded from the embedded memory_map0355.xml. It keeps
 * the clock handling of the 0255 map and changes only the map file and supported version,
 * assigning the driver after loading.
 */
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04
{
  public class cGDP04MemoryMap0355:cGDP04MemoryMap0255{
    public cGDP04MemoryMap0355()
      : base()
    {
    }
    public cGDP04MemoryMap0355(iBasicDevice _driver)
    {
      Assembly ownAsembly = Assembly.GetAssembly(typeof(cGDP04MemoryMap0355));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04.memory_map0355.xml");
      base.Load(memMap, ownAsembly);
      driver = _driver;
    }

    protected override ushort[] getSupportedVersions()
    {
      return new ushort[] { 853 };
    }
  }

}
