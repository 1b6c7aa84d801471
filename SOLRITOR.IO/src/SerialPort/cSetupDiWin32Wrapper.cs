/*
 * Wraps the Win32 SetupAPI, configuration-manager and registry functions for four jobs: listing
 * the present devices of a named setup class, mapping a serial port name to a device interface
 * path, finding the interface path of a parent device, and reading or writing a modem's UserInit
 * dial string. Every public method builds its own device information set with
 * SetupDiGetClassDevsA. It walks that set by a growing index until the enumeration call returns
 * zero, then destroys the set in a finally block, so no state is kept between calls. Device
 * registry properties are read through a private helper that calls the API twice, first to learn
 * the buffer size. The modem methods find the driver key of the modem whose AttachedTo value names
 * the port, pass that open key to a private reader or writer, and close it afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Text;

namespace SOLRITOR.IO.SerialPort
{
    /// <summary>
    /// Arbeitet mit der WIN32 Setup-API zusammen, um folgendes zu erreichen:
    /// 
    /// - Statushinweise und präzise Informationen zu Anschlüssen, Lautsprechern und Modems enumerieren.
    /// - Seriennummern und andere Charakteristika der bereitgestellten USB-Geräte identifizieren.
    /// - Registrierungseinstellungen von Anschlüssen, Lautsprechern und Modems lesen und ändern.
    /// - Bestätigten Anschlüssen einen Benutzernamen zuweisen.
    /// 
    /// Bei der Bearbeitung der Registrierungseinstellungen auf 64-Bit-Maschinen ist zu beachten, dass die Aufrufe für den
    /// 32-Bit-Emulator zu 32-Bit-Aufrufen werden, so dass die erwarteten Ergebnisse nicht erzielt werden können.
    /// </summary>
    public class cSetupDiWin32Wrapper
    {
        #region Win32 API Imports


        #region private const uint STATUS_WAIT_0
        /// <summary>
        /// Wait and status result codes. STATUS_WAIT_0 and WAIT_OBJECT_0 share the value 0,
        /// STATUS_TIMEOUT and WAIT_TIMEOUT share 258, and WAIT_FAILED is the all-ones 32-bit value.
        /// </summary>
        private const uint STATUS_WAIT_0 = 0;
        #endregion

        #region private const uint STATUS_TIMEOUT
        private const uint STATUS_TIMEOUT = 258;
        #endregion

        #region private const uint WAIT_FAILED
        private const uint WAIT_FAILED = 4294967295;
        #endregion

        #region private const uint WAIT_OBJECT_0
        private const uint WAIT_OBJECT_0 = 0;
        #endregion

        #region private const uint WAIT_TIMEOUT
        private const uint WAIT_TIMEOUT = 258;
        #endregion


        /// <summary>
        /// Adds the interface named by a device path to an existing device information set and
        /// fills DeviceInterfaceData, whose cbSize must be set before the call. Returns a marshaled
        /// bool that is true on success.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiOpenDeviceInterfaceA(IntPtr DeviceInfoSet, string DevicePath, Int32 OpenFlags, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);

        // Summary:
        // Returns a list of setup class GUIDs that match the specified setup class name.
        //
        // Parameters:
        // 1. ClassName: Specifies the setup class name to retrieve GUIDs for.
        // 2. ClassGuidList: Pointer to an array of setup class GUIDs that match the setup class name specified by the
        // ClassName member.
        // 3. ClassGuidListSize: Specifies the number of GUID array elements pointed to by the ClassGuidList member.
        // 4. RequeredSize: Pointer to a variable that, upon return, specifies the number of GUIDs populated
        // in the buffer pointed to by the ClassGuidList member.
        //
        // If the function succeeds, the return value is nonzero.
        // If the function fails, the return value is zero. To get extended error information, call GetLastError.

        [DllImport("setupapi", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int SetupDiClassGuidsFromNameA([MarshalAs(UnmanagedType.LPStr)] string ClassName, ref System.Guid ClassGuidList, UInt32 ClassGuidListSize, ref UInt32 RequeredSize);

        // Summary:
        // Returns information about a device class, based on a specified class GUID or 
        // enumerator keyword, and a handle to a plug and play device.
        //
        //Parameters:
        // ClassGuid: Pointer to the GUID for the device setup class the caller wishes to build a device information set from.
        // (This can be null, in which case Enumerator must be specified. In this case, SetupDiGetClassDevs returns handles to device
        // information elements in all device installation classes that are represented on the local computer.) 
        // Enumerator: A NULL-terminated string which supplies the name of either a Plug and Play (PnP) Enumerator, or a
        // PnP Device Instance ID.
        // hwndParent: A handle of the top-level window to be used for any user interface that may be related
        // to building this device information set. (This parameter is optional and can be NULL.)
        // Flags: The bit-setting option(s) for the functions to perform. 
        // <- Handle to a device information set that contains requested device information elements for a local computer. If the function fails, the return value is INVALID_HANDLE_VALUE. To get extended error information, call GetLastError.
        [DllImport("setupapi", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevsA(ref System.Guid ClassGuid, UInt32 Enumerator, IntPtr hwndParent, UInt32 Flags);

        // Deletes a device information set and frees all associated memory.
        //
        // Parameter:
        // Specifies a handle to the device information set to delete.
        //
        // If the function succeeds, the return value is nonzero.
        // If the function fails, the return value is zero. To get extended error information, call GetLastError.
        [DllImport("setupapi", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        // Returns a SP_DEVINFO_DATA structure that specifies a device information element in a device information set.
        // This function retrieves information about a device information set one device at a time. A caller can retrieve
        // information about an entire set by using SetupDiEnumDeviceInfo in a loop. When the function fails with GetLastError() 
        // returning ERROR_NO_MORE_ITEMS, all the devices have been enumerated.
        //
        // Parameter:
        // 1. A handle to a device information set that contains the device for which to retrieve information.
        // 2. A zero based index of the device to return information about.
        // 3. The SP_DEVINFO_DATA_DATA STRUCTURE.
        //
        // If the function is successful, the return value is nonzero.
        // If the function fails, the return value is zero, and the caller can get extended error information by calling GetLastError.
        [DllImport("setupapi", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, UInt32 MemberIndex, ref DEVINFO_DATA DeviceInfoData);

        // Returns the specified device property.
        // If the function succeeds, the return value is nonzero.
        // If the function fails, the return value is zero. To get extended error information, call GetLastError.
        [DllImport("setupapi", SetLastError = true)]
        private static extern int SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref DEVINFO_DATA DeviceInfoData, UInt32 Property, ref UInt32 PropertyRegDataType, StringBuilder PropertyBuffer, UInt32 PropertyBufferSize, ref UInt32 RequiredSize);

        // Opens a registry key for device-specific configuration information.
        // Parameters:
        // 1. A handle to the device information set that contains a device information element that represents the
        // device for which to retrieve configuration information.
        // 2. A SP_DEVINFO_DATA structure that specifies the device information element in DeviceInfoSet.
        // 3. A bitmask - here DICS_FLAG_GLOBAL (0x00000001) Open the global configuration key 
        // that is associated with either the hardware profile or the hardware profile and user 
        // (depending on the value of the Scope parameter)
        // 4. A hardware profile for which configuration information is to be open
        // 5. A key type
        // 6. A value that is the same as 'C: The other common selection for this parameter is to use KEY_READ when your application is only querying the registry entries and will not be making changes.'
        // <- An opened key to the caller's choosen registry key.
        [DllImport("setupapi", SetLastError = true)]
        private static extern IntPtr SetupDiOpenDevRegKey(IntPtr DeviceInfoSet, ref DEVINFO_DATA DeviceInfoData, UInt32 Scope, UInt32 HwProfile, UInt32 KeyType, RegSAM sanDesired);

        // Sets the data for the specified value name in the registry. If the value name doesn't exist, it is created.
        // Parameters:
        // 1. An opened handle to the registry key <- From SetupDiOpenDevRegKey
        // 2. An instance name that corresponds to the device for which the configuration information
        // 3. A reserved parameter, otherwise zero.
        // 4. A type describing the datatype - REG_SZ Null-terminated string.
        // 5. pointer to the data to be set to the new value name.
        // 6. The size of the information pointed to by data.
        // <- If the function succeeds, the return value is ERROR_SUCCESS. If the function fails, the return value is a nonzero error code defined in Winerror.h. You can use the FormatMessage function with the FORMAT_MESSAGE_FROM_SYSTEM flag to get a generic description of the error.
        [DllImport("advapi32", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegSetValueExA(IntPtr hKey, [MarshalAs(UnmanagedType.LPStr)] string DeviceName, UInt32 Reserved, UInt32 dwType, char[] lpData, UInt32 cbData);

        // Retrieves the type and data for the specified value name associated with an open registry key. 
        [DllImport("advapi32.dll")]
        private static extern int RegQueryValueExA(IntPtr hKey, string lpValueName, IntPtr lpReserved, ref uint lpType, StringBuilder lpData, ref uint lpcbData);

        // Closes a handle to the specified registry key.
        [DllImport("advapi32", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int RegCloseKey(IntPtr hKey);

        /// <summary>
        /// Opens the device whose instance ID is in DeviceInstanceId as an element of the given set
        /// and fills DeviceInfoData. FindDeviceParentId passes the StringBuilder that
        /// CM_Get_Device_ID has just filled, so that buffer doubles as the input string.
        /// </summary>
        [DllImport("setupapi", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern bool SetupDiOpenDeviceInfo(IntPtr DeviceInfoSet, StringBuilder DeviceInstanceId, IntPtr hwndParent, int OpenFlags, ref DEVINFO_DATA DeviceInfoData);


        /// <summary>
        /// This overload takes a raw pointer for DeviceInfoData so that IntPtr.Zero can be passed.
        /// With IntPtr.Zero it enumerates the matching interfaces of every element in the set, not
        /// of one device. Callers step MemberIndex from 0 until the call returns zero.
        /// </summary>
        [DllImport("setupapi", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int SetupDiEnumDeviceInterfaces(IntPtr DeviceInfoSet, IntPtr DeviceInfoData, ref System.Guid InterfaceClassGuid, uint MemberIndex, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);

        /// <summary>
        /// This overload limits the enumeration to the interfaces of one element, given by its
        /// DEVINFO_DATA. FindDeviceParentId calls it with index 0 to take only the first interface
        /// of a child device.
        /// </summary>
        [DllImport("setupapi", SetLastError = true)]
        private static extern int SetupDiEnumDeviceInterfaces(IntPtr DeviceInfoSet, ref DEVINFO_DATA DeviceInfoData, ref System.Guid InterfaceClassGuid, uint MemberIndex, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);

        /// <summary>
        /// Fills the detail structure with the interface's device path. Through the last argument
        /// it also fills the DEVINFO_DATA of the device that owns the interface, and that
        /// structure's DevInst is the node later passed to CM_Get_Child.
        /// DeviceInterfaceDetailDataSize is the byte size the caller declares for the detail
        /// structure.
        /// </summary>
        [DllImport("setupapi", SetLastError = true)]
        private static extern int SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet, ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData, ref SP_DEVICE_INTERFACE_DETAIL_DATA DeviceInterfaceDetailData, int DeviceInterfaceDetailDataSize, ref int RequiredSize, ref DEVINFO_DATA DeviceInfoData);

        /// <summary>
        /// Configuration-manager tree walkers. CM_Get_Child yields the first child of a device
        /// node, CM_Get_Sibling the next node at the same level and CM_Get_Parent the parent. Each
        /// returns 0 on success, which is the value the callers below test for.
        /// </summary>
        [DllImport("setupapi.dll")]
        private static extern uint CM_Get_Child(out uint pdnDevInst, uint dnDevInst, int ulFlags);
        [DllImport("setupapi.dll")]
        private static extern uint CM_Get_Parent(out uint pdnDevInst, uint dnDevInst, int ulFlags);
        [DllImport("setupapi.dll")]
        private static extern uint CM_Get_Sibling(out uint pdnDevInst, uint dnDevInst, int ulFlags);
        /// <summary>
        /// Writes the instance ID of a device node into Buffer, with BufferLen given in characters.
        /// Callers pass the StringBuilder capacity of 1024 and treat 0 as success.
        /// </summary>
        [DllImport("setupapi.dll")]
        private static extern uint CM_Get_Device_ID(uint dnDevInst, System.Text.StringBuilder Buffer, int BufferLen, uint ulFlags);

        /// <summary>
        /// Registers hRecipient for device change notifications selected by NotificationFilter. The
        /// returned handle is the one UnregisterDeviceNotification releases.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, uint Flags);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern uint UnregisterDeviceNotification(IntPtr hHandle);
        #endregion

        #region public enum RegSAM
        /// <summary>
        /// Access-right flags for SetupDiOpenDevRegKey. The values are bits that can be combined,
        /// with KEY_ALL_ACCESS as the full mask. getModemRegKey uses KEY_ALL_ACCESS when write
        /// access is asked for and KEY_QUERY_VALUE otherwise.
        /// </summary>
        [Flags]
        public enum RegSAM : int
        {
            KEY_QUERY_VALUE = 1,
            KEY_SET_VALUE = 2,
            KEY_CREATE_SUB_KEY = 4,
            KEY_ENUMERATE_SUB_KEYS = 8,
            KEY_NOTIFY = 16,
            KEY_CREATE_LINK = 32,
            KEY_ALL_ACCESS = 983103,
        }
        #endregion

        #region Property Names from SETUPAPI.H

        #region const uint MAX_CLASS_NAME_LEN
        /// <summary>
        /// Buffer limits from the Win32 headers: up to 32 characters for a class name and up to 260
        /// characters for a path.
        /// </summary>
        private const int MAX_CLASS_NAME_LEN = 32;
        #endregion

        #region public const int MAX_PATH
        public const int MAX_PATH = 260;
        #endregion

        #region public const uint DIF_SELECTDEVICE
        /// <summary>
        /// Device installation function codes, numbered consecutively from 1 to 0x26, each naming
        /// one installer request.
        /// </summary>
        public const uint DIF_SELECTDEVICE = 0x00000001;
        #endregion

        #region public const uint DIF_INSTALLDEVICE
        public const uint DIF_INSTALLDEVICE = 0x00000002;
        #endregion

        #region public const uint DIF_ASSIGNRESOURCES
        public const uint DIF_ASSIGNRESOURCES = 0x00000003;
        #endregion

        #region public const uint DIF_PROPERTIES
        public const uint DIF_PROPERTIES = 0x00000004;
        #endregion

        #region public const uint DIF_REMOVE
        public const uint DIF_REMOVE = 0x00000005;
        #endregion

        #region public const uint DIF_FIRSTTIMESETUP
        public const uint DIF_FIRSTTIMESETUP = 0x00000006;
        #endregion

        #region public const uint DIF_FOUNDDEVICE
        public const uint DIF_FOUNDDEVICE = 0x00000007;
        #endregion

        #region public const uint DIF_SELECTCLASSDRIVERS
        public const uint DIF_SELECTCLASSDRIVERS = 0x00000008;
        #endregion

        #region public const uint DIF_VALIDATECLASSDRIVERS
        public const uint DIF_VALIDATECLASSDRIVERS = 0x00000009;
        #endregion

        #region public const uint DIF_INSTALLCLASSDRIVERS
        public const uint DIF_INSTALLCLASSDRIVERS = 0x0000000A;
        #endregion

        #region public const uint DIF_CALCDISKSPACE
        public const uint DIF_CALCDISKSPACE = 0x0000000B;
        #endregion

        #region public const uint DIF_DESTROYPRIVATEDATA
        public const uint DIF_DESTROYPRIVATEDATA = 0x0000000C;
        #endregion

        #region public const uint DIF_VALIDATEDRIVER
        public const uint DIF_VALIDATEDRIVER = 0x0000000D;
        #endregion

        #region public const uint DIF_MOVEDEVICE
        public const uint DIF_MOVEDEVICE = 0x0000000E;
        #endregion

        #region public const uint DIF_DETECT
        public const uint DIF_DETECT = 0x0000000F;
        #endregion

        #region public const uint DIF_INSTALLWIZARD
        public const uint DIF_INSTALLWIZARD = 0x00000010;
        #endregion

        #region public const uint DIF_DESTROYWIZARDDATA
        public const uint DIF_DESTROYWIZARDDATA = 0x00000011;
        #endregion

        #region public const uint DIF_PROPERTYCHANGE
        public const uint DIF_PROPERTYCHANGE = 0x00000012;
        #endregion

        #region public const uint DIF_ENABLECLASS
        public const uint DIF_ENABLECLASS = 0x00000013;
        #endregion

        #region public const uint DIF_DETECTVERIFY
        public const uint DIF_DETECTVERIFY = 0x00000014;
        #endregion

        #region public const uint DIF_INSTALLDEVICEFILES
        public const uint DIF_INSTALLDEVICEFILES = 0x00000015;
        #endregion

        #region public const uint DIF_UNREMOVE
        public const uint DIF_UNREMOVE = 0x00000016;
        #endregion

        #region public const uint DIF_SELECTBESTCOMPATDRV
        public const uint DIF_SELECTBESTCOMPATDRV = 0x00000017;
        #endregion

        #region public const uint DIF_ALLOW_INSTALL
        public const uint DIF_ALLOW_INSTALL = 0x00000018;
        #endregion

        #region public const uint DIF_REGISTERDEVICE
        public const uint DIF_REGISTERDEVICE = 0x00000019;
        #endregion

        #region public const uint DIF_NEWDEVICEWIZARD_PRESELECT
        public const uint DIF_NEWDEVICEWIZARD_PRESELECT = 0x0000001A;
        #endregion

        #region public const uint DIF_NEWDEVICEWIZARD_SELECT
        public const uint DIF_NEWDEVICEWIZARD_SELECT = 0x0000001B;
        #endregion

        #region public const uint DIF_NEWDEVICEWIZARD_PREANALYZE
        public const uint DIF_NEWDEVICEWIZARD_PREANALYZE = 0x0000001C;
        #endregion

        #region public const uint DIF_NEWDEVICEWIZARD_POSTANALYZE
        public const uint DIF_NEWDEVICEWIZARD_POSTANALYZE = 0x0000001D;
        #endregion

        #region public const uint DIF_NEWDEVICEWIZARD_FINISHINSTALL
        public const uint DIF_NEWDEVICEWIZARD_FINISHINSTALL = 0x0000001E;
        #endregion

        #region public const uint DIF_UNUSED1
        public const uint DIF_UNUSED1 = 0x0000001F;
        #endregion

        #region public const uint DIF_INSTALLINTERFACES
        public const uint DIF_INSTALLINTERFACES = 0x00000020;
        #endregion

        #region public const uint DIF_DETECTCANCEL
        public const uint DIF_DETECTCANCEL = 0x00000021;
        #endregion

        #region public const uint DIF_REGISTER_COINSTALLERS
        public const uint DIF_REGISTER_COINSTALLERS = 0x00000022;
        #endregion

        #region public const uint DIF_ADDPROPERTYPAGE_ADVANCED
        public const uint DIF_ADDPROPERTYPAGE_ADVANCED = 0x00000023;
        #endregion

        #region public const uint DIF_ADDPROPERTYPAGE_BASIC
        public const uint DIF_ADDPROPERTYPAGE_BASIC = 0x00000024;
        #endregion

        #region public const uint DIF_RESERVED1
        public const uint DIF_RESERVED1 = 0x00000025;
        #endregion

        #region public const uint DIF_TROUBLESHOOTER
        public const uint DIF_TROUBLESHOOTER = 0x00000026;
        #endregion
        #endregion
        #region Constants from SETUPAPI.H
        #region private const uint SPOST_NONE
        /// <summary>
        /// Source-type and source-list flags for setup file operations. SPOST_MAX is one past the
        /// last source type.
        /// </summary>
        private const uint SPOST_NONE = 0x00000000;
        #endregion

        #region private const uint SPOST_PATH
        private const uint SPOST_PATH = 0x00000001;
        #endregion

        #region private const uint SPOST_URL
        private const uint SPOST_URL = 0x00000002;
        #endregion

        #region private const uint SPOST_MAX
        private const uint SPOST_MAX = 3;

        #endregion

        #region private const uint SRCLIST_TEMPORARY
        private const uint SRCLIST_TEMPORARY = 0x00000001;
        #endregion

        #region private const uint SRCLIST_NOBROWSE
        private const uint SRCLIST_NOBROWSE = 0x00000002;
        #endregion

        #region private const uint SRCLIST_SYSTEM
        private const uint SRCLIST_SYSTEM = 0x00000010;
        #endregion

        #region private const uint SRCLIST_USER
        private const uint SRCLIST_USER = 0x00000020;
        #endregion

        #region private const uint SRCLIST_SYSIFADMIN
        private const uint SRCLIST_SYSIFADMIN = 0x00000040;
        #endregion

        #region private const uint SRCLIST_SUBDIRS
        private const uint SRCLIST_SUBDIRS = 0x00000100;
        #endregion

        #region private const uint SRCLIST_APPEND
        private const uint SRCLIST_APPEND = 0x00000200;
        #endregion

        #region private const uint SRCLIST_NOSTRIPPLATFORM
        private const uint SRCLIST_NOSTRIPPLATFORM = 0x00000400;
        #endregion

        #region private const uint SP_COPY_DELETESOURCE
        /// <summary>
        /// File copy flags, each a single bit. The one exception is that SP_COPY_NEWER and
        /// SP_COPY_NEWER_OR_SAME share the value 4, so both names select the same flag.
        /// </summary>
        private const uint SP_COPY_DELETESOURCE = 0x00000001;
        #endregion

        #region private const uint SP_COPY_REPLACEONLY
        private const uint SP_COPY_REPLACEONLY = 0x00000002;
        #endregion

        #region private const uint SP_COPY_NEWER
        private const uint SP_COPY_NEWER = 0x00000004;
        #endregion

        #region private const uint SP_COPY_NEWER_OR_SAME
        private const uint SP_COPY_NEWER_OR_SAME = 0x00000004;
        #endregion

        #region private const uint SP_COPY_NOOVERWRITE
        private const uint SP_COPY_NOOVERWRITE = 0x00000008;
        #endregion

        #region private const uint SP_COPY_NODECOMP
        private const uint SP_COPY_NODECOMP = 0x00000010;
        #endregion

        #region private const uint SP_COPY_LANGUAGEAWARE
        private const uint SP_COPY_LANGUAGEAWARE = 0x00000020;
        #endregion

        #region private const uint SP_COPY_SOURCE_ABSOLUTE
        private const uint SP_COPY_SOURCE_ABSOLUTE = 0x00000040;
        #endregion

        #region private const uint SP_COPY_SOURCEPATH_ABSOLUTE
        private const uint SP_COPY_SOURCEPATH_ABSOLUTE = 0x00000080;
        #endregion

        #region private const uint SP_COPY_IN_USE_NEEDS_REBOOT
        private const uint SP_COPY_IN_USE_NEEDS_REBOOT = 0x00000100;
        #endregion

        #region private const uint SP_COPY_FORCE_IN_USE
        private const uint SP_COPY_FORCE_IN_USE = 0x00000200;
        #endregion

        #region private const uint SP_COPY_NOSKIP
        private const uint SP_COPY_NOSKIP = 0x00000400;
        #endregion

        #region private const uint SP_FLAG_CABINETCONTINUATION
        private const uint SP_FLAG_CABINETCONTINUATION = 0x00000800;
        #endregion

        #region private const uint SP_COPY_FORCE_NOOVERWRITE
        private const uint SP_COPY_FORCE_NOOVERWRITE = 0x00001000;
        #endregion

        #region private const uint SP_COPY_FORCE_NEWER
        private const uint SP_COPY_FORCE_NEWER = 0x00002000;
        #endregion

        #region private const uint SP_COPY_WARNIFSKIP
        private const uint SP_COPY_WARNIFSKIP = 0x00004000;
        #endregion

        #region private const uint SP_COPY_NOBROWSE
        private const uint SP_COPY_NOBROWSE = 0x00008000;
        #endregion

        #region private const uint SP_COPY_NEWER_ONLY
        private const uint SP_COPY_NEWER_ONLY = 0x00010000;
        #endregion

        #region private const uint SP_COPY_SOURCE_SIS_MASTER
        private const uint SP_COPY_SOURCE_SIS_MASTER = 0x00020000;
        #endregion

        #region private const uint SP_COPY_OEMINF_CATALOG_ONLY
        private const uint SP_COPY_OEMINF_CATALOG_ONLY = 0x00040000;
        #endregion

        #region private const uint SP_COPY_REPLACE_BOOT_FILE
        private const uint SP_COPY_REPLACE_BOOT_FILE = 0x00080000;
        #endregion

        #region private const uint SP_COPY_NOPRUNE
        private const uint SP_COPY_NOPRUNE = 0x00100000;
        #endregion

        #region private const uint DIGCF_DEFAULT
        /// <summary>
        /// Flags for SetupDiGetClassDevsA. DIGCF_PRESENT limits the set to devices currently
        /// present. DIGCF_DEVICEINTERFACE makes the GUID argument an interface class instead of a
        /// setup class.
        /// </summary>
        private const uint DIGCF_DEFAULT = 0x00000001;
        #endregion

        #region private const uint DIGCF_PRESENT
        private const uint DIGCF_PRESENT = 0x00000002;
        #endregion

        #region private const uint DIGCF_ALLCLASSES
        private const uint DIGCF_ALLCLASSES = 0x00000004;
        #endregion

        #region private const uint DIGCF_PROFILE
        private const uint DIGCF_PROFILE = 0x00000008;
        #endregion

        #region private const uint DIGCF_DEVICEINTERFACE
        private const uint DIGCF_DEVICEINTERFACE = 0x00000010;
        #endregion

        #region private const uint SPDRP_DEVICEDESC
        /// <summary>
        /// Property codes for SetupDiGetDeviceRegistryProperty, numbered 0 to 0x1C, with
        /// SPDRP_MAXIMUM_PROPERTY one past the last. EnumDevices reads the friendly name,
        /// description, hardware ID, object name, manufacturer and location through the string
        /// helper.
        /// </summary>
        private const uint SPDRP_DEVICEDESC = 0x00000000;
        #endregion

        #region private const uint SPDRP_HARDWAREID
        private const uint SPDRP_HARDWAREID = 0x00000001;
        #endregion

        #region private const uint SPDRP_COMPATIBLEIDS
        private const uint SPDRP_COMPATIBLEIDS = 0x00000002;
        #endregion

        #region private const uint SPDRP_UNUSED0
        private const uint SPDRP_UNUSED0 = 0x00000003;
        #endregion

        #region private const uint SPDRP_SERVICE
        private const uint SPDRP_SERVICE = 0x00000004;
        #endregion

        #region private const uint SPDRP_UNUSED1
        private const uint SPDRP_UNUSED1 = 0x00000005;
        #endregion

        #region private const uint SPDRP_UNUSED2
        private const uint SPDRP_UNUSED2 = 0x00000006;
        #endregion

        #region private const uint SPDRP_CLASS
        private const uint SPDRP_CLASS = 0x00000007;
        #endregion

        #region private const uint SPDRP_CLASSGUID
        private const uint SPDRP_CLASSGUID = 0x00000008;
        #endregion

        #region private const uint SPDRP_DRIVER
        private const uint SPDRP_DRIVER = 0x00000009;
        #endregion

        #region private const uint SPDRP_CONFIGFLAGS
        private const uint SPDRP_CONFIGFLAGS = 0x0000000A;
        #endregion

        #region private const uint SPDRP_MFG
        private const uint SPDRP_MFG = 0x0000000B;
        #endregion

        #region private const uint SPDRP_FRIENDLYNAME
        private const uint SPDRP_FRIENDLYNAME = 0x0000000C;
        #endregion

        #region private const uint SPDRP_LOCATION_INFORMATION
        private const uint SPDRP_LOCATION_INFORMATION = 0x0000000D;
        #endregion

        #region private const uint SPDRP_PHYSICAL_DEVICE_OBJECT_NAME
        private const uint SPDRP_PHYSICAL_DEVICE_OBJECT_NAME = 0x0000000E;
        #endregion

        #region private const uint SPDRP_CAPABILITIES
        private const uint SPDRP_CAPABILITIES = 0x0000000F;
        #endregion

        #region private const uint SPDRP_UI_NUMBER
        private const uint SPDRP_UI_NUMBER = 0x00000010;
        #endregion

        #region private const uint SPDRP_UPPERFILTERS
        private const uint SPDRP_UPPERFILTERS = 0x00000011;
        #endregion

        #region private const uint SPDRP_LOWERFILTERS
        private const uint SPDRP_LOWERFILTERS = 0x00000012;
        #endregion

        #region private const uint SPDRP_BUSTYPEGUID
        private const uint SPDRP_BUSTYPEGUID = 0x00000013;
        #endregion

        #region private const uint SPDRP_LEGACYBUSTYPE
        private const uint SPDRP_LEGACYBUSTYPE = 0x00000014;
        #endregion

        #region private const uint SPDRP_BUSNUMBER
        private const uint SPDRP_BUSNUMBER = 0x00000015;
        #endregion

        #region private const uint SPDRP_ENUMERATOR_NAME
        private const uint SPDRP_ENUMERATOR_NAME = 0x00000016;
        #endregion

        #region private const uint SPDRP_SECURITY
        private const uint SPDRP_SECURITY = 0x00000017;
        #endregion

        #region private const uint SPDRP_SECURITY_SDS
        private const uint SPDRP_SECURITY_SDS = 0x00000018;
        #endregion

        #region private const uint SPDRP_DEVTYPE
        private const uint SPDRP_DEVTYPE = 0x00000019;
        #endregion

        #region private const uint SPDRP_EXCLUSIVE
        private const uint SPDRP_EXCLUSIVE = 0x0000001A;
        #endregion

        #region private const uint SPDRP_CHARACTERISTICS
        private const uint SPDRP_CHARACTERISTICS = 0x0000001B;
        #endregion

        #region private const uint SPDRP_ADDRESS
        private const uint SPDRP_ADDRESS = 0x0000001C;
        #endregion

        #region private const uint SPDRP_MAXIMUM_PROPERTY
        private const uint SPDRP_MAXIMUM_PROPERTY = 0x0000001d;
        #endregion

        #region private const uint DICD_GENERATE_ID
        /// <summary>
        /// Flags for creating device information elements and for registering them with duplicate
        /// detection.
        /// </summary>
        private const uint DICD_GENERATE_ID = 0x00000001;
        #endregion

        #region private const uint DICD_INHERIT_CLASSDRVS
        private const uint DICD_INHERIT_CLASSDRVS = 0x00000002;
        #endregion

        #region private const uint SPRDI_FIND_DUPS
        private const uint SPRDI_FIND_DUPS = 0x00000001;
        #endregion

        #region private const uint DI_ENUMSINGLEINF
        private const uint DI_ENUMSINGLEINF = 0x00010000;
        #endregion

        #region private const uint DICS_FLAG_GLOBAL
        /// <summary>
        /// Scope values for SetupDiOpenDevRegKey. The modem code opens the global key with
        /// DICS_FLAG_GLOBAL and hardware profile 0.
        /// </summary>
        private const uint DICS_FLAG_GLOBAL = 0x00000001;
        #endregion

        #region private const uint DICS_FLAG_CONFIGSPECIFIC
        private const uint DICS_FLAG_CONFIGSPECIFIC = 0x00000002;
        #endregion

        #region private const uint DICS_FLAG_CONFIGGENERAL
        private const uint DICS_FLAG_CONFIGGENERAL = 0x00000004;
        #endregion

        #region public const int ERROR_FILE_EXISTS
        /// <summary>
        /// Win32 error codes. ERROR_SUCCESS is the zero result that the registry calls here return
        /// on success.
        /// </summary>
        public const int ERROR_FILE_EXISTS = 0x50;
        #endregion

        #region public const int ERROR_BUFFER_OVERFLOW
        public const int ERROR_BUFFER_OVERFLOW = 0x6F;
        #endregion

        #region public const int ERROR_INSUFFICIENT_BUFFER
        public const int ERROR_INSUFFICIENT_BUFFER = 0x7A;
        #endregion

        #region public const int ERROR_SUCCESS
        public const int ERROR_SUCCESS = 0;
        #endregion

        #region private const uint REG_NONE
        /// <summary>
        /// Registry value type codes. setModemAPN writes UserInit as REG_SZ.
        /// </summary>
        private const uint REG_NONE = (0);
        #endregion

        #region private const uint REG_SZ
        private const uint REG_SZ = (1);
        #endregion

        #region private const uint REG_EXPAND_SZ
        private const uint REG_EXPAND_SZ = (2);
        #endregion

        #region private const uint REG_BINARY
        private const uint REG_BINARY = (3	);
        #endregion

        #region private const uint REG_DWORD_LITTLE_ENDIAN
        private const uint REG_DWORD_LITTLE_ENDIAN = (4); 
        #endregion

        #region private const uint REG_DWORD_BIG_ENDIAN
        private const uint REG_DWORD_BIG_ENDIAN = (5); 
        #endregion

        #region private const uint REG_LINK
        private const uint REG_LINK = (6);
        #endregion

        #region private const uint REG_MULTI_SZ
        private const uint REG_MULTI_SZ = (7);
        #endregion

        #region private const uint REG_RESOURCE_LIST
        private const uint REG_RESOURCE_LIST = (8);
        #endregion

        #region private const uint REG_FULL_RESOURCE_DESCRIPTOR
        private const uint REG_FULL_RESOURCE_DESCRIPTOR = (9); 
        #endregion

        #region private const uint REG_RESOURCE_REQUIREMENTS_LIST
        private const uint REG_RESOURCE_REQUIREMENTS_LIST = (10); 
        #endregion

        #region private const uint REG_QWORD_LITTLE_ENDIAN
        private const uint REG_QWORD_LITTLE_ENDIAN = (11);
        #endregion

        #region private const uint DIREG_DEV
        /// <summary>
        /// Key selectors for SetupDiOpenDevRegKey. DIREG_DEV opens the device key and DIREG_DRV the
        /// driver key; the modem code reads AttachedTo and UserInit from the driver key.
        /// </summary>
        private const uint DIREG_DEV = (0x00000001);
        #endregion

        #region private const uint DIREG_DRV
        private const uint DIREG_DRV = (0x00000002);
        #endregion

        #region private const uint DIREG_BOTH
        private const uint DIREG_BOTH = (0x00000004); 
        #endregion

        #region private const uint DI_NEEDRESTART
        /// <summary>
        /// Device install flags that ask for a restart or reboot, and state-change codes for
        /// enabling, disabling, changing, starting or stopping a device.
        /// </summary>
        private const uint DI_NEEDRESTART = 0x00000080;
        #endregion

        #region private const uint DI_NEEDREBOOT
        private const uint DI_NEEDREBOOT = 0x00000100;
        #endregion

        #region private const uint DICS_ENABLE
        private const uint DICS_ENABLE = 0x00000001;
        #endregion

        #region private const uint DICS_DISABLE
        private const uint DICS_DISABLE = 0x00000002;
        #endregion

        #region private const uint DICS_PROPCHANGE
        private const uint DICS_PROPCHANGE = 0x00000003;
        #endregion

        #region private const uint DICS_START
        private const uint DICS_START = 0x00000004;
        #endregion

        #region private const uint DICS_STOP
        private const uint DICS_STOP = 0x00000005;
        #endregion
        #endregion


        #region private static string SetupDiGetDeviceRegistryProperty(IntPtr _devInfoSet, DEVINFO_DATA _deviceInfoData, uint _property)
        /// <summary>
        /// Reads one device registry property as text in two calls. The first call passes no
        /// buffer, so only sizeOut is filled with the needed byte count. The second call passes a
        /// StringBuilder of that capacity. A failed second call, including one for a property the
        /// device lacks, gives an empty string and never null, so callers can use the result
        /// without a null check.
        /// </summary>
        private static string SetupDiGetDeviceRegistryProperty(IntPtr _devInfoSet, DEVINFO_DATA _deviceInfoData, uint _property)
        {
            StringBuilder sb;
            uint propertyRegDataType = 0;
            uint sizeOut = 0;

            // The return value of this sizing call is not checked; only the size written to
            // sizeOut is used.
            SetupDiGetDeviceRegistryProperty(_devInfoSet,
                ref _deviceInfoData,
                _property,
                ref propertyRegDataType,
                null,
                0,
                ref sizeOut);
            // sizeOut holds the byte count from the sizing call and is also passed as the buffer
            // size of the filling call, which may overwrite it again.
            sb = new StringBuilder((int)sizeOut);

            // A positive result means the buffer was filled. For multi-string properties such as
            // the hardware ID, the StringBuilder text ends at the first embedded null, so only the
            // first entry comes back.
            if (0 < SetupDiGetDeviceRegistryProperty(_devInfoSet,
                    ref _deviceInfoData,
                    _property,
                    ref propertyRegDataType,
                    sb,
                    sizeOut,
                    ref sizeOut))
                return sb.ToString();
            else
            {
                return "";
            }
        }
        #endregion

        #region public static DEVICE_INFO[] EnumDevices(string _class)
        /// <summary>
        /// Like SDK's USBViewer: Sorgt dafür, dass relevante Windows-Geräte klar aufgelistet werden.
        /// </summary>
        /// <param name="_class">
        /// Systemklasse
        /// MODEM
        /// PORTS
        /// </param>
        /// <returns>
        /// Informationen zu den vorhandenen COM-Anschlüssen
        /// </returns>
        public static DEVICE_INFO[] EnumDevices(string _class)
        {
            IntPtr deviceInfoSet = IntPtr.Zero;
            // The array starts with one Guid.Empty so that element 0 can be passed by reference to
            // the first SetupDiClassGuidsFromNameA call.
            System.Guid[] deviceClassGuid = new System.Guid[] { System.Guid.Empty };
            uint lastCountOfClassGuids = 0;
            uint requiredSize = 1;
            // Grows the GUID array until it holds every GUID the class name maps to. Each pass
            // allocates requiredSize entries, and the while condition calls
            // SetupDiClassGuidsFromNameA again, which overwrites requiredSize with the number of
            // matches. Example: the first pass allocates 1; if the call reports 2, the next pass
            // allocates 2 and calls again, and when it reports 2 again, 2 <= 2 breaks. A failing
            // call also ends the loop, and only element 0 is used afterwards.
            do
            {
                if (requiredSize <= lastCountOfClassGuids)
                {
                    break;
                }

                // Every element is pre-filled with Guid.Empty, so element 0 has a defined value
                // even when the call writes nothing.
                deviceClassGuid = new System.Guid[requiredSize];
                for (int i = 0; i < requiredSize; i++)
                {
                    deviceClassGuid[i] = System.Guid.Empty;
                }

                lastCountOfClassGuids = requiredSize;
            }
            while
                (
                    (SetupDiClassGuidsFromNameA(_class, ref deviceClassGuid[0], lastCountOfClassGuids, ref requiredSize)) > 0
                )
                ;

            // Builds the set of present devices in the first matching setup class. The Enumerator
            // argument 0 marshals as a null pointer, and no parent window is given.
            deviceInfoSet = SetupDiGetClassDevsA(ref deviceClassGuid[0],
                0,
                System.IntPtr.Zero,
                DIGCF_PRESENT);
            // A zero handle makes the method return null instead of an array, so callers must
            // handle null as well as an empty result.
            if (deviceInfoSet == IntPtr.Zero)
            {
                return null;
            }

            // The finally block destroys the device information set on every exit, including the
            // return inside the try.
            try
            {
                System.Collections.ArrayList devices = new ArrayList();
                // cbSize must hold the structure size before SetupDiEnumDeviceInfo is called.
                DEVINFO_DATA deviceInfoData = new DEVINFO_DATA();
                deviceInfoData.cbSize = (uint)Marshal.SizeOf(deviceInfoData);
                deviceInfoData.ClassGuid = new GUID();
                deviceInfoData.Reserved = 0;

                deviceInfoData.cbSize = (uint)Marshal.SizeOf(deviceInfoData);
                deviceInfoData.ClassGuid = new GUID();
                deviceInfoData.Reserved = 0;

                DEVICE_INFO deviceInfo = new DEVICE_INFO();

                uint i2 = 0;

                // Steps the member index from 0 until SetupDiEnumDeviceInfo returns zero, which
                // happens once the index passes the last element. i2 is incremented at the top so
                // that the continue statements below still move on to the next device.
                while (SetupDiEnumDeviceInfo(deviceInfoSet, i2, ref deviceInfoData) > 0)
                {
                    i2++;

                    deviceInfo.friendlyName = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_FRIENDLYNAME);
                    deviceInfo.deviceClass = _class;
                    deviceInfo.deviceClassGuid = deviceClassGuid[0];

                    // The class name is compared after ToUpper, so "modem", "Modem" and "MODEM"
                    // all take this branch. Class names other than modem and ports fall through to
                    // the generic branch.
                    if (_class.ToUpper() == "MODEM")
                    {
                        deviceInfo.friendlyName = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_FRIENDLYNAME);
                        // Opens the driver key with full access and keeps the open handle in the
                        // entry as deviceRegistryKey. EnumDevices does not close this handle, so
                        // it stays open beyond this call.
                        deviceInfo.deviceRegistryKey = SetupDiOpenDevRegKey(deviceInfoSet,
                            ref deviceInfoData,
                            DICS_FLAG_GLOBAL,
                            0,
                            DIREG_DRV,
                            RegSAM.KEY_ALL_ACCESS);

                        // A second, read-only handle to the same driver key serves the AttachedTo
                        // query and is closed in the finally below.
                        IntPtr keyHandle = SetupDiOpenDevRegKey(deviceInfoSet,
                            ref deviceInfoData,
                            DICS_FLAG_GLOBAL,
                            0,
                            DIREG_DRV,
                            RegSAM.KEY_QUERY_VALUE);

                        try
                        {
                            uint COM_NAME_SIZE = 256;
                            uint typeOut = 0;

                            StringBuilder buff = new StringBuilder((int)COM_NAME_SIZE);
                            // AttachedTo in the modem's driver key names the port the modem is
                            // attached to. COM_NAME_SIZE goes in as the buffer size and comes back
                            // as the byte count written. If the query fails, the modem is left out
                            // of the result.
                            if (0 == RegQueryValueExA(keyHandle, "AttachedTo", System.IntPtr.Zero, ref typeOut, buff, ref COM_NAME_SIZE))
                            {
                                deviceInfo.deviceName = buff.ToString();
                            }
                            else
                            {
                                // continue leaves the try block, so the finally still closes
                                // keyHandle before the next device is enumerated.
                                continue;
                            }
                        }
                        finally
                        {
                            RegCloseKey(keyHandle);
                        }
                    }
                    else if (_class.ToUpper() == "PORTS")
                    {
                        deviceInfo.friendlyName = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_FRIENDLYNAME);

                        // The device name is cut from the friendly name, starting at the last
                        // "COM" found case-insensitively. A port whose friendly name lacks "COM"
                        // is skipped.
                        int index = deviceInfo.friendlyName.ToUpper().LastIndexOf("COM");
                        if (index == -1) { continue; }
                        // The length drops one trailing character, the closing parenthesis in
                        // names like "USB Serial Port (COM3)". That name has 22 characters with
                        // "COM" at index 17, so the length is 22 - 17 - 1 = 4 and Substring yields
                        // "COM3". "USB Serial Port (COM12)" likewise yields "COM12".
                        int length = deviceInfo.friendlyName.Trim().Length - index - 1;
                        deviceInfo.deviceName = deviceInfo.friendlyName.Substring(index, length);

                        // The text after "COM" must parse as an integer or the port is skipped.
                        // "COM3" passes with 3, while "COM3A" makes Convert.ToInt32 throw on "3A"
                        // and is dropped.
                        try
                        {
                            Convert.ToInt32(deviceInfo.deviceName.Substring(3));
                        }
                        catch { continue; }
                    }
                    else
                    {
                        // For any other class, friendlyName holds the device description instead
                        // of the friendly name read above.
                        deviceInfo.friendlyName = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_DEVICEDESC);
                    }

                    // These properties are read for every device that passed the class-specific
                    // checks. A property the device lacks becomes an empty string through the
                    // helper.
                    deviceInfo.hardwareId = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_HARDWAREID);
                    deviceInfo.physicalDeviceObjectName = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_PHYSICAL_DEVICE_OBJECT_NAME);
                    deviceInfo.deviceDescription = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_DEVICEDESC);
                    deviceInfo.manufacture = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_MFG);
                    deviceInfo.locationInformation = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_LOCATION_INFORMATION);

                    devices.Add(deviceInfo);
                }

                int lastError = Marshal.GetLastWin32Error();

                // Copies the untyped ArrayList into a typed array. An enumeration that kept no
                // devices yields a zero-length array, not null.
                DEVICE_INFO[] deviceInfoArray = new DEVICE_INFO[devices.Count];

                for (int i = 0; i < devices.Count; i++)
                {
                    deviceInfoArray[i] = (DEVICE_INFO)devices[i];
                }

                return deviceInfoArray;
            }
            finally
            {
                SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
        }
        #endregion

        #region public static bool GetDevicePathForSerialPortName(string _portName,out string _devicePath)
        /// <summary>
        /// Ermittelt den Geraetepfad (DevicePath) anhand der Angabe eines gueltigen Anschlussnamens.
        /// </summary>
        /// <param name="_portName">
        /// Gueltiger Anschlussname
        /// </param>
        /// <param name="_devicePath">
        /// Variable, die den gefundenen Geraetepfad aufnimmt.
        /// Niemals mit NULL initialisieren. Nutzen Sie ggf. einen Leerstring.
        /// </param>
        public static bool GetDevicePathForSerialPortName(string _portName, out string _devicePath)
        {
            // The out value is set to an empty string first, so it is never null, including on the
            // paths that return false.
            _devicePath = String.Empty;
            IntPtr deviceInfoSet = IntPtr.Zero;

            // Interface class whose present interfaces are scanned as possible owners of the port.
            Guid guid = new Guid("{A5DCBF10-6530-11D2-901F-00C04FB951ED}");

            // DIGCF_DEVICEINTERFACE makes SetupDiGetClassDevsA treat the GUID as an interface
            // class, and DIGCF_PRESENT keeps only devices that are present.
            deviceInfoSet = SetupDiGetClassDevsA(ref guid, 0, System.IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);
            if (deviceInfoSet == IntPtr.Zero)
            {
                return false;
            }


            uint i = 0;
            // cbSize is set once before the loop, and the same structure is refilled for every
            // index.
            SP_DEVICE_INTERFACE_DATA devData = new SP_DEVICE_INTERFACE_DATA();
            devData.cbSize = Marshal.SizeOf(devData);
            try
            {
                // Passing IntPtr.Zero as the device enumerates this interface class across all
                // devices in the set. i is bumped first so that continue moves on to the next
                // interface.
                while (SetupDiEnumDeviceInterfaces(deviceInfoSet, System.IntPtr.Zero, ref guid, i, ref devData) > 0)
                {
                    i++;

                    SP_DEVICE_INTERFACE_DETAIL_DATA detailData = new SP_DEVICE_INTERFACE_DETAIL_DATA();

                    // cbSize must equal the size of the detail structure's fixed header as the API
                    // expects it, and that size depends on pointer size. It is 8 in a 64-bit
                    // process and 5 in a 32-bit one, a 4-byte field plus one character, packed. It
                    // is not the marshaled size of the whole structure.
                    if (IntPtr.Size == 8)
                        detailData.cbSize = 8;
                    else detailData.cbSize = 4 + 1;

                    // nBytes declares room for the fixed part up to DevicePath plus 256 characters
                    // of path. With an offset of 4 and 2-byte characters that is 4 + 512 = 516
                    // bytes.
                    int nBytes = Marshal.OffsetOf(typeof(SP_DEVICE_INTERFACE_DETAIL_DATA), "DevicePath").ToInt32()
                        + Marshal.SystemDefaultCharSize * 256;
                    int requiredSize = 0;
                    // Receives the device that owns the interface. Its DevInst is the starting
                    // node for the child walk.
                    DEVINFO_DATA devInfoData = new DEVINFO_DATA();
                    devInfoData.cbSize = (uint)Marshal.SizeOf(devInfoData);
                    devInfoData.ClassGuid = new GUID();
                    devInfoData.Reserved = 0;

                    // If the detail call fails, this interface is skipped.
                    if (0 >= SetupDiGetDeviceInterfaceDetail(deviceInfoSet,
                        ref devData,
                        ref detailData,
                        nBytes,
                        ref requiredSize,
                        ref devInfoData))
                    {
                        int LastError = Marshal.GetLastWin32Error();
                        continue;
                    }

                    // Walks the child nodes of the interface's device. CM_Get_Child gives the
                    // first child, and the do-while condition steps through siblings with
                    // CM_Get_Sibling until it returns non-zero. A device without children is
                    // skipped.
                    uint childDevInst;
                    if (0 != CM_Get_Child(out childDevInst, devInfoData.DevInst, 0))
                    {
                        continue;
                    }

                    do
                    {
                        StringBuilder s = new System.Text.StringBuilder(1024);
                        string deviceId = "";

                        // On success the StringBuilder holds the child's device instance ID, which
                        // is also the path of its key under SYSTEM\CurrentControlSet\Enum.
                        if (0 == CM_Get_Device_ID(childDevInst, s, s.Capacity, 0))
                        {

                            deviceId = s.ToString();

                            // Opens the child's Device Parameters key read-only. Its PortName
                            // value is compared with the requested port name.
                            Microsoft.Win32.RegistryKey rkPortName = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\" + deviceId + "\\Device Parameters", false);

                            try
                            {
                                // continue inside a do-while jumps to the loop condition, so a
                                // missing key or missing PortName still moves on to the next
                                // sibling, and the finally runs first.
                                if (rkPortName == null) { continue; }
                                object objPortName = rkPortName.GetValue("PortName"); 
                                if (objPortName == null) { continue; }
                                string portName = objPortName.ToString();

                                // The match is an ordinal, case-sensitive comparison, so "COM3"
                                // does not match "com3". The path returned belongs to the
                                // interface being scanned, the parent of the matching child, not
                                // to the child.
                                if (portName == _portName)
                                {
                                    _devicePath = detailData.DevicePath;
                                    return true;
                                }
                            }
                            finally
                            {
                                // Closes the key on every exit from the try, including the return
                                // on a match.
                                if (rkPortName != null) { rkPortName.Close(); }
                            }
                        }
                    }
                    while (0 == CM_Get_Sibling(out childDevInst, childDevInst, 0));
                }
            }
            finally
            {
                SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
            // Reached when no child of any scanned interface has a matching PortName; _devicePath
            // is then empty.
            return false;
        }
        #endregion

        #region public static bool GetDeviceIDFromDevicePath(IntPtr hDevInfoSet, string _devicePath, out string _deviceId)
        /// <summary>
        /// Extrahiert Geraete-ID anhand des Geraetepfads.
        /// </summary>
        /// <param name="_devicePath">
        /// Geraetename
        /// </param>
        public static bool GetDeviceIDFromDevicePath(IntPtr hDevInfoSet, string _devicePath, out string _deviceId)
        {
            _deviceId = "";

            SP_DEVICE_INTERFACE_DATA devData = new SP_DEVICE_INTERFACE_DATA();
            devData.cbSize = Marshal.SizeOf(devData);

            // The caller creates and destroys hDevInfoSet; this method only adds the interface for
            // _devicePath to it.
            if (SetupDiOpenDeviceInterfaceA(hDevInfoSet, _devicePath, 0, ref devData) == true)
            {
                SP_DEVICE_INTERFACE_DETAIL_DATA detailData =
                    new SP_DEVICE_INTERFACE_DETAIL_DATA();

                if (IntPtr.Size == 8)
                    detailData.cbSize = 8;
                else detailData.cbSize = 4 + 1;

                int nBytes = Marshal.OffsetOf(typeof(SP_DEVICE_INTERFACE_DETAIL_DATA), "DevicePath").ToInt32() +
                    Marshal.SystemDefaultCharSize * 256;
                int requiredSize = 0;

                DEVINFO_DATA devInfoData = new DEVINFO_DATA();
                devInfoData.cbSize = (uint)Marshal.SizeOf(devInfoData);
                devInfoData.ClassGuid = new GUID();
                devInfoData.Reserved = 0;

                if (0 >= SetupDiGetDeviceInterfaceDetail(hDevInfoSet,
                    ref devData,
                    ref detailData,
                    nBytes,
                    ref requiredSize,
                    ref devInfoData))
                {
                    int LastError = Marshal.GetLastWin32Error();
                }



            }
            else
            {
                int LastError = Marshal.GetLastWin32Error();
            }

            return true;
        }
        #endregion
        
        #region public static bool FindDeviceParentId(string _devicePath, out string _devicePathParent)
        /// <summary>
        /// Ermittelt das direkt uebergeordnete Geraet anhand des angegebenen Geraetepfads.
        /// </summary>
        /// <param name="_devicePath">
        /// Geraetepfad, dessen ueberordnetes Geraet ermittelt werden soll.
        /// </param>
        /// <param name="_devicePathParent">
        /// Der bei Erfolg aufgefundene Pfad des ueberordneten Geraetes.
        /// </param>
        /// <returns>
        /// Wahrheitswert, ob das ueberordnete Geraet gefunden und (True) oder nicht (False) gefunden wurde.
        /// </returns>
        public static bool FindDeviceParentId(string _devicePath, out string _devicePathParent)
        {
            // The out value starts empty, and the final return reports only whether it was filled.
            _devicePathParent = string.Empty;
            IntPtr deviceInfoSet = IntPtr.Zero;

            // Outer scan: each present interface of this class is a candidate parent.
            Guid guid = new Guid("{A5DCBF10-6530-11D2-901F-00C04FB951ED}");

            deviceInfoSet = SetupDiGetClassDevsA(ref guid, 0, System.IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);
            if (deviceInfoSet == IntPtr.Zero)
            {
                return false;
            }
            try
            {


                uint i = 0;

                SP_DEVICE_INTERFACE_DATA devData = new SP_DEVICE_INTERFACE_DATA();
                devData.cbSize = Marshal.SizeOf(devData);

                // Each outer interface's device is resolved and its child nodes are checked. A
                // parent is identified when one of its children exposes the interface whose path
                // equals _devicePath.
                while (SetupDiEnumDeviceInterfaces(deviceInfoSet, System.IntPtr.Zero, ref guid, i, ref devData) > 0)
                {
                    i++;

                    // The detail header size and buffer size follow the same rules as in
                    // GetDevicePathForSerialPortName.
                    SP_DEVICE_INTERFACE_DETAIL_DATA detailData = new SP_DEVICE_INTERFACE_DETAIL_DATA();

                    if (IntPtr.Size == 8)
                        detailData.cbSize = 8;
                    else detailData.cbSize = 4 + 1;

                    int nBytes = Marshal.OffsetOf(typeof(SP_DEVICE_INTERFACE_DETAIL_DATA), "DevicePath").ToInt32()
                        + Marshal.SystemDefaultCharSize * 256;
                    int requiredSize = 0;
                    DEVINFO_DATA devInfoData = new DEVINFO_DATA();
                    devInfoData.cbSize = (uint)Marshal.SizeOf(devInfoData);
                    devInfoData.ClassGuid = new GUID();
                    devInfoData.Reserved = 0;

                    // An interface whose detail cannot be read is not considered as a parent.
                    if (0 >= SetupDiGetDeviceInterfaceDetail(deviceInfoSet,
                        ref devData,
                        ref detailData,
                        nBytes,
                        ref requiredSize,
                        ref devInfoData))
                    {
                        int LastError = Marshal.GetLastWin32Error();
                        continue;
                    }

                    // Same child and sibling walk as in GetDevicePathForSerialPortName; a device
                    // without children is skipped.
                    uint childDevInst;
                    if (0 != CM_Get_Child(out childDevInst, devInfoData.DevInst, 0))
                    {
                        continue;
                    }

                    do
                    {
                        // The child's instance ID read here is the key used to find the child in
                        // the second set.
                        StringBuilder s = new System.Text.StringBuilder(1024);
                        if (0 == CM_Get_Device_ID(childDevInst, s, s.Capacity, 0))
                        {
                            // Second interface class. Each child is looked up among the present
                            // interfaces of this class.
                            Guid guid2 = new Guid("{055FA735-B2ED-46f5-9320-0982F54459C0}");

                            // A new information set is built for every child and destroyed in the
                            // inner finally, so no handle from one child carries over to the next.
                            // If the set cannot be built, the child is passed over.
                            IntPtr deviceInfoSet2 = SetupDiGetClassDevsA(ref guid2, 0, System.IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

                            if (deviceInfoSet2 != IntPtr.Zero)
                            {
                                try
                                {
                                    // A fresh DEVINFO_DATA with cbSize set is filled by
                                    // SetupDiOpenDeviceInfo and then used to enumerate and detail
                                    // the child's interface.
                                    DEVINFO_DATA deviceInfoData = new DEVINFO_DATA();
                                    deviceInfoData.cbSize = (uint)Marshal.SizeOf(deviceInfoData);
                                    deviceInfoData.ClassGuid = new GUID();
                                    deviceInfoData.Reserved = 0;

                                    // Opens the child by the instance ID just read, with flags 0
                                    // and no window. A child that cannot be opened in this set is
                                    // passed over.
                                    bool blResult = SetupDiOpenDeviceInfo(deviceInfoSet2, s, IntPtr.Zero, 0, ref deviceInfoData);

                                    if (blResult == true)
                                    {
                                        SP_DEVICE_INTERFACE_DATA iDevData =
                                            new SP_DEVICE_INTERFACE_DATA();
                                        iDevData.cbSize = Marshal.SizeOf(iDevData);

                                        // Only the child's first interface of the second class,
                                        // index 0, is compared.
                                        blResult = SetupDiEnumDeviceInterfaces(deviceInfoSet2, ref deviceInfoData, ref guid2, 0, ref iDevData) > 0;
                                        if (blResult == true)
                                        {
                                            SP_DEVICE_INTERFACE_DETAIL_DATA idetailData =
                                                new SP_DEVICE_INTERFACE_DETAIL_DATA();

                                            if (IntPtr.Size == 8)
                                                idetailData.cbSize = 8;
                                            else idetailData.cbSize = 4 + 1;


                                            // nBytes and requiredSize are reassigned for the inner
                                            // detail call, using the same size rule as the outer
                                            // one.
                                            nBytes = Marshal.OffsetOf(typeof(SP_DEVICE_INTERFACE_DETAIL_DATA), "DevicePath").ToInt32()
                                                + Marshal.SystemDefaultCharSize * 256;
                                            requiredSize = 0;

                                            if (SetupDiGetDeviceInterfaceDetail(deviceInfoSet2, ref iDevData, ref idetailData, nBytes, ref requiredSize, ref deviceInfoData) > 0)
                                            {
                                                // Exact, case-sensitive path comparison. On a match
                                                // the parent's interface path from the outer detail
                                                // data is stored. The scan does not stop there, so a
                                                // later matching parent overwrites an earlier one.
                                                if (idetailData.DevicePath == _devicePath)
                                                {
                                                    _devicePathParent = detailData.DevicePath;
                                                }
                                            }
                                        }

                                    }
                                }
                                finally
                                {
                                    SetupDiDestroyDeviceInfoList(deviceInfoSet2);
                                }
                            }
                        }
                    }
                    while (0 == CM_Get_Sibling(out childDevInst, childDevInst, 0));
                }
            }
            finally
            {
                SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
            // True only if some parent matched and its stored path is non-empty.
            return !string.IsNullOrEmpty(_devicePathParent);
        }
        #endregion
        #region private static bool setModemAPN(IntPtr hDeviceKey, string _apn)
        /// <summary>
        /// Writes the APN as a +CGDCONT command into the UserInit value of an already open modem
        /// driver key. The key must have been opened with write access.
        /// </summary>
        private static bool setModemAPN(IntPtr hDeviceKey, string _apn)
        {
            // For the APN "internet" this builds +CGDCONT=1,"IP","internet", which is 26
            // characters: a 17-character fixed prefix, the APN and a closing quote. The APN is
            // inserted as given, without escaping.
            string newInit = "+CGDCONT=1,\"IP\",\"" + _apn + "\"";

            // cbData is the string's character count, 26 in that example. The result is a Win32
            // status where 0 means success, so any other value returns false.
            if (0 != RegSetValueExA(hDeviceKey,
                "UserInit",
                0,
                REG_SZ,
                newInit.ToCharArray(),
                (uint)newInit.Length)
                )
            {
                return false;
            }

            return true;
        }
        #endregion
        #region private static string getModemAPN(IntPtr hDeviceKey)
        /// <summary>
        /// Reverses setModemAPN by reading UserInit and returning the text between the fixed prefix
        /// and the final character. Returns null when the value cannot be read, is too short, or
        /// does not start with the prefix.
        /// </summary>
        private static string getModemAPN(IntPtr hDeviceKey)
        {
            string template = "+CGDCONT=1,\"IP\",\"";
            // COM_NAME_SIZE is the byte size offered to RegQueryValueExA, matching the
            // 256-character buffer, and it is overwritten with the size actually read.
            uint COM_NAME_SIZE = 256;
            uint typeOut = 0;

            StringBuilder buff = new StringBuilder((int)COM_NAME_SIZE);
            if (0 != RegQueryValueExA(hDeviceKey,
                "UserInit",
                IntPtr.Zero,
                ref typeOut,
                buff,
                ref COM_NAME_SIZE))
            {
                return null;
            }

            string s = buff.ToString();
            // At least one character must follow the 17-character prefix: the one cut off at the
            // end.
            if (s.Length < template.Length + 1)
            {
                return null;
            }

            if (s.Substring(0, template.Length) != template)
            {
                return null;
            }

            // Drops the prefix and the last character. For +CGDCONT=1,"IP","internet" (26
            // characters) this is Substring(17, 26 - 18), which is "internet". A value of exactly
            // the prefix plus one character gives an empty APN. The last character is removed
            // without checking that it is a quote.
            return s.Substring(template.Length, s.Length - (template.Length + 1));

        }
        #endregion

        #region public static IntPtr getModemRegKey(string _comPort, bool _writeAccess)
        /// <summary>
        /// The registry key handle of the modem whose AttachedTo equals _comPort is returned open.
        /// The caller owns it and must RegCloseKey it. IntPtr.Zero means no match or failure.
        /// </summary>
        public static IntPtr getModemRegKey(string _comPort, bool _writeAccess)
        {
            // The class name is fixed to modem. The GUID lookup and present-device set below
            // follow the same steps as in EnumDevices.
            string _class = "modem";
            IntPtr deviceInfoSet = IntPtr.Zero;
            System.Guid[] deviceClassGuid = new System.Guid[] { System.Guid.Empty };
            uint lastCountOfClassGuids = 0;
            uint requiredSize = 1;
            // Same array-growing loop as in EnumDevices; only deviceClassGuid[0] is used
            // afterwards.
            do
            {
                if (requiredSize <= lastCountOfClassGuids)
                {
                    break;
                }

                deviceClassGuid = new System.Guid[requiredSize];
                for (int i = 0; i < requiredSize; i++)
                {
                    deviceClassGuid[i] = System.Guid.Empty;
                }

                lastCountOfClassGuids = requiredSize;
            }
            while
                (
                    (SetupDiClassGuidsFromNameA(_class, ref deviceClassGuid[0], lastCountOfClassGuids, ref requiredSize)) > 0
                )
                ;

            deviceInfoSet = SetupDiGetClassDevsA(ref deviceClassGuid[0],
                0,
                System.IntPtr.Zero,
                DIGCF_PRESENT);
            if (deviceInfoSet == IntPtr.Zero)
            {
                return IntPtr.Zero;
            }

            try
            {
                DEVINFO_DATA deviceInfoData = new DEVINFO_DATA();
                deviceInfoData.cbSize = (uint)Marshal.SizeOf(deviceInfoData);
                deviceInfoData.ClassGuid = new GUID();
                deviceInfoData.Reserved = 0;

                deviceInfoData.cbSize = (uint)Marshal.SizeOf(deviceInfoData);
                deviceInfoData.ClassGuid = new GUID();
                deviceInfoData.Reserved = 0;

                DEVICE_INFO deviceInfo = new DEVICE_INFO();

                uint i2 = 0;

                // Each present modem is checked in turn, and the first whose AttachedTo equals
                // _comPort ends the search.
                while (SetupDiEnumDeviceInfo(deviceInfoSet, i2, ref deviceInfoData) > 0)
                {
                    i2++;

                    deviceInfo.friendlyName = SetupDiGetDeviceRegistryProperty(deviceInfoSet, deviceInfoData, SPDRP_FRIENDLYNAME);
                    deviceInfo.deviceClass = _class;
                    deviceInfo.deviceClassGuid = deviceClassGuid[0];

                    if (_class.ToUpper() == "MODEM")
                    {
                        IntPtr deviceKey = IntPtr.Zero;

                        // With write access the driver key is opened with KEY_ALL_ACCESS, so
                        // setModemAPN can change UserInit. Otherwise only KEY_QUERY_VALUE is
                        // requested.
                        deviceKey = SetupDiOpenDevRegKey(deviceInfoSet,
                            ref deviceInfoData,
                            DICS_FLAG_GLOBAL,
                            0,
                            DIREG_DRV,
                            _writeAccess == true ? RegSAM.KEY_ALL_ACCESS : RegSAM.KEY_QUERY_VALUE);

                        // Same 256-byte buffer handling for AttachedTo as in EnumDevices.
                        uint COM_NAME_SIZE = 256;
                        uint typeOut = 0;

                        StringBuilder buff = new StringBuilder((int)COM_NAME_SIZE);
                        // AttachedTo is compared exactly and case-sensitively with _comPort, so
                        // "COM3" and "com3" differ.
                        if (0 == RegQueryValueExA(deviceKey, "AttachedTo", System.IntPtr.Zero, ref typeOut, buff, ref COM_NAME_SIZE))
                        {
                            if (buff.ToString() == _comPort)
                            {
                                // Returning from inside the try still runs the finally, which
                                // destroys the information set. The registry key handle stays open
                                // and now belongs to the caller.
                                return deviceKey;
                            }

                            // A key whose modem is attached to a different port is closed before
                            // moving on.
                            RegCloseKey(deviceKey);

                        }
                    }
                }
            }
            finally
            {
                SetupDiDestroyDeviceInfoList(deviceInfoSet);
            }
            // Reached when no present modem is attached to _comPort.
            return IntPtr.Zero;
        }
        #endregion

        #region public static bool SetModemAPN(string _comPort,string _apn)
        /// <summary>
        /// Finds the writable driver key of the modem attached to _comPort, writes the APN, and
        /// closes the key in the finally whether or not the write succeeded. False means either no
        /// such modem or a failed write.
        /// </summary>
        public static bool SetModemAPN(string _comPort, string _apn)
        {
            IntPtr deviceKey = getModemRegKey(_comPort, true);
            if (deviceKey == IntPtr.Zero)
            {
                return false;
            }

            try
            {
                return setModemAPN(deviceKey, _apn);
            }
            finally
            {
                RegCloseKey(deviceKey);
            }
        }
        #endregion
        #region public static bool GetModemAPN(string _comPort, out string _apn)
        /// <summary>
        /// Reads the APN of the modem attached to _comPort through a read-only key. It returns
        /// false only when no such modem is found. If the modem exists but UserInit is missing or
        /// not in the +CGDCONT form, it returns true with _apn set to null.
        /// </summary>
        public static bool GetModemAPN(string _comPort, out string _apn)
        {
            // _apn is empty, not null, when no modem matches.
            _apn = "";
            IntPtr deviceKey = getModemRegKey(_comPort, false);

            if (deviceKey == IntPtr.Zero)
            {
                return false;
            }

            try
            {
                _apn = getModemAPN(deviceKey);

                return true;
            }
            finally
            {
                // The key from getModemRegKey is closed here, as that method leaves to its caller.
                RegCloseKey(deviceKey);
            }
        }
        #endregion
    }
}
