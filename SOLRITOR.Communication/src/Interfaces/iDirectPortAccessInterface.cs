/*
 * Declares trace level and trace port enums, plus an interface that locks, unlocks and exposes a
 * raw communication port.
 */
using SOLRITOR.IO;

namespace SOLRITOR.Communication.Interfaces 
{
	public enum eTraceLevel { ERR_HI, ERR_LO, WRN_HI, WRN_LO, TRC_HI, TRC_LO, DEEP_TRC, LRG_DATA }

	public enum eTracePort { NONE, UART, USB, AUX, CONSOLE, ETHERNET }

	public interface iDirectPortAccessInterface
	{
		bool Locked{ get;}
		void LockPort();
		void UnlockPort();

		SOLRITOR.IO.iCybeRaPortInterface Port
		{
			get;
		}
	}


}
