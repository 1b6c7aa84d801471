/*
 * Ident categories. GetIdentType returns only FIXED, VIRTUAL or VARIABLE.
 */
namespace UpdateTool.PackageObjectLibrary
{
	public enum eIdentType
	{
        FIXED = 0,
        VARIABLE = 1,
        VIRTUAL = 2,
        DevDefined = 3,
        Header = 4,
        Fixed = 5,
	}

}
