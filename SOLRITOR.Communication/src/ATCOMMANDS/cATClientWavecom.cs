using System;
using System.IO.Ports;
using System.Text.RegularExpressions;

using SOLRITOR.Communication;
using SOLRITOR.Communication.ATCOMMANDS;
using SOLRITOR.Communication.Interfaces;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.Utils;
using SOLRITOR.Utils.Ini;
using SOLRITOR.IO;

namespace SOLRITOR.Communication.ATCOMMANDS
{
	public class cATClientWavecom
	{
		/// <summary>
		/// PIN 1 (Personal Identification Number) ; OPTIONAL (1 .. PIN1_MAX_LEN)
		///The PIN1 (Personal Identification Number 1) of the SIM card is a code that allows the user to unlock the terminal SIM card.
		/// PIN 2 (Personal Identification Number); OPTIONAL (1 .. PIN2_MAX_LEN)
		/// The PIN2 (Personal Identification Number 2) of the SIM card is a code that allows the user to access restricted functions in the terminal SIM card.
		/// PUK 1 (Personal Unlock Key) ; OPTIONAL (1 .. PUK1_MAX_LEN)
		/// The PUK1 (Personal Unlock Key 1) of the SIM card is a code that allows the user to unlock the
		/// terminal SIM card after SIM PIN has been disabled with respective key – see <priority_key_status> described in +CPINC set command.
		/// PUK 2 (Personal Unlock Key) ; OPTIONAL (1 .. PUK2_MAX_LEN)
		/// The PUK2 (Personal Unlock Key 2) of the SIM card is a code that allows the user to unlock the
		/// PIN2 - see <code_name> described in +CPINC set command.
		/// </summary>
		/// <param name="_pin1"></param>
		/// <param name="_pin2"></param>
		/// <param name="_puk1"></param>
		/// <param name="_puk2"></param>
		/// <returns></returns>
		public static bool PARSE_CSPINC_RESULT(cATResponse _atResponse,
							out int _pin1, out int _pin2, out int _puk1, out int _puk2 )
		{
			// All four outputs are zeroed first so every false return leaves them at 0 rather than
			// unassigned.
			_pin1 = _pin2 = _puk1 = _puk2 = 0;
			// Anchored at the start of the line; each group allows zero digits, so "+CPINC:
			// 3,,10,10" still matches and reaches the conversion with an empty group.
			Regex exp = new Regex(@"\A\+CPINC:\ (\d*),(\d*),(\d*),(\d*)");

			// A null response yields false with the counts at 0.
			if( _atResponse == null )
				return false;

			// Only an OK result is parsed; any other response flag, even with data lines, returns
			// false.
			if(_atResponse.Result != eATResponse.OK)
				return false;

			// The first line that matches decides the result; later lines are never looked at.
			for( int i=0; i<_atResponse.Data.Length; i++ )
			{ 
				if( _atResponse.Data[i] != null )
				{
					Match match = exp.Match( _atResponse.Data[i] );
					// The pattern has four groups plus the whole match, so a successful match
					// always has Count 5.
					if( match.Success && match.Groups.Count == 5 )
					{
						// An empty group fails Convert.ToInt32 with a FormatException, and a digit
						// run too large for int with an OverflowException; both end in false.
						try
						{
							_pin1 = Convert.ToInt32(match.Groups[1].Value);
							_pin2 = Convert.ToInt32(match.Groups[2].Value);
							_puk1 = Convert.ToInt32(match.Groups[3].Value);
							_puk2 = Convert.ToInt32(match.Groups[4].Value);
							// Example: "+CPINC: 3,3,10,10" gives pin1=3, pin2=3, puk1=10, puk2=10.
							return true;
						}
						catch
						{    
							// A failed conversion may leave earlier outputs already set, e.g. pin1
							// and pin2 filled while puk1 failed.
							return false;
						}
					}
				}
			}
			// No line matched, including when Data is empty.
			return false;

		}

	}
}
