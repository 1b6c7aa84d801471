/*
 * Passes the device list to DeviceListChanged subscribers, together with whether the update found
 * a newly connected device; Clear and unchanged refreshes pass false.
 */
using System;

namespace CybeRa.UIBlocks.DeviceManager
{
	public class cDeviceListChangedEventArgs : EventArgs
	{
		private cDeviceList deviceList;
		private bool newDeviceConnected;

		public cDeviceListChangedEventArgs(cDeviceList _list, bool _newDeviceConnected)
		{
			newDeviceConnected = _newDeviceConnected;
			deviceList = _list;
		}

		public cDeviceList DeviceList
		{
			get
			{
				return this.deviceList;
			}
		}

		public bool NewDeviceConnected
		{
			get
			{
				return this.newDeviceConnected;
			}
		}
	}
}
