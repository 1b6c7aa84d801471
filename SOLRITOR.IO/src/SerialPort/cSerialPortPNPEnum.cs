/*
 * Declares a managed record of device properties, sequential-layout mirrors of SetupAPI interface
 * and device-info structures, and a field-by-field GUID, all shaped for passing between managed
 * code and native calls.
 */
namespace SOLRITOR.IO.SerialPort
{
	using System;
	using System.Runtime.InteropServices;

	public struct DEVICE_INFO
	{
		public string deviceClass;
		public string friendlyName;
		public string deviceDescription;
		public string manufacture;
		public string locationInformation;
		public string hardwareId;
		public string deviceName;
		public string physicalDeviceObjectName;

		public IntPtr deviceRegistryKey;
		public Guid deviceClassGuid;
	}

	#region SetupAPI Structs
	[StructLayout(LayoutKind.Sequential)]
	internal struct SP_DEVICE_INTERFACE_DATA
	{
		public Int32 cbSize;
		public Guid interfaceClassGuid;
		public Int32 flags;
		/// <summary>
		/// Pointer-sized, so the struct size follows the process bitness as the native layout does.
		/// </summary>
		private UIntPtr reserved;
	}
	[StructLayout(LayoutKind.Sequential)]
	internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
	{
		public uint cbSize;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string DevicePath;
	}

	//",SizeConst=256" needed to make .net supply a 256 char buffer for the Path

	[StructLayout(LayoutKind.Sequential)]
	public struct DEVINFO_DATA
	{
		public uint cbSize;
		public GUID ClassGuid;
		public uint DevInst;
		public uint Reserved;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct DEVINFO_DATA_1
	{
		public uint cbSize;
		public System.Guid ClassGuid;
		public uint DevInst;
		/// <summary>
		/// Unlike DEVINFO_DATA, this variant uses System.Guid and a pointer-sized Reserved field.
		/// </summary>
		public IntPtr Reserved;
	}
	[StructLayout(LayoutKind.Sequential)]
	public struct GUID
	{
		public uint Data1;		// same as DWORD.
		public ushort Data2;		// same as WORD.
		public ushort Data3;

		/// <summary>
		/// Eight bytes inline, giving the 4 + 2 + 2 + 8 = 16-byte GUID layout.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x08)]
		public Byte[] Data4;
	}

	#endregion
}
