using CybeRa.UIBlocks.Interfaces.SIM;

namespace CybeRa.UIBlocks
{
    /// <summary>
    /// Marks the block that shows the fixed dialling numbers (FDN) form.
    /// </summary>
    public interface iFDNFormInterface : SubFormInterface
    {
    }
}
