/*
 * Maps each package type to the list of its package files.
 */
using System.Collections.Generic;

namespace UpdateTool.PackageObjectLibrary
{
	public class cPackageFileTable : Dictionary<ePackageType, cPackageFileList>
	{
	}
}
