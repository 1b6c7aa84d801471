using System;
using System.Text;
using System.Runtime.InteropServices;
using SOLRITOR.Utils;

namespace SOLRITOR.DriverInstaller
{
	/// <summary>
	/// wrapper klasa za umetanje drivera u sustav
	/// </summary>
	public class cSetupDiWrapper
	{
		#region stałe zdefiniowane w SETUPAPI.H

		const int	MAX_CLASS_NAME_LEN	= 32;
		const int	MAX_PATH			= 260;

		public const int ERROR_FILE_EXISTS		= 80;
		public const int ERROR_BUFFER_OVERFLOW	= 111;
		public const int ERROR_INSUFFICIENT_BUFFER = 122;
		public const int ERROR_SUCCESS = 0;


		const uint SP_COPY_DELETESOURCE = 0x00000001;
		const uint SP_COPY_REPLACEONLY = 0x00000002;
		const uint SP_COPY_NEWER = 0x00000004;
		const uint SP_COPY_NEWER_OR_SAME = 0x00000004;
		const uint SP_COPY_NOOVERWRITE = 0x00000008;
		const uint SP_COPY_NODECOMP = 0x00000010;
		const uint SP_COPY_LANGUAGEAWARE = 0x00000020;
		const uint SP_COPY_SOURCE_ABSOLUTE = 0x00000040;
		const uint SP_COPY_SOURCEPATH_ABSOLUTE = 0x00000080;
		const uint SP_COPY_IN_USE_NEEDS_REBOOT = 0x00000100;
		const uint SP_COPY_FORCE_IN_USE = 0x00000200;
		const uint SP_COPY_NOSKIP = 0x00000400;
		const uint SP_FLAG_CABINETCONTINUATION = 0x0800;
		const uint SP_COPY_FORCE_NOOVERWRITE = 0x00001000;
		const uint SP_COPY_FORCE_NEWER = 0x00002000;
		const uint SP_COPY_WARNIFSKIP = 0x00004000;
		const uint SP_COPY_NOBROWSE = 0x00008000;
		const uint SP_COPY_NEWER_ONLY = 0x00010000;
		const uint SP_COPY_SOURCE_SIS_MASTER = 0x00020000;
		const uint SP_COPY_OEMINF_CATALOG_ONLY = 0x00040000;
		const uint SP_COPY_REPLACE_BOOT_FILE = 0x00080000;
		const uint SP_COPY_NOPRUNE = 0x00100000;

		const uint SPOST_NONE	= 0x00000000;
		const uint SPOST_PATH	= 0x00000001;
		const uint SPOST_URL	= 0x00000002;
		const uint SPOST_MAX	= 0x00000003;

		const uint SRCLIST_TEMPORARY		= 0x00000001;
		const uint SRCLIST_NOBROWSE			= 0x00000002;
		const uint SRCLIST_SYSTEM			= 0x00000010;
		const uint SRCLIST_USER				= 0x00000020;
		const uint SRCLIST_SYSIFADMIN		= 0x00000040;
		const uint SRCLIST_SUBDIRS			= 0x00000100;
		const uint SRCLIST_APPEND			= 0x00000200;
		const uint SRCLIST_NOSTRIPPLATFORM	= 0x00000400;

		#endregion

		#region win32 api pozivi

		/// <summary>
		/// ova se funkcija zove prije poziva SetupCopyOEMInf -> dodaje navedenu putanju
		/// 
		/// varijanta za WINDOWS XP i niže
		/// </summary>
		/// <param name="Flags">Flags to qualify the action. Currently, the only flag is ASL_APPEND, which will append the specified source path to the existing source search list.</param>
		/// <param name="Source">Driver Package Source Path. ANSI</param>
		/// <returns>int ... broj dodanih novih putanja (?!)</returns>
		[DllImport("setupapi",
			 EntryPoint = "SetupAddToSourceList",
			 CallingConvention = CallingConvention.Winapi,
			 CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int SetupAddToSourceList ( uint Flags, [ MarshalAs( UnmanagedType.LPStr ) ] string Source );
		
		/// <summary>
		/// varijanta za WINDOWS XP i NIŽE
		/// 
		/// Driver Package Install Functions
		/// SetupCopyOEMInf
		/// SetupUninstallOEMInf
		/// 
		/// SetupCopyOEMInf is used to install a driver package. It copies the INF file for a driver package to the most secure location in the file system. The system can then use that INF file to do an "OS-initiated" installation of the driver package when a device for which the driver supports is added to the system.
		/// Prior to the availability of this API, a command-line utility had to call SetupAddToSourceList to create the drivers information file in the system information file path as a non-secure step, and then call SetupCopyOEMInf to finish the installation as a secure step.
		/// </summary>
		/// <param name="SourceInfFileName">INF file to copy. The source file specifies the name and location of the software information file (INF file) that describes the device's installation requirements. If SourceMediaType is SPOST_PATH, this parameter points to the file name and location of the source INF file on local or network media. This file can be a compressed file with the INF extension, in which case SetupCopyOEMInf expands the file and saves it using its original name. Regardless of whether the INF file is compressed, SetupCopyOEMInf copies it to the %WinDir%\Inf directory and renames it OEMn.INF, where n is a decimal value that is incremented when the INF file is copied.
		/// If SourceMediaType is SPOST_NONE, the parameter value must be NULL.
		/// If SourceMediaType is SPOST_URL, the parameter will point to the device INF file on the installation media. Note An INF file can specify a catalog file that is a digital signature over the file catalogs included with the driver package. In such cases, the catalog file is copied as part of the driver package installation.</param>
		/// <param name="OEMSourceMediaLocation">Driver package source location. The source tree must include all files that are part of the driver package.</param>
		/// <param name="OEMSourceMediaType">
		/// This member can specify one of these:
		/// SPOST_NONE - The source file is compressed with the INF extension, and as such, is not readable by using an API such as CreateFile. The OEMSourceMediaLocation member must be NULL, and the system will search for the source file as it would for any file being installed. The system will also search for the media containing the source file if it is not already available (for example, if the INF file is compressed, the system will look for other files in the compressed media using the search order defined by Setting Device Installation File Source Locations).
		/// SPOST_PATH - This value indicates that the source file is already present on a hard drive or a network, and that the OEMSourceMediaLocation member is initialized. The system will search the location to find the source file, but will not look for the media if the media is not available.
		/// SPOST_URL - Reserved for future use. Do not specify.
		/// </param>
		/// <param name="CopyStyle">
		/// This member can specify the following flags, which can be combined by using the bitwise-OR operator:
		/// VALUE - MEANING
		/// SP_COPY_DELETESOURCE - Causes the source file to be erased in addition to being copied if it was copied successfully.
		/// SP_COPY_FORCE_NEWER - Indicates that a catalog file is newer than an existing catalog file of the same name.
		/// SP_COPY_FORCE_NOOVERWRITE - Indicates a catalog file of same version exists.
		/// SP_COPY_IN_USE_NEEDS_REBOOT - Indicates a catalog file may be in use.
		/// SP_COPY_LANGUAGEAWARE - Internally sets the SP_COPY_NOSKIP style.
		/// SP_COPY_NEWER - Internally sets the SP_COPY_NOOVERWRITE style.
		/// SP_COPY_OEMINF_CATALOG_ONLY - Causes the INF and only the INF's corresponding catalog file to be copied to the INF directory and the driver store (the filename must be the same).
		/// SP_COPY_REPLACE_BOOT_FILE - Same meaning as SP_COPY_FORCE_NOOVERWRITE.
		/// SP_COPY_REPLACEONLY - Copies the source file only if a file by the same name does not exist, or the file to be copied over is the same version or an older version. If a file by the same name exists and is an earlier version, it will not be replaced. You can prevent replacement of earlier versions by specifying SP_COPY_NOOVERWRITE.
		/// </param>
		/// <param name="DestinationInfFileName">INF file name. This member is an optional pointer to a buffer that receives the file name of the INF file that is copied. The file name includes the extension but does not include a path. This parameter can be NULL.
		/// On input, the caller must supply either NULL or a pointer to a string buffer. If this parameter is non-NULL, it must point to a buffer in which to place the filename portion of the INF full path.
		/// </param>
		/// <param name="DestinationInfFileNameSize">Specifies the size of the destination INF file name, in TCHARs.</param>
		/// <param name="RequiredSize">Specifies a pointer to a DWORD variable that receives the required size, in TCHARs.</param>
		/// <param name="DestinationInfFileNameComponent">Optionally receives a pointer to the filename component of the OEM#.INF file full name.</param>
		/// <returns>If the function succeeds, the return value is nonzero. If SP_COPY_IN_USE_NEEDS_REBOOT is returned as a success value, some or all of the files in a file queue were in use and will not be removed until the next reboot.</returns>
		[DllImport("setupapi",
			EntryPoint = "SetupCopyOEMInf",
			CallingConvention = CallingConvention.Winapi,
			CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int SetupCopyOEMInf(
			[MarshalAs(UnmanagedType.LPStr)]string SourceInfFileName,
			[MarshalAs(UnmanagedType.LPStr)]string OEMSourceMediaLocation,
			uint OEMSourceMediaType,
			uint CopyStyle,
			StringBuilder DestinationInfFileName,
			uint DestinationInfFileNameSize,
			ref uint RequiredSize,
			[MarshalAs(UnmanagedType.LPStr)]string DestinationInfFileNameComponent);

		/// <summary>
		/// varijanta za WINDOWS VISTA i više.
		/// 
		/// 
		/// DiInstallDriver informs Plug and Play (PnP) that a device can be configured and started by using the specified INF file. 
		/// This function is commonly used for writing customized device installers.
		/// 
		/// DiInstallDriver copies all the information in an INF file into the driver store, installs the driver on matching
		/// devices in the system, and refreshes the system to use the new driver.
		/// Also, it will copy the driver into the system32\drivers directory on Windows 2000, Windows XP, or later, and on Windows
		/// Server 2003 or later.
		/// </summary>
		/// <param name="hwndParent">Handle of the window used for any user interface required during the driver installation.
		/// This parameter is optional and can be NULL.
		/// This parameter can also specify a thread handle if interactive user interface is not required.
		/// Drivers generally should not require a user interface. User interaction that is not required should be avoided.
		/// </param>
		/// <param name="FullInfPath">Pointer to a string that is the full path of the Plug and Play INF file, including the filename. </param>
		/// <param name="Flags">This parameter is reserved and must be zero.</param>
		/// <param name="NeedReboot">Pointer to a variable that will be TRUE if a system reboot is required to complete the installation. The calling application should check this variable and prompt the user to reboot, if necessary.</param>
		/// <returns>DiInstallDriver returns TRUE if the specified INF installed successfully. Otherwise, DiInstallDriver returns FALSE and the caller can call GetLastError to obtain error information. </returns>
		[DllImport("Newdev", SetLastError = true)]
		static extern private bool DiInstallDriver(IntPtr hwndParent,
			[MarshalAs(UnmanagedType.LPTStr)] string FullInfPath,
			uint Flags,
			out bool NeedReboot);
		#endregion

		/// <summary>
		/// instalira driver tako što izvede pozive do funkcija iz setupapi.dll
		/// </summary>
		static public bool InstallDriver ( IntPtr _windowHandle, string _Path, string _InfFile, out int _errorCode )
		{
			//odredi koju verziju windowsa imamo
			cOperatingSystemVersion oV = new cOperatingSystemVersion ( );

			// Only the major version decides the branch below; the minor version is logged so a
			// failed install can be matched to the exact OS.
			Program.PRINT_TEXT ( string.Format ( "OS Version: {0}.{1}", oV.OSMajorVersion, oV.OSMinorVersion ) );

			//jedna varijanta poziva za windows XP i niže
			//druga za windows vista i više:
			if ( oV.OSMajorVersion <= cOSVersionInfo.WinXP.OSMajorVersion )
				return _SetupCopyOEMInf ( _Path, _InfFile, out _errorCode );

			// Anything newer than the XP major version (Vista and later) takes the DiInstallDriver
			// path, which installs on matching devices instead of only staging the INF.
			return _DiInstallDriver ( _windowHandle, _Path, _InfFile, out _errorCode );
		}

		/// <summary>
		/// varijanta za windows 2000/XP
		/// </summary>
		static private bool _SetupCopyOEMInf ( string _Path, string _InfFile, out int _errorCode )
		{
			// Result follows the Win32 BOOL convention here: zero means failure, any nonzero value
			// means success.
			int result;
			uint RequiredSize = 0;
			// The destination buffer holds MAX_PATH characters, and the same count is passed as
			// DestinationInfFileNameSize, so the two must stay in step if either changes.
			StringBuilder Destination = new StringBuilder( MAX_PATH );

			// The source directory must be registered before SetupCopyOEMInf runs. If registration
			// fails, the copy is never attempted and its error code is what gets returned.
			result = SetupAddToSourceList ( SRCLIST_SYSIFADMIN|SRCLIST_APPEND, _Path);
			// The error must be read right after the failing call, before any other P/Invoke or
			// logging can overwrite the last Win32 error.
			if (result == 0)
			{
				_errorCode = Marshal.GetLastWin32Error();
				return false;
			}
			// The path is joined with a backslash, so _Path is expected without a trailing
			// separator; a trailing one gives a doubled separator. SP_COPY_NOOVERWRITE keeps an
			// INF already in the store, and that case surfaces as ERROR_FILE_EXISTS below.
			result = SetupCopyOEMInf ( _Path + "\\" + _InfFile, _Path, SPOST_PATH,
									   SP_COPY_NOOVERWRITE, Destination,
									   (uint)MAX_PATH, ref RequiredSize, null );
			// Success clears the error code, so the ERROR_FILE_EXISTS check below can only match
			// on a failed call.
			if ( result > 0 ) _errorCode = 0;
			else
			{
				// This is read before PRINT_TEXT, because the log write could change the thread's
				// last error.
				_errorCode = Marshal.GetLastWin32Error ( );
				Program.PRINT_TEXT ( string.Format ( "SetupCopyOEMInf returned error code: {0}", _errorCode ) );
			}

			//morat će se naći tip kada vrati istu verziju drvera.
			//u tom će slučaju javiti greška ERROR_FILE_EXISTS
			if ( _errorCode == ERROR_FILE_EXISTS )
				return true;

			// This is reached for real failures and for success; ERROR_FILE_EXISTS has already
			// returned true above.
			return result > 0;
		}

		/// <summary>
		/// Vista and later: one call stages the INF and installs it on matching devices. The reboot
		/// flag is received but not reported to the caller.
		/// </summary>
		static private bool _DiInstallDriver ( IntPtr _windowHandle, string _Path, string _InfFile, out int _errorCode )
		{
			bool result, reboot;
			// Flags is reserved and must be zero. The window handle is passed through as given,
			// and Main supplies IntPtr.Zero, so no owner window is used.
			result = DiInstallDriver ( _windowHandle, _Path + "\\" + _InfFile, 0, out reboot );
			if ( result ) _errorCode = 0;
			else
			{
				// The error is captured before logging so the log write cannot overwrite it.
				_errorCode = Marshal.GetLastWin32Error ( );
				Program.PRINT_TEXT ( string.Format ( "DiInstallDriver returned error code: {0}", _errorCode ) );
			}

			return result;
		}
	}
}
