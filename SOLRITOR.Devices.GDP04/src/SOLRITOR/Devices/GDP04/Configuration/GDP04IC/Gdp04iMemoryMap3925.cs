/*
 * Binds version 3925 to the memory_map0F55.xml resource in the GDP04IC namespace, found through
 * the 3413 map's assembly. It widens the accepted device names to GDP-04 and GDP-04I. Reading and
 * applying, language selection included, come from the GDP04 maps.
 */
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04IC
{
  /// <summary>
  /// Map for version 3925. It accepts both GDP-04 and GDP-04I devices.
  /// </summary>
  public class Gdp04iMemoryMap3925 : GDP04.Gdp04MemoryMap3413
  {
    public Gdp04iMemoryMap3925()
      : base()
    {
    }

    public Gdp04iMemoryMap3925(iBasicDevice _driver)
    {
      Assembly ownAsembly = Assembly.GetAssembly(typeof(GDP04.Gdp04MemoryMap3413));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04IC.memory_map0F55.xml");
      base.Load(memMap, ownAsembly);
      driver = _driver;
    }

    protected override ushort[] getSupportedVersions()
    {
      return new ushort[] { 3925 };
    }
    /// <summary>
    /// Replaces the single GDP-04 name that the 0255 map returns.
    /// </summary>
    protected override string[] getSupportedDevices()
    {
      return new string[] { "GDP-04","GDP-04I" };
    }
  }

}
