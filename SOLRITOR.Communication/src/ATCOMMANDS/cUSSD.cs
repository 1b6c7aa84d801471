/*
 * Treats a string as a USSD code when it starts with '*' or '#', ends with '#' and has at least
 * four characters: "*100#" passes, "*1#" fails.
 */
namespace SOLRITOR.Communication.ATCOMMANDS
{
	/// <summary>
	/// Summary description for cUSSD.
	/// </summary>
	public class cUSSD
	{
		public static bool CHECK_USSD_FORMAT(string _input)
		{
			if (_input == null || _input.Length < 1)
			{
				return false;
			}
			
			int _len = _input.Length;


			if ('*' == _input[0] || '#' == _input[0])
			{
				if (_len >= 4 && '#' == _input[_len - 1])
				{
					return true;
				}
			}
			return false;
		}

	}
}
