/*
 * Binds version 2901 to the memory_map0B55.xml layout. Reading, applying and change detection come
 * unchanged from the parent maps, including the language, SMS centre and clock steps.
 */
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04
{
/// <summary>
/// Map for version 2901. It loads memory_map0B55.xml.
/// </summary>
public class Gdp04MemoryMap2901:Gdp04MemoryMap2645{
public Gdp04MemoryMap2901()
      : base()
  {
  }

  public Gdp04MemoryMap2901(iBasicDevice _driver)
  {
    Assembly ownAsembly = Assembly.GetAssembly(typeof(cGDP04MemoryMap0955));
    Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04.memory_map0B55.xml");
    base.Load(memMap, ownAsembly);
    driver = _driver;
  }

  protected override ushort[] getSupportedVersions()
  {
    // This map lists 2901 alone and does not also claim the parent's 2645.
    return new ushort[] { 2901};
  }
}

}
