using CybeRa.UIBlocks.Configuration.EYE02;

using SOLRITOR.Devices.EYE02.Configuration;

namespace CybeRa.UIBlocks.Configuration.EYE02
{
	/// <summary>
	/// Collection of reporting levels
	/// </summary>
	public class cReportLevelList : System.Collections.Generic.List<cReportLevel>
	{
		/// <summary>
		/// Create list
		/// </summary>
		public cReportLevelList()
		{
		}
	}
}
