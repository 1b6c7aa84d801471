/*
 * Delegate type for handlers taking a sender and plain EventArgs.
 */
using System;

namespace CybeRa.UIBlocks.AddressBook
{
    public delegate void CheckPhoneBookDataHandler(object sender, EventArgs e);
}
