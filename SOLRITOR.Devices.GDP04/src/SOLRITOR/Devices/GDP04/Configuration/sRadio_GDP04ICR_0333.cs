using System;
using System.Runtime.InteropServices;

namespace SOLRITOR.Devices.GDP04.Configuration
{
  /// <summary>
  /// How a panic number of the radio part reports: not at all, on incoming calls, or both ways.
  /// Stored as one byte.
  /// </summary>
  public enum ePhoneNumberFlags : byte
  {
    none = 0,
    incoming = 1,
    both = 2
  }

  /// <summary>
  /// One learned radio remote control: its address (top byte 0xFF marks a free slot) and name.
  /// 4 + 16 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct sRadioRCAddress_GDP04ICR_0333
  {
    public UInt32 Address;

    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
    public string Name;
  }

  /// <summary>
  /// One panic number of the radio part and how it reports. 32 + 1 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct sRadioPanicNumber_GDP04ICR_0333
  {
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string PanicNumber;

    public ePhoneNumberFlags Flags;
  }
}
