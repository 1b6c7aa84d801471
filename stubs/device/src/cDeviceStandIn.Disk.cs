// Stand-in for an EYE-02's SD card seen by the PC as a USB mass-storage disk: the card's files (sdcard/...) are
// written into a folder, and its volume and disk are listed in the machine registry as SOLRITOR.Utils DriveInfo finds them
// through the SetupAPI and kernel32 stand-ins (native/setupapi.c): a volume device (STORAGE, volume interface)
// mounted on that folder and a USBSTOR disk "EYE-02_MSD" (disk interface), both with the same disk number.
using System;
using System.IO;
using Microsoft.Win32;

namespace DeviceStandIn
{
	partial class cDeviceStandIn
	{
		const string VOLUME_INTERFACE = "{53F5630D-B6BF-11D0-94F2-00A0C91EFB8B}";
		const string DISK_INTERFACE = "{53F56307-B6BF-11D0-94F2-00A0C91EFB8B}";
		const string DISK_ID = "Disk&Ven_SolriTor&Prod_EYE-02_MSD&Rev_1.00";

		string sdFolder, volumeKey, diskKey;

		partial void plugInDisk()
		{
			if (model != "EYE-02")
			{
				return;
			}
			sdFolder = Path.Combine(Path.GetTempPath(), "EYE-02_MSD_" + serial);
			foreach (string name in objects.Keys)
			{
				if (name.StartsWith("sdcard/"))
				{
					string file = Path.Combine(sdFolder, name.Substring(7));
					Directory.CreateDirectory(Path.GetDirectoryName(file));
					File.WriteAllBytes(file, objects[name]);
				}
			}
			string number = (100 + Math.Abs(serial.GetHashCode() % 100)).ToString();
			string usbstor = @"USBSTOR\" + DISK_ID + @"\" + serial;
			string pid = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
			diskKey = @"SYSTEM\CurrentControlSet\Enum\" + usbstor;
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(diskKey))
			{
				k.SetValue("InterfaceClassGUID", DISK_INTERFACE);
				k.SetValue("DevicePath", (@"\\?\" + usbstor.Replace('\\', '#') + "#" + DISK_INTERFACE).ToLower());
				k.SetValue("DiskNumber", number);
				k.SetValue("StandInProcessId", pid);
			}
			volumeKey = @"SYSTEM\CurrentControlSet\Enum\STORAGE\Volume\_??_" + usbstor.Replace('\\', '#');
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(volumeKey))
			{
				k.SetValue("InterfaceClassGUID", VOLUME_INTERFACE);
				k.SetValue("DevicePath", @"\\?\STORAGE#Volume#_??_" + usbstor.Replace('\\', '#') + "#" + VOLUME_INTERFACE);
				k.SetValue("VolumeName", @"\\?\Volume{" + new Guid(serial.GetHashCode(), 0, 0, new byte[8]) + @"}\");
				k.SetValue("MountPoint", sdFolder + Path.DirectorySeparatorChar);
				k.SetValue("DiskNumber", number);
				k.SetValue("StandInProcessId", pid);
			}
			Console.Error.WriteLine("SD card as a USB disk: " + sdFolder);
		}

		partial void unplugDisk()
		{
			if (volumeKey != null)
			{
				Registry.LocalMachine.DeleteSubKeyTree(volumeKey, false);
				Registry.LocalMachine.DeleteSubKeyTree(diskKey, false);
				Directory.Delete(sdFolder, true);
			}
		}
	}
}
