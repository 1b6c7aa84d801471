namespace CybeRa.UIBlocks.Configuration.GDP04
{
  /// <summary>
  /// Static c values
  /// </summary>
  class Constants
  {
    /// <summary>
    /// Default phone number command send to modem
    /// </summary>
    internal const string PHONE_NUMBER = "*99***1#";
  }
}
