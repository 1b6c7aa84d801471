/*
 * Binds version 1109 to the memory_map0455.xml layout on top of the 853 map. It inherits that
 * map's OBEX memory access and clock handling and adds no settings.
 */
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04
{
  /// <summary>
  /// Map for version 1109. It loads memory_map0455.xml and then sets the driver.
  /// </summary>
  public class cGDP04MemoryMap0455:cGDP04MemoryMap0355{
    public cGDP04MemoryMap0455()
      : base()
    {
    }
    /// <summary>
    /// The parent's driver constructor is not called, so the 0355 and 0255 maps are never loaded
    /// first, and the driver is assigned only after Load.
    /// </summary>
    public cGDP04MemoryMap0455(iBasicDevice _driver)
    {
      Assembly ownAsembly = Assembly.GetAssembly(typeof(cGDP04MemoryMap0455));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04.memory_map0455.xml");
      base.Load(memMap, ownAsembly);
      driver = _driver;
    }

    protected override ushort[] getSupportedVersions()
    {
      return new ushort[] { 1109 };
    }
  }

}
