using CybeRa.UIBlocks.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks
{
  /// <summary>
  /// This interface has to be implemented by all block tghat are specyfic to device only (like EYE 617 temeturing, blocks will access to cAddressBook
  /// via another block
  /// </summary>
    public interface iDeviceBlockInterface:iBlockInterface
    {
      /// <summary>
      /// Assigns the device this block serves.
      /// </summary>
      void SetDevice(iDevice _device);

      bool IsDeactivationEnabled(cMenuItem _mi);
    }
}
