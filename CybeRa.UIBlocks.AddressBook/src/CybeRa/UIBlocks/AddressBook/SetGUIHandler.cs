/*
 * Two delegate types with the same signature, both receiving SetGUIEventArgs.
 */
namespace CybeRa.UIBlocks.AddressBook
{
    public delegate void SetGUIHandler(object sender, SetGUIEventArgs e);

    public delegate void IEOperationHandler(object sender, SetGUIEventArgs e);
}
