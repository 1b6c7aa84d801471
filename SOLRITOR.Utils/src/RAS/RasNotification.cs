/*
 * Defines the two RAS notification kinds, a handler delegate for them, and _RASENTRY, a
 * sequential-layout struct handed to native Remote Access Service calls to read or write a
 * phonebook entry. Field order and each fixed string size set the native memory layout, so fields
 * must not be reordered, added or resized.
 */
using System;
using System.Runtime.InteropServices;

namespace SOLRITOR.Utils.RAS
{
    /// <summary>
    /// RAS notification types.
    /// </summary>
    public enum RasNotification
    {
        /// <summary>
        /// A connection was established
        /// </summary>
        Connected,
        /// <summary>
        /// A connection has been closed
        /// </summary>
        Disconnected,
    }
	/// <summary>
	/// Event signature that passes a RasNotifyEventArgs along with the sender.
	/// </summary>
	public delegate void RasNotifyEventHandler (object sender, RasNotifyEventArgs e);


	/// <summary>
	/// CharSet.Auto marshals the ByValTStr strings as Unicode on current Windows, so the native
	/// size, and thus the value dwSize must hold, depends on the character set.
	/// </summary>
	[ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto  ) ]
	internal struct _RASENTRY
	{
		/// <summary>
		/// Native RAS calls read this byte size to tell which structure version they were given, so
		/// it must equal Marshal.SizeOf of this struct.
		/// </summary>
		public int    dwSize;
		public UInt32 dwfOptions;
		public Int32  dwCountryID;
		public Int32  dwCountryCode;
		/// <summary>
		/// Each SizeConst counts characters including the terminating null, so a longer string is
		/// cut to SizeConst minus one characters when marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
		public String szAreaCode;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
		public String szLocalPhoneNumber;

		public Int32     dwAlternateOffset;
		public RASIPADDR ipaddr;            
		public RASIPADDR ipaddrDns;         
		public RASIPADDR ipaddrDnsAlt;      
		public RASIPADDR ipaddrWins;        
		public RASIPADDR ipaddrWinsAlt;     

		public Int32 dwFrameSize;      
		public Int32 dwfNetProtocols;  
		public Int32 dwFramingProtocol;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
		public String szScript;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
		public String szAutodialDll;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
		public String szAutodialFunc;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=17)]
		public String szDeviceType;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=129)]
		public String szDeviceName;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=33)]
		public String szX25PadType;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=201)]
		public String szX25Address;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=201)]
		public String szX25Facilities;
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=201)]
		public String szX25UserData;
		
		public Int32 dwChannels;     
		public Int32 dwReserved1; 
		public Int32 dwReserved2; 
		
		public Int32     dwSubEntries;          
		public Int32     dwDialMode;            
		public Int32     dwDialExtraPercent;    
		public Int32     dwDialExtraSampleSeconds; 
		public Int32     dwHangUpExtraPercent;  
		public Int32     dwHangUpExtraSampleSeconds; 
		public Int32     dwIdleDisconnectSeconds; 
		
		public EntryTypes dwType;                 
		public EncryptionTypes dwEncryptionType;  
		public Int32     dwCustomAuthKey;       
		
		public GUID   guidId; 
		
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
		public String szCustomDialDll;
		
		public Int32     dwVpnStrategy;         
	}
}
