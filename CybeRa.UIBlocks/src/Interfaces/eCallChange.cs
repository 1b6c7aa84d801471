/*
 * The two kinds of active-call change that CallChangeEventArgs reports.
 */
namespace CybeRa.UIBlocks.Interfaces
{
    public enum eCallChange
    {
        Added,
        Stopped
    }
}
