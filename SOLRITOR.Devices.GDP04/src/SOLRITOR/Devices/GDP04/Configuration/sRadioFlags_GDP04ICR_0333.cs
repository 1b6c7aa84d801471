using System;
using System.Runtime.InteropServices;

namespace SOLRITOR.Devices.GDP04.Configuration
{
  /// <summary>
  /// Bits of the GDP-04I radio flags word (sRadioFlags_GDP04ICR_0333.Flags). Constants rather than
  /// an enum, because the configuration form masks the word with plain numbers and with these.
  /// </summary>
  public static class eRadioFlags
  {
    /// <summary>PGX output may dither (PGX mode choice index 1).</summary>
    public const UInt32 RADIO_PGX_DITHERING_ALLOWED = 0x01;
    /// <summary>PGY output may dither (PGY mode choice index 1).</summary>
    public const UInt32 RADIO_PGY_DITHERING_ALLOWED = 0x02;
    /// <summary>Show the built-in PGX name; cleared once the user names the output.</summary>
    public const UInt32 RADIO_PGX_NAME_SHOW = 0x04;
    /// <summary>Show the built-in PGY name; cleared once the user names the output.</summary>
    public const UInt32 RADIO_PGY_NAME_SHOW = 0x08;
    /// <summary>Show the built-in siren SMS text; cleared once the user edits it.</summary>
    public const UInt32 RADIO_SIREN_SMS_SHOW = 0x10;
  }

  /// <summary>
  /// Flags word of the GDP-04I radio part (eRadioFlags bits). 4 bytes.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct sRadioFlags_GDP04ICR_0333
  {
    public UInt32 Flags;
  }
}
