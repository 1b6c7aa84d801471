using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04ICR
{
  /// <summary>
  /// Map of the GDP-04I radio part (remote controls, panic numbers, flags), configuration version 0x0333.
  /// </summary>
  public class cGDP04iRadioMemoryMap0333 : cGDP04MemoryMapBasic
  {
    public cGDP04iRadioMemoryMap0333()
      : base()
    {
    }

    public cGDP04iRadioMemoryMap0333(iBasicDevice _driver)
    {
      Assembly ownAsembly = Assembly.GetAssembly(typeof(cGDP04iRadioMemoryMap0333));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04ICR.radio_memory_map0333.xml");
      base.Load(memMap, ownAsembly);
      driver = _driver;
    }

    protected override ushort[] getSupportedVersions()
    {
      return new ushort[] { 0x0333 };
    }
  }
}
