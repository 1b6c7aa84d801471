using CybeRa.UIBlocks.Interfaces.SIM;

namespace CybeRa.UIBlocks
{
    /// <summary>
    /// Marks the block that shows the SIM phone book form.
    /// </summary>
    public interface iSIMFormInterface : SubFormInterface
    {
    }
}
