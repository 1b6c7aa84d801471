using System;

namespace CybeRa.UIBlocks.AddressBookSync {
  /// <summary>
  /// Parametry udalosti o prubehu operace
  /// </summary>
  public class ProgressEventArgs : EventArgs {
    /// <summary>
    /// Total number of steps in the operation.
    /// </summary>
    public int TotalValue;
    /// <summary>
    /// Number of steps completed so far.
    /// </summary>
    public int CurrentValue;

    public ProgressEventArgs() {
    }
  }
}
