using System.Collections;

namespace SOLRITOR.IO.SerialPort
{
	/// <summary>
	/// Adds the vendor's protocol and PID interpretation on top of a copied cSerialPortInfo.
	/// </summary>
	public class cCybeRaSerialPortInfo:cSerialPortInfo, iSolriTorUSBPortInfo
	{
		public cCybeRaSerialPortInfo(cSerialPortInfo _spi):base(_spi)
		{
		}

		/// <summary>
		/// Returns supported protocol versions
		/// </summary>
		public eDeviceProtocol Protocol
		{
			get
			{
				// Maps the revision's upper byte to the protocols the device speaks. An unknown
				// upper byte yields 0, which matches only an all-zero mask in
				// EnumCybeRaPorts.
				switch(this.revisionUpperByte)
				{
					case eSolritorUSB_RevisionUpperByte.BOOTLOADERPROTOCOL_DEVICE:							return eDeviceProtocol.BOOTLOADER_PROTOCOL;
					case eSolritorUSB_RevisionUpperByte.GDP04_OLD_VERSION_DEVICE:							return eDeviceProtocol.JABLOSUITE_OR_BOOTLOADER_PROTOCOL;
					case eSolritorUSB_RevisionUpperByte.JABLOSUITEPROTOCOL_DEVICE:							return eDeviceProtocol.JABLOSUITE_PROTOCOL;
					case eSolritorUSB_RevisionUpperByte.MODEM_JABLOSUITEPROTOCOL_COMPOSITEDEVICE:			return eDeviceProtocol.GSMModule_PROTOCOL;
					case eSolritorUSB_RevisionUpperByte.MASSTORAGE_JABLOSUITEPROTOCOL_COMPOSITEDEVICE:		return eDeviceProtocol.JABLOSUITE_PROTOCOL;
				}
				return 0;
			}
		}
		public eSolritorUSB_PID PID
		{
			get { return (eSolritorUSB_PID)this.USBPID; }

		}
		public static iSolriTorUSBPortInfo[] EnumCybeRaPorts(string[] _deviceClasses)
		{
			ArrayList al = new ArrayList();
			// Vendor 0x16D6 devices with PID 0x8000 or higher are the ones treated as this tool's
			// ports.
			cSerialPortInfo[] spis = cSerialPortInfo.FindVendorUSBCommunicationDevices(_deviceClasses,(ushort)0x16D6,(ushort)0x8000);
			if(spis != null)
			{
				foreach(cSerialPortInfo spi in spis)
				{
					cCybeRaSerialPortInfo jspi = new cCybeRaSerialPortInfo(spi);
					al.Add(jspi);
				}
			}
			return (iSolriTorUSBPortInfo[])al.ToArray(typeof(cCybeRaSerialPortInfo));
		}
		public static iSolriTorUSBPortInfo[] EnumCybeRaPorts(eDeviceProtocol _deviceProtocolMask)
		{
			ArrayList al = new ArrayList();
			cSerialPortInfo[] spis;

			// Device class names are passed as given. This overload uses lower-case names, unlike
			// IsVendorSerialPort.
			string[] deviceClasses = new string[] {"ports","modem"};
			spis = cSerialPortInfo.FindVendorUSBCommunicationDevices(deviceClasses,(ushort)0x16D6,(ushort)0x8000);
			if(spis != null)
			{
				foreach(cSerialPortInfo spi in spis)
				{
					cCybeRaSerialPortInfo jspi = new cCybeRaSerialPortInfo(spi);
					// A port is kept if its protocol is one of the mask, as the USBIO enumeration
					// keeps them.
					if( (jspi.Protocol & _deviceProtocolMask) != 0) al.Add(jspi);
				}
			}
			return (iSolriTorUSBPortInfo[])al.ToArray(typeof(cCybeRaSerialPortInfo));
		}
	}
}
