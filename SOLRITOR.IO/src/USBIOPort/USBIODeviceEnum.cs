/*
 * Finds USB devices of one device class through the USBIO wrapper and describes each one as port
 * info. A single cUSBIOEnum instance owns the native device list: it is built when the type is
 * first used, rebuilt on every enumeration and destroyed by the finalizer. Enumeration opens each
 * listed device by index, reads its USB descriptor, path and parent id, and names it from its
 * product id, skipping any device whose calls fail. cCybeRaUSBIOPortInfo keeps that index and
 * snapshot, derives the protocol from the upper byte of the device release number, and its static
 * methods enumerate and filter by protocol.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using SOLRITOR.IO.SerialPort;
using USBIOWrapper;

namespace SOLRITOR.IO.USBIOPort
{
	#region cUsbioEnumException
	[Serializable]
	public class cUsbioEnumException : Exception
	{
		private eUSBIOErrorCode errorCode;
		/// <summary>
		/// Thrown by checkStatusCode; EnumSolriTorDeviceClassDevices catches only this type when it
		/// skips a device.
		/// </summary>
		public cUsbioEnumException(string _method, eUSBIOErrorCode _error) : base(string.Format("Method {0} resulted in error {1}", _method, _error))
		{
			errorCode = _error;
		}
	}
	#endregion

	internal class cUSBIOEnum
	{
		#region members
		/// <summary>
		/// Native handle shared by every call on the instance; GetDeviceInfo indices are positions
		/// in it, and EnumSolriTorDeviceClassDevices replaces it with a fresh list.
		/// </summary>
		private IntPtr deviceList;
		private ushort DEVICE_STRING_DESCRIPTOR_LANGUAGE_ENGLISH = 1033;

		public static Guid SOLRITOR_DEVICES_GUID = new Guid("055FA735-B2ED-46f5-9320-0982F54459C0");
		private Guid deviceClassGuid = SOLRITOR_DEVICES_GUID;
		#endregion

		#region constructor

		public cUSBIOEnum()
		{
			// Create the list of devices of the specified class
			deviceList = cUSBIOPort.CreateDeviceList(deviceClassGuid);
		}
		~cUSBIOEnum()
		{
			// Destroy the list of devices
			cUSBIOPort.DestroyDeviceList(deviceList);
		}
		#endregion

		/// <summary>
		/// Built during type initialisation, so the first use of Instance already creates the
		/// native device list.
		/// </summary>
		private static readonly cUSBIOEnum instance= new cUSBIOEnum();
		public static cUSBIOEnum Instance
		{
			get {return instance;}
		}

		public Guid DeviceClassGuid 
		{
			get {return deviceClassGuid;}
			// Changing the class doesn't rebuild the list: GetDeviceInfo keeps using the list
			// built for the old class until EnumSolriTorDeviceClassDevices runs.
			set {deviceClassGuid= value;}
		}
		public IntPtr DeviceList 
		{
			get {return deviceList;}
		}

		/// <summary>
		/// Any status other than USBIO_ERR_SUCCESS throws cUsbioEnumException naming the method.
		/// </summary>
		private void checkStatusCode(string _method, eUSBIOErrorCode _status)
		{
			switch(_status)
			{
				default:
					throw new cUsbioEnumException(_method, _status);
				case (eUSBIOErrorCode.USBIO_ERR_SUCCESS):
					break;
			}
		}

		/// <summary>
		/// Opens the device at the index, gathers its data while it is open, and closes it in
		/// finally whether or not a later step throws. A failed open throws before the try, so no
		/// Close runs for it.
		/// </summary>
		public sDeviceInfo GetDeviceInfo(int _deviceIndex)
		{
			eUSBIOErrorCode Status;
			sDeviceInfo retVal=new sDeviceInfo();

			retVal.deviceList= deviceList;
			cUSBIOPort deviceLink= new cUSBIOPort();
			Status = deviceLink.Open(_deviceIndex, deviceList, deviceClassGuid); // Open the USBIO device
			checkStatusCode("OpenDevice", Status);

			try
			{ 				
				sDeviceDescriptor deviceDescriptor=deviceLink.GetDeviceDescriptor(out Status);
				checkStatusCode("GetDeviceDescriptor", Status);
				retVal.deviceDescriptor = deviceDescriptor;

				string uniqueId = null; 
				Status = cUSBIOPort.GetDevicePathName(deviceList, _deviceIndex, deviceClassGuid, ref uniqueId);
				checkStatusCode("GetUniqueId", Status);
				retVal.devicePath =  uniqueId;

				string parentId;
				cSetupDiWin32Wrapper.FindDeviceParentId(uniqueId, out parentId);
				retVal.devicePathParent = parentId;

				retVal.deviceDescriptor = deviceDescriptor;
				// Unknown product ids still get a generic name, so every device that opened comes
				// back with a name.
				switch (deviceDescriptor.idProduct)
				{
 					case ((ushort)eSolritorUSB_PID.GDP04):
						retVal.deviceName = "GDP-04";
						break;
					case ((ushort)eSolritorUSB_PID.GDP04I):
						retVal.deviceName = "GDP-04i";
						break;
					case ((ushort)eSolritorUSB_PID.EYE02):
						retVal.deviceName = "EYE-02";
						break;
					case ((ushort)eSolritorUSB_PID.GD05):
						retVal.deviceName = "GD-05";
						break;
					case ((ushort)eSolritorUSB_PID.BTP06):
						retVal.deviceName = "BTP-06";
						break;
					case ((ushort)eSolritorUSB_PID.GDP04I3G):
						retVal.deviceName = "GDP-04i 3G";
						break;
					default:
						retVal.deviceName = "SOLRITOR device";
						break;
				}
				return retVal;
			}
			finally
			{
				deviceLink.Close();    // Close the USBIO device
			}
		}

		/// <summary>
		/// Destroys and recreates the native list first, so the result reflects the devices present
		/// now. A device whose calls fail is left out, and each entry keeps its list index: with
		/// three devices where index 1 fails, the result holds ports 0 and 2.
		/// </summary>
		public iSolriTorPortInfo [] EnumSolriTorDeviceClassDevices()
		{
			int deviceCount;
			ArrayList retVal= new ArrayList();

			// If the DeviceList exists then destroy it
			if (deviceList != IntPtr.Zero)
			{
				cUSBIOPort.DestroyDeviceList(deviceList);
				deviceList = IntPtr.Zero;
			}
			// Create the list of devices of the specified class
			deviceList = cUSBIOPort.CreateDeviceList(deviceClassGuid);

			deviceCount = cUSBIOPort.DeviceListCount(deviceList, deviceClassGuid);
			retVal = new ArrayList(deviceCount);

			for (int  i = 0; i < deviceCount; ++i)
			{
				try
				{
				sDeviceInfo deviceInfo = this.GetDeviceInfo(i);
				cCybeRaUSBIOPortInfo portInfo= new cCybeRaUSBIOPortInfo(i, deviceInfo);
				retVal.Add(portInfo);
				}
				catch(cUsbioEnumException)
				{
				}
			}
			return (iSolriTorPortInfo[]) retVal.ToArray(typeof(cCybeRaUSBIOPortInfo));
		}
	}

	#region cJabloUSBPortInfo 
	public class cCybeRaUSBIOPortInfo : iSolriTorUSBPortInfo
	{
		int portId;
		sDeviceInfo deviceInfo;

		public cCybeRaUSBIOPortInfo(int _portId, sDeviceInfo _deviceInfo)
		{
			this.portId= _portId;
			this.deviceInfo=_deviceInfo;
		}

		/// <summary>
		/// Re-reads the device at the stored index from the instance's current list, reopening it;
		/// any exception gives false.
		/// </summary>
		public bool Exist
		{
			get
			{
				try
				{
					cUSBIOEnum.Instance.GetDeviceInfo(this.portId);
				}
				catch
				{
					return false;
				}
				return true;
			}
		}
		public override string ToString()
		{
			return deviceInfo.deviceName;
		}
		/// <summary>
		/// Takes the upper byte of bcdDevice: 0x0312 gives 0x03.
		/// </summary>
		protected eSolritorUSB_RevisionUpperByte RevisionUpperByte
		{
			get { return  (eSolritorUSB_RevisionUpperByte)((this.deviceInfo.deviceDescriptor.bcdDevice & 0xFF00) >> 8); }
		}
		public ePortType PortType
		{
			get	{return ePortType.USBIO_PORT;}
		}
		public object PortId
		{
			get {return this.portId;}
		}
		public string Name
		{
			get	{return this.deviceInfo.deviceName;}
		}
		public string FriendlyName
		{
			get	{return this.Name;}
		}
		public string DevicePath
		{
			get	{return this.deviceInfo.devicePath;}
		}
		public string DevicePathParent
		{
			get
			{
				string retVal= deviceInfo.devicePathParent;
				return retVal;
			}
		}
		public eSolritorUSB_PID PID
		{
			get {return (eSolritorUSB_PID) this.deviceInfo.deviceDescriptor.idProduct;}
		}
		/// <summary>
		/// Unknown revision bytes give 0, which the bitwise test in EnumCybeRaDevices never
		/// matches, so such devices pass no protocol filter.
		/// </summary>
		public eDeviceProtocol Protocol
		{
			get
			{
				switch(RevisionUpperByte)
				{
					case(eSolritorUSB_RevisionUpperByte.BOOTLOADERPROTOCOL_DEVICE):
						return eDeviceProtocol.BOOTLOADER_PROTOCOL;
					case(eSolritorUSB_RevisionUpperByte.GDP04_OLD_VERSION_DEVICE):
						return eDeviceProtocol.JABLOSUITE_OR_BOOTLOADER_PROTOCOL;
					case(eSolritorUSB_RevisionUpperByte.JABLOSUITEPROTOCOL_DEVICE):
						return eDeviceProtocol.JABLOSUITE_PROTOCOL;
					case(eSolritorUSB_RevisionUpperByte.MODEM_JABLOSUITEPROTOCOL_COMPOSITEDEVICE):
						return eDeviceProtocol.JABLOSUITE_PROTOCOL;
					case (eSolritorUSB_RevisionUpperByte.MASSTORAGE_JABLOSUITEPROTOCOL_COMPOSITEDEVICE):
						return eDeviceProtocol.JABLOSUITE_PROTOCOL;
					default:
						return (eDeviceProtocol)0;
				}
			}
		}

		public static iSolriTorPortInfo[] EnumSolriTorDeviceClassDevices()
		{
			return cUSBIOEnum.Instance.EnumSolriTorDeviceClassDevices();
		}

		/// <summary>
		/// Enumerates anew on each call, rebuilding the shared list. It keeps devices whose
		/// protocol shares at least one bit with _protocol, so a value combining several flags
		/// selects devices of any of them.
		/// </summary>
		public static iSolriTorPortInfo[] EnumCybeRaDevices(eDeviceProtocol _protocol)
		{
			ArrayList retVal= new ArrayList();
			iSolriTorPortInfo [] deviceList= EnumSolriTorDeviceClassDevices();
			if (deviceList != null)
			{
				foreach (iSolriTorPortInfo tmpPortInfo in deviceList)
					if ((tmpPortInfo.Protocol & _protocol) != 0)
						retVal.Add(  tmpPortInfo);
			}
			return (iSolriTorPortInfo[]) retVal.ToArray(typeof(cCybeRaUSBIOPortInfo));
		}
	}
	#endregion
}
