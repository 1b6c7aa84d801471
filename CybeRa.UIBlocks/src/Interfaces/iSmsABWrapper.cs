/*
 * Address book lookup for SMS: a Ready flag, lookup of a contact by number or ID, and a list of
 * all contacts.
 */
namespace CybeRa.UIBlocks.Interfaces
{
    public interface iSmsABWrapper
    {
        bool Ready { get; }

        iContact FindContactByNumber(string number);

        iContact FindContactByID(int contactID);

        iContact[] GetAllContacts();
    }
}
