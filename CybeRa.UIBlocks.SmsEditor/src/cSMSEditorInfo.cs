using System.Collections.Generic;

using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.SmsEditor
{
	/// <summary>
	/// Holds per-device state for the SMS editor; DeviceInfo is what the sender consults when
	/// choosing how to send.
	/// </summary>
	public static class SmsEditorInfo
	{

		/// <summary>
		/// Keyed by device; the sender indexes it directly, so every device used for sending needs
		/// an entry first.
		/// </summary>
		public static Dictionary<iDevice, SmsEdDeviceInfo> DeviceInfo;

		static SmsEditorInfo()
		{
			DeviceInfo = new Dictionary<iDevice, SmsEdDeviceInfo>();
		}

		#region DeviceID
		/// <summary>
		/// -1 means no device id has been assigned.
		/// </summary>
		private static int deviceId = -1;
		/// <summary>
		/// The id of the Device (igt_devices.deviceid)
		/// </summary>
		public static int DeviceID
		{
			get{return deviceId;}
			set {deviceId = value;}
		}
 
		#endregion
		
		#region Online
		/// <summary>
		/// These static flags are separate from the per-device values in DeviceInfo; the sender
		/// reads only the per-device ones.
		/// </summary>
		private static bool deviceOnline = false;
		/// <summary>
		/// True if the device is online, false if not
		/// </summary>
		public static bool DeviceOnline
		{
			get{return deviceOnline;}
			set {deviceOnline = value;}
		}

		#endregion
	
		#region SupportsDelete

		private static bool supportsDelete = false;
		/// <summary>
		/// Gets or sets a value indicating whether the device supports the deletion of sms
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the device supports delete, otherwise, <c>false</c>.
		/// </value>
		public static bool SupportsDelete
		{
			get { return supportsDelete; }
			set { supportsDelete = value; }
		} 
		#endregion
	
		#region RepositoryAvailable

		private static bool repositoryAvailable = false;
		/// <summary>
		/// Gets or sets a value indicating whether the repository is connected
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [repository available]; otherwise, <c>false</c>.
		/// </value>
		public static bool RepositoryAvailable
		{
			get { return repositoryAvailable; }
			set { repositoryAvailable = value; }
		} 
		#endregion
	}

	/// <summary>
	/// Per-device flags read by cMessageSender: RepositoryAvailable allows queuing in the outbox,
	/// and DeviceOnline allows sending directly through the device.
	/// </summary>
	public class SmsEdDeviceInfo
	{
		#region DeviceID
		/// <summary>
		/// -1 means no device id has been assigned; this value is stored on outbox messages as
		/// their DeviceID.
		/// </summary>
		private int deviceId = -1;
		/// <summary>
		/// The id of the Device (igt_devices.deviceid)
		/// </summary>
		public int DeviceID
		{
			get { return deviceId; }
			set { deviceId = value; }
		}

		#endregion

		#region Online
		private bool deviceOnline = false;
		/// <summary>
		/// True if the device is online, false if not
		/// </summary>
		public bool DeviceOnline
		{
			get { return deviceOnline; }
			set { deviceOnline = value; }
		}

		#endregion

		#region SupportsDelete

		private bool supportsDelete = false;
		/// <summary>
		/// Gets or sets a value indicating whether the device supports the deletion of sms
		/// </summary>
		/// <value>
		/// 	<c>true</c> if the device supports delete, otherwise, <c>false</c>.
		/// </value>
		public bool SupportsDelete
		{
			get { return supportsDelete; }
			set { supportsDelete = value; }
		}
		#endregion

		#region RepositoryAvailable

		private bool repositoryAvailable = false;
		/// <summary>
		/// Gets or sets a value indicating whether the repository is connected
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [repository available]; otherwise, <c>false</c>.
		/// </value>
		public bool RepositoryAvailable
		{
			get { return repositoryAvailable; }
			set { repositoryAvailable = value; }
		} 
		#endregion
	}
}
