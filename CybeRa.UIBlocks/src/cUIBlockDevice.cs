/*
 * Abstract block base that keeps the device passed to SetDevice for subclasses. It allows
 * deactivation for every menu item unless overridden.
 */
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks
{
	public abstract class cUIBlockDevice : cUIBlockBase, iDeviceBlockInterface
	{
		#region iDeviceBlockInterface Members

		protected iDevice device;

		public void SetDevice(iDevice _device)
		{
			device = _device;
		}

		public virtual bool IsDeactivationEnabled(CybeRa.UIBlocks.Interfaces.cMenuItem _mi)
		{
			return true;
		}

		#endregion
	}
}
