/*
 * Contract for a sub form that displays itself and returns a bool.
 */
namespace CybeRa.UIBlocks.Interfaces.SIM
{
    public interface SubFormInterface
    {
        bool DisplayForm();
    }
}
