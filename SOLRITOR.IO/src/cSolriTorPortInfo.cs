/*
 * Defines the port-type enum, the port-information interfaces layered from generic to vendor USB,
 * and the product-id, revision and protocol codes they expose. iPortInfo carries identity and path
 * data, iSolriTorPortInfo adds a protocol, and iSolriTorUSBPortInfo adds a product id.
 */
namespace SOLRITOR.IO
{
	using System;
	using SOLRITOR.IO.USBIOPort;

	#region enums
	public enum ePortType
	{
		SERIAL_PORT = 0,
		USBIO_PORT = 1,
		REMOTE_PORT = 2,
		TCP_PORT = 3
	}

	#endregion

	#region interfaces
	public interface iPortInfo
	{
		ePortType PortType { get; }

		/// <summary>
		/// Typed as object, so callers must know the port type to interpret it.
		/// </summary>
		object PortId { get; }
		string FriendlyName { get; }
		string Name { get; }
		string DevicePath { get; }
		string DevicePathParent { get; }
		bool Exist { get; }
	
	}

	public interface iSolriTorPortInfo : iPortInfo
	{
		eDeviceProtocol Protocol { get; }

	}

	/// <summary>
	/// Product ids under SOLRITOR_VID; 0x800A is not listed.
	/// </summary>
	public enum eSolritorUSB_PID
	{
		GDP04 = 0x8000,
		EYE02 = 0x8001,
		AUDIO_TESTER = 0x8002,
		GDP04_NEW_GENERATION = 0x8003,
		BOOTLOADER = 0x8004,
		GDP04I = 0x8005,
		GD05 = 0x8006,
		BTP06 = 0x8007,
		HW_TESTER = 0x8008,
		HC25_CINTERION = 0x8009,
		GDP04I3G = 0x800B,
	}

	public enum eCinterionUSB_PID
    {
		EU3_E = 0x51,
    }

	public enum eSolritorUSB_RevisionUpperByte
	{
		GDP04_OLD_VERSION_DEVICE = 0x1,
		MODEM_JABLOSUITEPROTOCOL_COMPOSITEDEVICE = 0x02,
		BOOTLOADERPROTOCOL_DEVICE = 0x03,
		JABLOSUITEPROTOCOL_DEVICE = 0x04,
		MASSTORAGE_JABLOSUITEPROTOCOL_COMPOSITEDEVICE = 0x05,
	}

	/// <summary>
	/// Values combine bitwise; NA (0) means no bits set, and DEVICE_MASK_ALL 0x7FFF covers bits 0
	/// to 14, which hold every listed value.
	/// </summary>
	[Flags]
	public enum eDeviceProtocol
	{
		JABLOSUITE_OR_BOOTLOADER_PROTOCOL = 0x01,
		JABLOSUITE_PROTOCOL = 0x02,
		BOOTLOADER_PROTOCOL = 0x04,
		GSMModule_PROTOCOL = 0x08,
		MASSSTORAGE_PROTOCOL = 0x10,
		// names the device manager and the update tool use
		NA = 0,
		JABLO_PHONE = 0x20,
		TEST = 0x40,
		SERIAL = 0x80,
		OBEX = 0x100,
		UPDATE = 0x200,
		NenaUSB = 0x400,
		NenaCybeRaUSB = 0x800,
		UT_Basic_Bypass = 0x4000,
		DEVICE_MASK_ALL = 0x7FFF,
	}

	public interface iSolriTorUSBPortInfo : iSolriTorPortInfo, iPortInfo
	{
		eSolritorUSB_PID PID { get; }
	}
	#endregion

}
