/*
 * Address book contact with an integer ID, first and last names, three phone numbers and a
 * read-only FormattedName.
 */
namespace CybeRa.UIBlocks.Interfaces
{
    public interface iContact
    {
        int ContactID { get; set; }


        string FirstName { get; set; }

        string LastName { get; set; }

        string FormattedName { get; }


        string PhoneBusiness { get; set; }

        string PhoneMobile { get; set; }

        string PhoneHome { get; set; }
    }
}
