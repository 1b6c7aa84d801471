/*
 * Device event arguments extended with a connection error code. Both the code and the device are
 * fixed at construction.
 */
namespace CybeRa.UIBlocks.Interfaces.DeviceManager
{
	public class cDeviceErrorEventArgs : cDeviceEventArgs
	{
		private eConnectionErrorCode errorMessage;
		public eConnectionErrorCode ErrorMessage
		{
			get { return errorMessage; }
		}
		
		public cDeviceErrorEventArgs(iDevice _device, eConnectionErrorCode _errorMessage) : base(_device)
		{
			errorMessage = _errorMessage;
		}
	}
}
