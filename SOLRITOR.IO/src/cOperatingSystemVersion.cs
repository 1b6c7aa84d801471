using System;

namespace SOLRITOR.Utils
{
	/// <summary>
	/// Platform of the running system; the values match System.PlatformID.
	/// </summary>
	public enum eOSPlatformId
	{
		WINDOWS_NT = 2
	}

	/// <summary>
	/// Operating system version numbers; WinXP holds those of Windows XP (5.1).
	/// </summary>
	public class cOSVersionInfo
	{
		public static readonly cOSVersionInfo WinXP = new cOSVersionInfo(5, 1);

		protected int osMajorVersion;
		protected int osMinorVersion;

		protected cOSVersionInfo(int _osMajorVersion, int _osMinorVersion)
		{
			osMajorVersion = _osMajorVersion;
			osMinorVersion = _osMinorVersion;
		}

		public int OSMajorVersion { get { return osMajorVersion; } }
		public int OSMinorVersion { get { return osMinorVersion; } }
	}

	/// <summary>
	/// Version and platform of the running system, taken from Environment.OSVersion.
	/// </summary>
	public class cOperatingSystemVersion : cOSVersionInfo
	{
		public cOperatingSystemVersion()
			: base(Environment.OSVersion.Version.Major, Environment.OSVersion.Version.Minor)
		{
		}

		public eOSPlatformId OSPlatformId
		{
			get { return (eOSPlatformId)(int)Environment.OSVersion.Platform; }
		}
	}
}
