/*
 * Mirrors the Win32 device-broadcast header and device-interface structures in sequential layout,
 * so they can be marshaled to and from unmanaged memory for device-change notifications.
 */
namespace SOLRITOR.IO.SerialPort.PNP
{
	using System;
	using System.Runtime.InteropServices;

	#region SetupAPI Structs

	// The DEV_BROADCAST_HDR structure is a standard header of all DEV_BROADCAST_* structures.
	[StructLayout(LayoutKind.Sequential)]
	internal struct DEV_BROADCAST_HDR
	{
		public int dbcc_size;
		public int dbcc_devicetype;
		public int dbcc_reserved;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	internal struct DEV_BROADCAST_DEVICEINTERFACE
	{
		public UInt32 dbcc_size;
		public UInt32 dbcc_devicetype;
		public UInt32 dbcc_reserved;
		public Guid dbcc_classguid;
		/// <summary>
		/// Marshals inline as a fixed 260-character Unicode buffer, so Marshal.SizeOf includes it
		/// in the size written to dbcc_size.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string dbcc_name;
	}
	#endregion
}
