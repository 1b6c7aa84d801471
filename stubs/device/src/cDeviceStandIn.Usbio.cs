// Stand-in for the device attached through the USBIO driver (run with USBIO as the fourth argument:
// DeviceStandIn.exe MODEL PROTOCOL SERIAL USBIO): besides its modem port, it lists itself in the machine registry
// under the driver's device interface class, with its product id, its bcdDevice (a device of the SolriTor
// protocol) and its port, which the SetupAPI/kernel32 stand-in (native/setupapi.c) answers USBIOWrapper cUSBIOPort's
// driver requests from and whose pipes it reads and writes.
using System;
using Microsoft.Win32;

namespace DeviceStandIn
{
	partial class cDeviceStandIn
	{
		const string USBIO_INTERFACE = "{055FA735-B2ED-46F5-9320-0982F54459C0}";

		string usbioKey;

		partial void plugInUsbio(string _port)
		{
			string[] args = Environment.GetCommandLineArgs();
			if (Array.IndexOf(args, "USBIO") < 0)
			{
				return;
			}
			string pid = MODELS[model][0];
			string id = @"USB\VID_16D6&PID_" + pid + @"\" + serial + "_USBIO";
			usbioKey = @"SYSTEM\CurrentControlSet\Enum\" + id;
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey(usbioKey))
			{
				k.SetValue("InterfaceClassGUID", USBIO_INTERFACE);
				k.SetValue("DevicePath", (@"\\?\" + id.Replace('\\', '#') + "#" + USBIO_INTERFACE).ToLower());
				k.SetValue("ProductId", pid);
				k.SetValue("bcdDevice", "0400");
				k.SetValue("Port", _port);
				k.SetValue("StandInProcessId", System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
			}
			Console.Error.WriteLine("USBIO device: " + id);
		}

		partial void unplugUsbio()
		{
			if (usbioKey != null)
			{
				Registry.LocalMachine.DeleteSubKeyTree(usbioKey, false);
			}
		}
	}
}
