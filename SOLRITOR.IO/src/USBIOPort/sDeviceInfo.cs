namespace SOLRITOR.IO.USBIOPort
{
	#region using directives

	using System;

	using SOLRITOR.IO;
	#endregion

	#region structs
	/// <summary>
	/// USB device data gathered during enumeration.
	/// </summary>
	public struct sDeviceInfo
	{
		//Device descriptor
		public USBIOWrapper.sDeviceDescriptor deviceDescriptor;

		public string deviceName;               // Windows 2000/XP: Device name
		public string devicePath;				// Windows 2000/XP: Device path
		/// <summary>
		/// Device path of the parent device node.
		/// </summary>
		public string devicePathParent;			// Windows 2000/XP: Device path
		public string deviceSerialNumber;

		/// <summary>
		/// Native device list handle; valid only while that list remains open.
		/// </summary>
		public IntPtr deviceList;
	}
	#endregion
}
