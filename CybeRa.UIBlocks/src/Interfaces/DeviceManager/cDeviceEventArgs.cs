/*
 * Event arguments carrying one device, set in the constructor and read-only afterwards.
 */
using System;

namespace CybeRa.UIBlocks.Interfaces.DeviceManager
{
	public class cDeviceEventArgs : EventArgs
	{
		private iDevice device;
		public iDevice Device
		{
			get { return device; }
		}
		
		public cDeviceEventArgs(iDevice _device)
		{
			device = _device;
		}
	}
}
