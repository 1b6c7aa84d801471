using System.Runtime.InteropServices;

namespace SOLRITOR.Utils.RAS 
{
	public sealed class RasConnectionEnumerator
	{
		// only static methods in this class!
		private RasConnectionEnumerator() 
		{
		}
    
		/// <summary>
		/// Starts with a one-entry buffer and tries again whenever RAS reports error 603, so the
		/// result is an empty array when nothing is connected.
		/// </summary>
		public static RasConnection[] GetConnections()
		{
			RasConnection[] connections = new RasConnection[0];
      
			int buffSize = 1;
			int connCnt = 0;
      
			while(true)
			{
				try
				{
					// we create our RAS connection array
					RASCONN[] conns = new RASCONN[buffSize];
					// cb is the buffer size in bytes, e.g. three entries give 3 * SizeOf(RASCONN).
					int cb = Marshal.SizeOf(typeof(RASCONN)) * buffSize;
					for (int i=0; i<conns.Length; i++)
					{
						// RAS reads dwSize to check which structure layout it was given, so every
						// entry needs it.
						conns[i].dwSize = Marshal.SizeOf(typeof(RASCONN));
					}
          
					// and try to fill it up
					RasAPI.RasCheck(RasAPI.RasEnumConnections(conns, ref cb, out connCnt));
          
					if (connCnt > 0)
					{
						// great if we got some! 
						connections = new RasConnection[connCnt];
            
						for (int i=0; i<connCnt; i++)
						{
							connections[i] = new RasConnection(conns[i]);
						}
					}
				}
				catch (RasException ex)
				{
					// if we get a buffer overflow, we try once more with the 
					// correct buffer size - raise any other error again!
					if (ex.ErrorCode == 603) // buffer overflow
					{
						// try again with new buffSize
						buffSize = connCnt; 
						// The loop ends only on success or on an error other than 603.
						continue;
					}
					else 
					{
						// Every error other than 603 reaches the caller.
						throw;
					}
				}
        
				// if we reach this point nothing goes wrong anymore and we can
				// break the while loop 
				break;
			}
      
			// this returns a zero length array if nothing is found
			return connections;
		}
    
		// Searches the connection that has the specified entry name and returns it.
		// If no connection with the specified entry name is found, it returns null.
		public static RasConnection GetActiveConnection(string _entryName)
		{
			RasConnection[] conections = GetConnections();

			foreach(RasConnection conection in conections)
			{
				// This is an ordinal, case-sensitive comparison, and the first match wins.
				if(conection.EntryName == _entryName)
				{
					return conection;
				}
			}		
			return null;
		}
	}
}
