/*
 * Binds versions 2389 and 2133 to one memory_map0955.xml layout and keeps the 1877 map's SMS
 * centre and clock handling. The 2645 language map builds on it.
 */
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04
{
/// <summary>
/// Map shared by versions 2389 and 2133, which use the same XML layout.
/// </summary>
public class cGDP04MemoryMap0955:cGDP04MemoryMap0755{
public cGDP04MemoryMap0955()
      : base()
  {
  }

  public cGDP04MemoryMap0955(iBasicDevice _driver)
  {
    Assembly ownAsembly = Assembly.GetAssembly(typeof(cGDP04MemoryMap0955));
    Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04.memory_map0955.xml");
    base.Load(memMap, ownAsembly);
    driver = _driver;
  }

  protected override ushort[] getSupportedVersions()
  {
    // Both version numbers resolve to this class, since they share one layout.
    return new ushort[] { 2389,2133 };
  }
}

}
