using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Devices.Configuration;
using UpdateTool.PackageObjectLibrary;

namespace SOLRITOR.Devices.GDP04.Configuration
{
  /// <summary>
  /// Base of the GDP-04 memory maps. Besides the structures of the loaded map file it reads the
  /// device info, the identificators and the GSM module version, which the configuration window
  /// shows on its information page. It loads no map file itself, so on its own it is the generic
  /// configuration manager for a GDP-04 whose map version no plug-in knows.
  /// </summary>
  public class cGDP04MemoryMapBasic : cDeviceMemoryMap
  {
    protected iBasicDevice driver;
    private cIdentificators identificators;
    private cDeviceInfo deviceInfo;
    private string gsmVersion;

    public cGDP04MemoryMapBasic()
    {
    }

    public cGDP04MemoryMapBasic(iBasicDevice _driver)
    {
      driver = _driver;
    }

    /// <summary>
    /// Null until read, and stays null for a driver without iIdentification.
    /// </summary>
    public cIdentificators Identificators
    {
      get { return identificators; }
    }

    public cDeviceInfo DeviceInfo
    {
      get { return deviceInfo; }
    }

    /// <summary>
    /// Null until read, and stays null for a driver without iGSMVersion.
    /// </summary>
    public string GSMVersion
    {
      get { return gsmVersion; }
    }

    protected override byte[] getMemory(ushort _offSet, ushort _address, ushort _structureLength)
    {
      return ((iMemoryManagement)driver).GetMemory(_offSet, _address, _structureLength);
    }

    protected override bool setMemory(ushort _offSet, ushort _address, byte[] _data)
    {
      return ((iMemoryManagement)driver).SetMemory(_offSet, _address, _data);
    }

    protected override bool customMemoryChanged()
    {
      return false;
    }

    protected override bool applyCustomMemoryObexChanges()
    {
      return true;
    }

    protected override bool applyCustomMemoryATChanges()
    {
      return true;
    }

    protected override bool getCustomMemoryObexData()
    {
      deviceInfo = driver.GetDeviceInfo();
      if (driver is iIdentification)
        identificators = cIdentificators.ParseIdentificators(((iIdentification)driver).GetIdentificators());
      return true;
    }

    protected override bool getCustomMemoryATData()
    {
      if (driver is iGSMVersion)
        gsmVersion = ((iGSMVersion)driver).GSMVersion;
      return true;
    }

    protected override string[] getSupportedDevices()
    {
      return new string[] { "GDP-04", "GDP-04I" };
    }

    /// <summary>
    /// No exact version: the version-specific maps are picked first, this one only as the generic
    /// fallback.
    /// </summary>
    protected override ushort[] getSupportedVersions()
    {
      return new ushort[0];
    }

    public override bool IsBasicConfigurationManager()
    {
      return true;
    }
  }
}
