/*
 * Delegate type for handlers taking a sender and SyncDataEventArgs.
 */
using CybeRa.UIBlocks;

namespace CybeRa.UIBlocks.AddressBook
{
    public delegate void SyncDataHandler(object sender, SyncDataEventArgs e);
}
