/*
 * Reads a GDP-04 version structure through a memory map whose description comes from the given
 * stream and assembly. The constructor loads that description, then keeps the driver and a
 * memory-management object. Every read and write of device memory goes to that object, with
 * offset, address and length passed on unchanged. The custom OBEX and AT hooks do nothing and
 * report success, and no custom change is ever reported. cRadioVersionMemoryMap only passes its
 * arguments on, so the two maps differ only in the stream they are given.
 */
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using SOLRITOR.Communication.Interfaces;

namespace SOLRITOR.Devices.GDP04.Configuration
{
  /// <summary>
  /// Reads the memory map version of a GDP-04 (memory_mapbasic.xml: structure "MemoryMapVersion"),
  /// which picks the memory map plug-in.
  /// </summary>
  public class cVersionMemoryMap : Devices.Configuration.cDeviceMemoryMap
  {
    private iBasicDevice driver;
    /// <summary>
    /// Reads and writes go here and not to driver, so the two may be different objects.
    /// </summary>
    private iMemoryManagement memoryManagement;

    public cVersionMemoryMap(Stream _xmlSource, Assembly _typeAssembly, iBasicDevice _driver, iMemoryManagement _memoryManagement)
    {
      Load(_xmlSource, _typeAssembly);
      this.driver = _driver;
      this.memoryManagement = _memoryManagement;
    }

    protected override bool setMemory(ushort _offSet, ushort _address, byte[] _data)
    {
      return this.memoryManagement.SetMemory(_offSet, _address, _data);
    }

    protected override byte[] getMemory(ushort _offSet, ushort _address, ushort _structureLength)
    {
      return this.memoryManagement.GetMemory(_offSet, _address, _structureLength);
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
      return true;
    }

    protected override bool getCustomMemoryATData()
    {
      return true;
    }

    protected override bool customMemoryChanged()
    {
      return false;
    }

    protected override string[] getSupportedDevices()
    {
      return null;
    }

    /// <summary>
    /// Null, like getSupportedDevices: this map names no devices or versions of its own.
    /// </summary>
    protected override ushort[] getSupportedVersions()
    {
      return null;
    }
  }

  /// <summary>
  /// Reads the configuration version of the GDP-04I radio part
  /// (GDP04ICR/radio_memory_map_basic.xml: structure "Header").
  /// </summary>
  public class cRadioVersionMemoryMap : cVersionMemoryMap
  {
    public cRadioVersionMemoryMap(Stream _xmlSource, Assembly _typeAssembly, iBasicDevice _driver, iMemoryManagement _memoryManagement)
      : base(_xmlSource, _typeAssembly, _driver, _memoryManagement)
    {
    }
  }

  /// <summary>
  /// Pack = 1 with one ushort makes the struct exactly 2 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct sMemoryMapVersion
  {
    public ushort VersionCheckerConfig;
  };
}
