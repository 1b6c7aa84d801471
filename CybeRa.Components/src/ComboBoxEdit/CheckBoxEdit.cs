namespace CybeRa.Components.ComboBoxEdit
{
	/// <summary>
	/// Check box editor of the configuration forms; a plain CheckEdit.
	/// </summary>
	public class CheckBoxEdit : DevExpress.XtraEditors.CheckEdit
	{
	}
}
