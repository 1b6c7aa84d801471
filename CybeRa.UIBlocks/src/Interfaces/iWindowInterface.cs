using System.Windows.Forms;
namespace CybeRa.UIBlocks.Interfaces
{
    /// <summary>
    /// Interface for Forms that are part of CybeRa and will be show inside MdiForm
    /// </summary>
    public interface iWindowInterface
    {
        /// <summary>
        /// Retrieves Items for Menu
        /// </summary>
        cMenuItemList MenuItemList
        {
            get;
        }

        /// <summary>
        /// Provides ApplicationFrame with own interface
        /// </summary>
        void SetApplicationFrameInterface(iApplicationFrameInterface _applicationFrameInterface);
        

    }

    
}
