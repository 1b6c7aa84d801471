/*
 * Package format versions. CompareFilter uses list matching only for v_1_0_0_0.
 */
namespace UpdateTool.PackageObjectLibrary
{
	public enum ePackageVersion
	{
		v_1_0_0_0,
		v_1_0_0_1,
		v_1_0_0_2,
		v_1_0_0_3,
		v_2_0_0_3,
        v_3_0_0_3,
        SoftwareUpdate,
	}
}
