/*
 * Source data formats: HEX, BIN and WAV, numbered implicitly from zero.
 */
namespace UpdateTool.PackageObjectLibrary
{
	public enum eSourceFormat
	{
		HEX,
		BIN,
        WAV,
	}
}
