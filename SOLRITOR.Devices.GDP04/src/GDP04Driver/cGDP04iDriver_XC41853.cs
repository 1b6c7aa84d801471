namespace GDP04Driver
{
  /// <summary>
  /// Driver for protocol XC41853: the XC41802 functions (memory access among them) under its own
  /// protocol string. XC41854 builds on it.
  /// </summary>
  public class cGDP04iDriver_XC41853 : cGDP04iDriver_XC41802
  {
    /// <summary>
    /// Like the other GDP-04I drivers, only the protocol string is checked.
    /// </summary>
    public override bool IsDeviceSupported(string _devModel, string _devProtocol)
    {
      return _devProtocol.ToUpper() == "XC41853";
    }
  }
}
