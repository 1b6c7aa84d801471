/*
 * Event arguments for a message copy or move: the folder is the inherited TypedEventArgs Value,
 * and Operation says which of the two it is.
 */
namespace CybeRa.UIBlocks.Interfaces
{
    public class CopyMoveEventArgs : TypedEventArgs<iFolder>
    {
        private eMessageOperation operation;

        public eMessageOperation Operation
        {
            get
            {
                return operation;
            }
        }

        public CopyMoveEventArgs(iFolder folder, eMessageOperation operation)
            : base(folder)
        {
            this.operation = operation;
        }
    }
}
