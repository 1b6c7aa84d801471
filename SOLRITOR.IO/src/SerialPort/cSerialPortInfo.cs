/*
 * Describes a serial or modem device found through SetupDi enumeration, and filters such devices
 * by their USB vendor and product IDs. The constructor reads VID, PID and revision from fixed
 * offsets of the device's hardware ID. enumPortsWdm wraps each device of the requested classes,
 * AviableCommunicationDevices chooses the enumeration by OS version, and the Find and Is methods
 * filter that list. Name, FriendlyName, DevicePath and PortId come from the stored DEVICE_INFO,
 * and Exist searches the registry's serial-port map on every call.
 */
using System;
using System.Collections;
using Microsoft.Win32;
using SOLRITOR.Utils;

namespace SOLRITOR.IO.SerialPort
{
	public class cSerialPortInfo:iPortInfo
	{
		DEVICE_INFO deviceInfo;

		// vendor/product/revision
		ushort usbVID;
		ushort usbPID;
		ushort usbRevision;

		public cSerialPortInfo(DEVICE_INFO _deviceInfo)	{ 
		
			deviceInfo = _deviceInfo;

			// decode USB-VID/PID/REV info, hardwareID = "USB\VID_0BFB&PID_8001&REV_0000" or hardwareID = "USB\VID_0BFB&PID_7006&REV_0001&MI_00"
			if(_deviceInfo.hardwareId.Length >= 30)
			{		
				// The offsets follow the layout in the comment above: "USB" at 0, "VID" at 4 with
				// its four hex digits at 8, "PID" at 13 with digits at 17, and "REV" at 22 with
				// digits at 26. The separators are not checked, and anything past index 29, such
				// as "&MI_00", is ignored. When the ID does not match, all three IDs stay 0, so
				// the device never passes a nonzero vendor filter.
				if(
					(_deviceInfo.hardwareId.Substring(0,3).ToUpper() == "USB") &&
					(_deviceInfo.hardwareId.Substring(4,3).ToUpper() == "VID") &&
					(_deviceInfo.hardwareId.Substring(13,3).ToUpper() == "PID") &&
					(_deviceInfo.hardwareId.Substring(22,3).ToUpper() == "REV")
					)
				{
					string vidText,pidText;

					try
					{
						// Each field is assigned as soon as it parses, so bad PID text leaves
						// usbVID set while usbPID and usbRevision stay 0, and the catch swallows
						// the error. Example: "PID_8001" gives pidText "8001" and usbPID 0x8001.
						vidText = _deviceInfo.hardwareId.Substring(8,4);
						usbVID = Convert.ToUInt16(vidText,16);
						pidText = _deviceInfo.hardwareId.Substring(17,4);

						usbPID = Convert.ToUInt16(pidText,16);
						usbRevision = Convert.ToUInt16(_deviceInfo.hardwareId.Substring(26,4),16);
					}
					catch{}
				}
			}
		}
		public cSerialPortInfo(cSerialPortInfo _serialPortInfo)	
		{ 
			deviceInfo = _serialPortInfo.deviceInfo;
			usbVID = _serialPortInfo.usbVID;
			usbPID = _serialPortInfo.usbPID;
			usbRevision = _serialPortInfo.usbRevision;
		}
		/// <summary>
		/// Upper byte of the USB revision number.
		/// </summary>
		protected eSolritorUSB_RevisionUpperByte revisionUpperByte
		{
			// Example: revision 0x0201 masks to 0x0200 and shifts down to 0x02.
			get { return (eSolritorUSB_RevisionUpperByte)((usbRevision & 0xFF00)>>8); }
		}
		/// <summary>
		/// Returns the vendor ID (VID).
		/// </summary>
		public ushort	USBVID		{	get { return usbVID; }	}
		/// <summary>
		/// Returns the product ID (PID).
		/// </summary>
		public ushort	USBPID		{	get { return usbPID; } }

		
		public bool		Exist
		{
			get
			{
				RegistryKey localKey;
				string serial_port_name;

				RegistryKey hkml = Registry.LocalMachine;
					
				// Each value under this key names a port, and the device exists if any value
				// equals PortId, compared case-insensitively. A missing key means no device is
				// found.
				localKey = hkml.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM",false);
				if(localKey == null) return false;

				string[] valueNames = localKey.GetValueNames();
				if(valueNames.Length > 0)
				{
					for(int valueNameIdx=0;valueNameIdx<valueNames.Length;valueNameIdx++)
					{
						serial_port_name = (string)localKey.GetValue(valueNames[valueNameIdx]);

						if(serial_port_name != null)
						{
							if(serial_port_name.ToUpper() == ((string)this.PortId).ToUpper())
							{
								// the key is closed before each return: the next check reads the map again (Mono keeps
								// the values of a key left open)
								localKey.Close();
								return true;
							}
						}
					}
				}
				localKey.Close();
				return false;
			}
		}
		public ePortType	PortType	{	get	{ return ePortType.SERIAL_PORT; }	}
		public object		PortId		{	get	{ return deviceInfo.deviceName;	} }
		public string		DevicePathParent { get { string pathParent;cSetupDiWin32Wrapper.GetDevicePathForSerialPortName(deviceInfo.deviceName,out pathParent);return pathParent;}}
		/// <summary>
		/// Returns the service name for this device, or an empty string ("") if the name is not known.
		/// </summary>
		public string		Name 
		{
			// One VID/PID pair gets a fixed name, and every other device falls back to
			// FriendlyName. IsVendorSerialPort compares ports by this text.
			get
			{
				// FriendlyName = "USB Serial Port (COM21)"
				if(this.usbVID == (ushort)0x1E2D && this.usbPID == 0x51)
					return "GDP-04i 3G";
			
				return this.FriendlyName;
			}
		}
		public string		FriendlyName 
		{
			get
			{
				// A null, empty or whitespace-only friendly name falls back to the device name.
				if(deviceInfo.friendlyName != null && deviceInfo.friendlyName.Trim().Length != 0)
					return deviceInfo.friendlyName;

				return deviceInfo.deviceName;
			}
		}
		public string		DevicePath	
		{	
			get	
			{ 
				return deviceInfo.deviceName;
			}	
		}

		static cSerialPortInfo[] enumPortsWNt4()
		{
			return new cSerialPortInfo[] {};
		}
		static cSerialPortInfo[] enumPortsW9x()
		{
			return new cSerialPortInfo[] { };
		}
		static cSerialPortInfo[] enumPortsWdm(string[] _deviceClasses)
		{
			ArrayList al = new ArrayList();

			for(int classIdx = 0; classIdx < _deviceClasses.Length; classIdx++)
			{
				DEVICE_INFO[] devices = cSetupDiWin32Wrapper.EnumDevices(_deviceClasses[classIdx]);

				for(int deviceIdx = 0; deviceIdx < devices.Length; deviceIdx++)
				{
					cSerialPortInfo spi;

					try
					{
						spi = new cSerialPortInfo(devices[deviceIdx]);
					}
					catch(ArgumentException)
					{
						continue;
					}
					al.Add(spi);
				}
			}

			return (cSerialPortInfo[])al.ToArray(typeof(cSerialPortInfo));
		}
		public static cSerialPortInfo[] AviableCommunicationDevices(string[] _deviceClasses)
		{
			cSerialPortInfo[]	portList;
			// An OS major version below 5 takes the legacy helpers, which do not use
			// _deviceClasses. Version 5 and later enumerates by device class.
			cOperatingSystemVersion	operatingSystemVersion = new cOperatingSystemVersion();
			
			// different ways for different OSs
			if(operatingSystemVersion.OSMajorVersion < 5)
			{
				if(operatingSystemVersion.OSPlatformId == eOSPlatformId.WINDOWS_NT)
				{
					portList = enumPortsWNt4();
				}
				else
				{
					portList = enumPortsW9x();
				}
			}
			else 
			{
				// Win2000/WinXP with new device manager
				portList = enumPortsWdm(_deviceClasses);
			}
			return portList;
		}
		public static bool IsVendorSerialPort(string _port,ushort _vendorId)
		{
			string[] deviceClasses = new string[] {"Ports","Modem"};
			cSerialPortInfo[] serialPortInfo = AviableCommunicationDevices(deviceClasses);

			// _port must equal Name exactly, case included, so it has to match the fixed name,
			// friendly name or device name of a port with this vendor ID.
			for(int i = 0; i < serialPortInfo.Length; i++)
				if(serialPortInfo[i].Name == _port && serialPortInfo[i].usbVID == _vendorId) return true;

			return false;
		}
		public static bool IsSolriTorSerialPort(string _port)
		{
			return IsVendorSerialPort(_port,(ushort)0x16D6);
		}
		public static cSerialPortInfo[] FindVendorUSBCommunicationDevices_ONE_PID(string[] _deviceClasses,ushort _vendorId,ushort _productId)
		{
			ArrayList al = new ArrayList();

			cSerialPortInfo[] ports = AviableCommunicationDevices(_deviceClasses);

			for(int i = 0; i < ports.Length; i++)
			{
				// Both IDs must match exactly. Ports whose hardware ID did not parse have both IDs
				// at 0.
				if(ports[i].usbVID == _vendorId && ports[i].usbPID == _productId) al.Add(ports[i]);
			}

			return (cSerialPortInfo[])al.ToArray(typeof(cSerialPortInfo));
		}
		public static cSerialPortInfo[] FindVendorUSBCommunicationDevices(string[] _deviceClasses,ushort _vendorId,ushort _lowestProductId)
		{
			ArrayList al = new ArrayList();

			cSerialPortInfo[] ports = AviableCommunicationDevices(_deviceClasses);

			for(int i = 0; i < ports.Length; i++)
			{
				// Any PID at or above the bound qualifies: with a bound of 0x8000, PID 0x8001 is
				// kept and 0x7006 is dropped.
				if(ports[i].usbVID == _vendorId && ports[i].usbPID >= _lowestProductId) al.Add(ports[i]);
			}

			return (cSerialPortInfo[])al.ToArray(typeof(cSerialPortInfo));
		}
	}
}
