/*
 * A list of SolriTor port-info entries adding nothing to List<iSolriTorPortInfo>.
 */
namespace SOLRITOR.IO
{
	#region using directives

	using System.Collections.Generic;

	#endregion

	#region cSolriTorPortInfoList class

	public class cSolriTorPortInfoList : List<iSolriTorPortInfo>
	{
		#region public members definitions and variables definitions

		public cSolriTorPortInfoList()
		{
		}
		#endregion
	}
	#endregion

}
