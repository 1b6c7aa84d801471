/*
 * Memory map for configuration version 597 of the "GDP-04" device, loaded from the embedded
 * memory_map0255.xml after the base constructor stores the driver. Raw memory reads and writes go
 * to the driver cast to iMemoryManagement. The real-time clock is held as a pair through
 * iRealTimeClock: realTimeClockDevice is the time the device last reported or accepted, and
 * realTimeClockValue is the time the caller set. The driver must implement both interfaces, or the
 * casts throw InvalidCastException.
 */
using System;
using System.IO;
using System.Reflection;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication;

namespace SOLRITOR.Devices.GDP04.Configuration.GDP04
{
  public class cGDP04MemoryMap0255:cGDP04MemoryMapBasic
  {
    DateTime realTimeClockDevice, realTimeClockValue;

    public cGDP04MemoryMap0255()
      : base()
    {
    }
    public cGDP04MemoryMap0255(iBasicDevice _driver)
      : base(_driver)
    {
      Assembly ownAsembly = Assembly.GetAssembly(typeof(cGDP04MemoryMap0255));
      Stream memMap = ownAsembly.GetManifestResourceStream("SOLRITOR.Devices.GDP04.Configuration.GDP04.memory_map0255.xml");
      base.Load(memMap, ownAsembly);
    }

    protected override byte[] getMemory(ushort _offSet, ushort _address, ushort _structureLength)
    {
        return ((iMemoryManagement)driver).GetMemory(_offSet, _address, _structureLength);
    }
    protected override bool setMemory(ushort _offSet, ushort _address, byte[] _data)
    {
        return ((iMemoryManagement)driver).SetMemory(_offSet, _address, _data);
    }

    protected override bool applyCustomMemoryATChanges()
    {
      if (!base.applyCustomMemoryATChanges()) return false;
      return true;
    }
    /// <summary>
    /// The clock is written only when the two values differ. realTimeClockDevice is updated only
    /// when SetRealTimeClock returns true, so a failed write leaves the change pending.
    /// </summary>
    protected override bool applyCustomMemoryObexChanges()
    {
      if (!base.applyCustomMemoryObexChanges()) return false;
      bool result = false;
      if (realTimeClockDevice != realTimeClockValue)
      {
        if (((iRealTimeClock)driver).SetRealTimeClock(realTimeClockValue))
        {
          result = true;
          realTimeClockDevice = realTimeClockValue;
        }
      }
      else result = true;
      return result;
    }
    /// <summary>
    /// Only the clock pair is compared here; the base class's change check is not called.
    /// </summary>
    protected override bool customMemoryChanged()
    {
      return realTimeClockValue != realTimeClockDevice;
    }
    /// <summary>
    /// Both fields receive the same device time, so no change is pending right after a read.
    /// </summary>
    protected override bool getCustomMemoryObexData()
    {
      if (!base.getCustomMemoryObexData()) return false;
      realTimeClockDevice = realTimeClockValue = ((iRealTimeClock)driver).GetRealTimeClock();
      return true;
    }
    protected override bool getCustomMemoryATData()
    {
      if (!base.getCustomMemoryATData()) return false;
      return true;
    }
    protected override string[] getSupportedDevices()
    {
      return new string[] { "GDP-04" };
    }
    protected override ushort[] getSupportedVersions()
    {
      return new ushort[] { 597};
    }
#region public

    public override bool IsBasicConfigurationManager()
    {
      return false;
    }

    public DateTime RealTimeClock
    {
      get { return realTimeClockValue; }
      set { realTimeClockValue = value; }
    }

#endregion
  }
}
