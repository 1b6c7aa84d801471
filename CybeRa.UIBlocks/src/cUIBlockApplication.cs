/*
 * Base for application blocks; GET_AVAILABLE_APPLICATION_BLOCKS searches for
 * iApplicationBlockInterface by name.
 */
using CybeRa.UIBlocks.Interfaces;

namespace CybeRa.UIBlocks
{
    public abstract class cUIBlockApplication : cUIBlockBase, iApplicationBlockInterface
    {
    }
}
