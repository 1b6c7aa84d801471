using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks
{
    /// <summary>
    /// Marks an application block: the block manager creates one instance of every type that
    /// implements it, found by this interface name.
    /// </summary>
    public interface iApplicationBlockInterface : iBlockInterface
    {
    }
}
