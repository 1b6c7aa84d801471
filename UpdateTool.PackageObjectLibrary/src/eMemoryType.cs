/*
 * Memory kinds. Package sizes sum the internal and external flash memories separately.
 */
namespace UpdateTool.PackageObjectLibrary
{
	public enum eMemoryType
	{
		INTERNAL_FLASH,
		EXTERNAL_FLASH,
		SDCARD,
	}
}
