namespace UpdateTool.PackageObjectLibrary
{
	/// <summary>
	/// Declaration order is priority: cPackageFile.CompareTo ranks larger values first.
	/// </summary>
	public enum ePackageType
	{
        NONE = -1,
        BOOTLOADER = 0,
        FIRMWARE = 1,
        LANGUAGE = 2,
        LANGUAGEPACK = 3,
        VOICEMENU = 4,
        GSMNETWORKCFG = 5,
        GSMMODULEFW = 6,
        EXTERNALLIBRARY = 7,
	}
}
