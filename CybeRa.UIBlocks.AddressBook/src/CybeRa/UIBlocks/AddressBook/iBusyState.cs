/*
 * Handler type with the same signature as PropertyChangeEventHandler.
 */
namespace CybeRa.UIBlocks.AddressBook
{
    public delegate void BusyStateEventHandler(object sender, PropertyChangeEventArgs e);
}
