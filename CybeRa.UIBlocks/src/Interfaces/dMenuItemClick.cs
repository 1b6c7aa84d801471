/*
 * Signature of menu click handlers: sender plus cMenuItemClickEventArgs.
 */
namespace CybeRa.UIBlocks.Interfaces
{
    public delegate void dMenuItemClick(object _sender, cMenuItemClickEventArgs _e);
}
