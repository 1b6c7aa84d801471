/*
 * Binds version 1877 to the memory_map0755.xml layout. The SMS centre number and clock handling
 * come unchanged from the 1621 map.
 */
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04
{
  /// <summary>
  /// Map for version 1877. It only swaps the XML map file.
  /// </summary>
  public class cGDP04MemoryMap0755:cGDP04MemoryMap0655{
    public cGDP04MemoryMap0755()
      : base()
    {
    }

    /// <summary>
    /// Only parameterless parent constructors run, so the 0655 map is not loaded before this one,
    /// and the driver is set after loading.
    /// </summary>
    public cGDP04MemoryMap0755(iBasicDevice _driver)
    {
      Assembly ownAsembly = Assembly.GetAssembly(typeof(cGDP04MemoryMap0755));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04.memory_map0755.xml");
      base.Load(memMap, ownAsembly);
      driver = _driver;
    }

    protected override ushort[] getSupportedVersions()
    {
      return new ushort[] { 1877 };
    }
  }

}
