using UpdateTool.PackageObjectLibrary;
using CybeRa.UIBlocks.Interfaces.DeviceManager;
using UpdateTool.Library;

namespace CybeRa.UIBlocks.Interfaces.UpdateTool
{
    /// <summary>
    /// Provides facility for download discovered updates and updating Cybera and Devices
    /// </summary>
    public interface iUpdateToolInterface
    {
        /// <summary>
        /// Triggers the GUI tool to explicitly connect to web service to download update structures.
        /// </summary>
        void ShowUpdateTool();

     }
}
