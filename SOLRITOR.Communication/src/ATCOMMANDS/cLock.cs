/*
 * Wraps one Locked flag in a class, so every holder of an instance shares it.
 */
namespace SOLRITOR.Communication.ATCOMMANDS
{
	public class cLock
	{
		public bool Locked;
	}
}
