namespace UpdateTool.PackageObjectLibrary
{
  /// <summary>
  /// stored values means - NOT what to do with the value.
  /// can be assigned to structure member status - WHAT TO DO with the value must be determined by readin package file ePackageType
  /// </summary>
  public enum eIdentStatus
  {
    /// <summary>
    /// Numeric values are explicit and must stay stable for stored packages.
    /// </summary>
    write = 0,
    delete = 1,
    keepTheSame = 2,
    writeUpdateToolOnly = 3,
    writeAndUpdateMemory = 4,
    Enabled = 5,
    Disabled = 6,
    DevRevert = 7,
    ERROR = 8,
    NONE = 9,
    VALID = 10,
    Allowed = 11,
    EMPTY = 12,
    EQUAL = 13,
    NoSource = 14,
    Ok = 15,
    PACKAGE = 16,
    STATUS_NEW = 17,
    Updated = 18,
  };
}
