namespace SOLRITOR.IO.SerialPort.PNP
{
	#region using directives

	using System;
	using System.Runtime.InteropServices;
	using Microsoft.Win32;
	using System.Windows.Forms;
	using System.IO.Ports;

    #endregion

    #region SetupAPI Constants

    /// <summary>
    /// Registers a window for USB device interface arrival and removal notifications.
    /// </summary>
    public class cSerialPortPNP
	{
		// Registration Event and windows message handling
		private const UInt32 DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
		private const UInt32 DEVICE_NOTIFY_SERVICE_HANDLE = 0x00000001;
		private const UInt32 DEVICE_NOTIFY_ALL_INTERFACE_CLASSES = 0x00000004;
		private const UInt32 DBT_DEVTYP_DEVICEINTERFACE	= 0x00000005;

		/// <summary>
		/// Window message that carries device change notifications.
		/// </summary>
		public const int WM_DEVICECHANGE = 0x0219;
		
		/// <summary>
		/// WParam codes of WM_DEVICECHANGE.
		/// </summary>
		public enum eDBT : int
		{
			DBT_DEVICEARRIVAL = 0x8000,
			DBT_DEVICEQUERYREMOVE = 0x8001,
			DBT_DEVICEREMOVECOMPLETE = 0x8004
		};

		/// <summary>
		/// Flags for SetupDiGetClassDevs style enumeration; not used by the code shown here.
		/// </summary>
		private const UInt32 DIGCF_DEFAULT = 0x00000001; // only valid with DIGCF_DEVICEINTERFACE
		private const UInt32 DIGCF_PRESENT = 0x00000002;
		private const UInt32 DIGCF_ALLCLASSES = 0x00000004;
		private const UInt32 DIGCF_PROFILE = 0x00000008;
		private const UInt32 DIGCF_DEVICEINTERFACE = 0x00000010;

		/// <summary>
		/// Scope and registry key flags for SetupAPI property calls.
		/// </summary>
		private const UInt32 DICS_FLAG_GLOBAL = 0x00000001;  // available on Windows XP and later
		private const UInt32 DICS_FLAG_CONFIGSPECIFIC = 0x00000002;
		private const UInt32 DICS_FLAG_CONFIGGENERAL = 0x00000004;
		
		private const UInt32 DIREG_DEV = 0x00000001;
		private const UInt32 DIREG_DRV = 0x00000002;
		private const UInt32 DIREG_BOTH = 0x00000004;

		//error codes
		private const int ERROR_FILE_EXISTS = 80;
		private const int ERROR_BUFFER_OVERFLOW = 111;
		private const int ERROR_INSUFFICIENT_BUFFER = 122;
        private const int ERROR_SUCCESS = 0;

        /// <summary>
        /// Device registry property ordinals, in the order of the SetupAPI SPDRP values.
        /// </summary>
        private const UInt32 SPDRP_DEVICEDESC = 0x00000000; // DeviceDesc (R/W)
		private const UInt32 SPDRP_HARDWAREID = 0x00000001; // HardwareID (R/W)
		private const UInt32 SPDRP_COMPATIBLEIDS = 0x00000002; // CompatibleIDs (R/W)
		private const UInt32 SPDRP_UNUSED0 = 0x00000003; // unused
		private const UInt32 SPDRP_SERVICE = 0x00000004; // Service (R/W)
		private const UInt32 SPDRP_UNUSED1 = 0x00000005; // unused
		private const UInt32 SPDRP_UNUSED2 = 0x00000006; // unused
		private const UInt32 SPDRP_CLASS = 0x00000007; // Class (R--tied to ClassGUID)
		private const UInt32 SPDRP_CLASSGUID = 0x00000008; // ClassGUID (R/W)
		private const UInt32 SPDRP_DRIVER = 0x00000009; // Driver (R/W)
		private const UInt32 SPDRP_CONFIGFLAGS = 0x0000000A; // ConfigFlags (R/W)
		private const UInt32 SPDRP_MFG = 0x0000000B; // Mfg (R/W)
		private const UInt32 SPDRP_FRIENDLYNAME = 0x0000000C; // FriendlyName (R/W)
		private const UInt32 SPDRP_LOCATION_INFORMATION = 0x0000000D; // LocationInformation (R/W)
		private const UInt32 SPDRP_PHYSICAL_DEVICE_OBJECT_NAME = 0x0000000E; // PhysicalDeviceObjectName (R)
		private const UInt32 SPDRP_CAPABILITIES = 0x0000000F; // Capabilities (R)
		private const UInt32 SPDRP_UI_NUMBER = 0x00000010; // UiNumber (R)
		private const UInt32 SPDRP_UPPERFILTERS = 0x00000011; // UpperFilters (R/W)
		private const UInt32 SPDRP_LOWERFILTERS = 0x00000012; // LowerFilters (R/W)
		private const UInt32 SPDRP_BUSTYPEGUID = 0x00000013; // BusTypeGUID (R)
		private const UInt32 SPDRP_LEGACYBUSTYPE = 0x00000014; // LegacyBusType (R)
		private const UInt32 SPDRP_BUSNUMBER = 0x00000015; // BusNumber (R)
		private const UInt32 SPDRP_ENUMERATOR_NAME = 0x00000016; // Enumerator Name (R)
		private const UInt32 SPDRP_SECURITY = 0x00000017; // Security (R/W, binary form)
		private const UInt32 SPDRP_SECURITY_SDS = 0x00000018; // Security (W, SDS form)
		private const UInt32 SPDRP_DEVTYPE = 0x00000019; // Device Type (R/W)
		private const UInt32 SPDRP_EXCLUSIVE = 0x0000001A; // Device is exclusive-access (R/W)
		private const UInt32 SPDRP_CHARACTERISTICS = 0x0000001B; // Device Characteristics (R/W)
		private const UInt32 SPDRP_ADDRESS = 0x0000001C; // Device Address (R)
		private const UInt32 SPDRP_MAXIMUM_PROPERTY = 0x0000001D; // Upper bound on ordinals

		#endregion
		#region SetupAPI Structs

		#region Regsitry Win32 API
		/// <summary>Open key enumeration.
		/// Enumeration flags within an open regsiotry key.</summary>
		[Flags]
		public enum RegSAM : int
		{
			/// <summary>Required to query the values of a registry key.</summary>
			KEY_QUERY_VALUE = 0x00000001,
			/// <summary>Required to create, delete, or set a registry value.</summary>
			KEY_SET_VALUE = 0x00000002,
			/// <summary>Required to create a subkey of a registry key.</summary>
			KEY_CREATE_SUB_KEY = 0x00000004,
			/// <summary>Required to enumerate the subkeys of a registry key.</summary> 
			KEY_ENUMERATE_SUB_KEYS = 0x00000008,
			/// <summary>Required to request change notifications for a registry key or for subkeys of a registry key.</summary>
			KEY_NOTIFY = 0x00000010,
			/// <summary>Required to create a symbolic link to a registry key.</summary>
			KEY_CREATE_LINK = 0x00000020,
			/// <summary>Required to create, delete, or set a registry value, to create a subkey of 
			/// a registry key, to enumerate the subkeys of a registry key, to request change notifications 
			/// for a registry key or for subkeys of a registry key, and to create a symbolic link to a registry key.</summary> 
			KEY_ALL_ACCESS = 0x000f003f,
		};

		#endregion		
		#region Setup Managment Win32 API

		/// <summary>
		/// Returns a notification handle, or IntPtr.Zero on failure.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, UInt32 Flags);
		
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern uint UnregisterDeviceNotification(IntPtr hHandle);

		#endregion

		#endregion

		public static IntPtr RegisterUSBPNPEvents(IntPtr _windowHandle)
		{
			// The filter names a device interface class, so only that class's arrivals and
			// removals are reported.
			DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface = new DEV_BROADCAST_DEVICEINTERFACE();

			devBroadcastDeviceInterface.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
			devBroadcastDeviceInterface.dbcc_reserved = 0;
			// The standard USB device interface class GUID, so the window receives events for any
			// USB device.
			Guid value = new Guid("{A5DCBF10-6530-11D2-901F-00C04FB951ED}");
			devBroadcastDeviceInterface.dbcc_classguid = value;
			// dbcc_size must hold the marshalled size, including the fixed 260-character name
			// field.
			int size = Marshal.SizeOf(devBroadcastDeviceInterface);
			devBroadcastDeviceInterface.dbcc_size = (UInt32)size;
			// The unmanaged filter block is never freed in this method.
			IntPtr myDevBroadcastDeviceInterfacePtr = Marshal.AllocHGlobal(size);

			Marshal.StructureToPtr(devBroadcastDeviceInterface, myDevBroadcastDeviceInterfacePtr, true);

			// Must be called with a live window handle; notifications arrive as WM_DEVICECHANGE
			// messages to that window.
			return RegisterDeviceNotification(_windowHandle, myDevBroadcastDeviceInterfacePtr, DEVICE_NOTIFY_WINDOW_HANDLE);
		}

		/// <summary>
		/// Takes the handle returned by RegisterUSBPNPEvents.
		/// </summary>
		public static void UnregisterUSBPNPEvents(IntPtr _deviceNotificationHandle)
		{
			UnregisterDeviceNotification(_deviceNotificationHandle);
		}
	}
}
