using SOLRITOR.Communication.Interfaces;
using CybeRa.UIBlocks.Interfaces.DeviceManager;

namespace CybeRa.UIBlocks.Interfaces.Video
{
    /// <summary>
    /// OK is 0, so the default value reads as success. NONE is 3.
    /// </summary>
    public enum eShowImageResult
    {
        OK				= 0,
        DEVICE_BUSY     = 1,
        ERROR           = 2,
        NONE            = 3,
        TCP_error       = 4,

        // Names the code uses for the results above.
        Invalid_frame = ERROR,
        Repetitive_frame = NONE
    };

    /// <summary>
    /// Images are delivered through this event. Subscribers must subscribe before any image is
    /// shown.
    /// </summary>
    public delegate void dShowImage(object _sender, cShowImageEventArgs _e);

    /// <summary>
	/// throws up an interface for binding VideoComponent from the device specific CybeRa plugins. The interface will be 
	/// different for every device specific plugin. In this time, cybeRa expects events of private application domains
	/// by iTransAccess (transbus) events, but the lib will provide hooks for more dataflow methods.
    /// </summary>
    public interface iVideoInterface
    {

		/// <summary>
		/// Image delivery event for this plugin.
		/// </summary>
		event dShowImage ShowImage;

        /// <summary>
        /// Sets the resolution of the images that are delivered.
        /// </summary>
        void SetResolution(eResolution _resolution);
    }
}
