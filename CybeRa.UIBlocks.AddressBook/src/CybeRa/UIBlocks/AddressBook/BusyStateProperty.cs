/*
 * Delegate type for handlers taking a sender and PropertyChangeEventArgs.
 */
namespace CybeRa.UIBlocks.AddressBook
{
    public delegate void PropertyChangeEventHandler(object sender, PropertyChangeEventArgs e);
}
