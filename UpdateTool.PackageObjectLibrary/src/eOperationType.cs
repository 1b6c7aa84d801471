using System;

namespace UpdateTool.PackageObjectLibrary
{
  /// <summary>
  /// Type of the update flow
  /// </summary>
  public enum eOperationType
  {
    /// <summary>
    /// The declared order sets the implicit numeric values, so inserting entries renumbers them.
    /// </summary>
    DELETE,
    WRITE_BACKUPED,
    WRITE,
  }
}
