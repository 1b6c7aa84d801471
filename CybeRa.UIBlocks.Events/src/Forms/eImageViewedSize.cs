/*
 * Lists the choices for how large an image is shown: fit to window or a fixed percentage.
 */
namespace CybeRa.UIBlocks.Events.Forms
{
    public enum eImageViewedSize { FitToWindow, Percent200, Percent100, Percent50 }
}
