/*
 * Copy or move; MOVE has the same value as Move.
 */
namespace CybeRa.UIBlocks.Interfaces
{
    public enum eMessageOperation
    {
        Copy,
        Move,
        MOVE = Move
    }
}
