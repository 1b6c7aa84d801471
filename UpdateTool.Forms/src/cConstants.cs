/*
 * Holds one compile-time string constant, the application name, in a class with no other members.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using UpdateTool.Library;
using UpdateTool.PackageObjectLibrary;
using SOLRITOR.Utils;

namespace UpdateTool.Forms
{
	public class cConstants
	{
		/// <summary>
		/// As a const, this value is compiled into each caller, so changing it requires rebuilding
		/// them.
		/// </summary>
		public const string APPLICATION_NAME = "UpdateTool";
	}
}
