/*
 * In-memory address book with three fixed contacts behind the address-book wrapper interface.
 * Ready always reports true. Number lookup compares exact strings against the business, home and
 * mobile fields of each contact in turn. If nothing matches and the number starts with "+420", the
 * lookup retries once with that prefix removed. FakeContact is a plain iContact whose strings
 * default to empty and whose ID defaults to -1.
 */
using System;

using System.Collections.Generic;


using CybeRa.UIBlocks.Interfaces;



namespace CybeRa.UIBlocks.Interfaces

{
public class FakeAdressBookInterface : iSmsABWrapper

{	

		public bool Ready

		{	

			get

			{

				return true;

			}

		}

		

		/// <summary>
		/// Filled only by the constructor. Nothing here adds or removes contacts later.
		/// </summary>
		private List<iContact> contacts = new List<iContact>();

		

		public FakeAdressBookInterface()

		{

			// FakeContact takes business, mobile, then home, so John has only a mobile number and
			// Jane and Peter only business numbers.
			contacts.Add(new FakeContact(0, "John", "Sample", "", "700000001", ""));

			contacts.Add(new FakeContact(1, "Jane", "Example", "700000002", "", ""));

			contacts.Add(new FakeContact(2, "Peter", "Demo", "700000003", "", ""));

		}

		

		public iContact FindContactByNumber(string number)

		{

			foreach (iContact contact in contacts)

			{

				// Comparison is exact string equality. An empty search string matches the first
				// contact with an empty phone field, here John.
				if (contact.PhoneBusiness == number || contact.PhoneHome == number || contact.PhoneMobile == number)

				{

					return contact;

				}

			}

			// Example: "+420700000002" matches nothing, so the lookup repeats with "700000002" and
			// returns Jane. Each repeat strips four characters, so the recursion always ends.
			if (number.StartsWith("+420"))

			{

				return FindContactByNumber(number.Substring(4));

			}

			return null;

		}

		

		/// <summary>
		/// Linear scan by ID. Only IDs 0 to 2 exist here, and any other ID returns null.
		/// </summary>
		public iContact FindContactByID(int contactID)

		{

			foreach (iContact contact in contacts)

			{

				if (contact.ContactID == contactID)

				{

					return contact;

				}

			}

			return null;

		}

		

		/// <summary>
		/// ToArray returns a new array, so changing it does not change the internal list.
		/// </summary>
		public iContact[] GetAllContacts()

		{

			return contacts.ToArray();

		}

}



public class FakeContact : iContact

{

		private int contactID = -1;

		public int ContactID

		{

			get

			{

				return contactID;

			}

			set

			{

				contactID = value;

			}

		}

		

		private string firstName = String.Empty;

		public string FirstName

		{

			get

			{

				return firstName;

			}

			set

			{

				firstName = value;

			}

		}

		

		private string lastName = String.Empty;

		public string LastName

		{

			get

			{

				return lastName;

			}

			set

			{

				lastName = value;

			}

		}

		

		/// <summary>
		/// Joins the names with one space. An empty first name yields a leading space.
		/// </summary>
		public string FormattedName

		{

			get

			{

				return firstName + " " + lastName;

			}

		}

		

		private string phoneBusiness = String.Empty;

		public string PhoneBusiness

		{

			get

			{

				return phoneBusiness;

			}

			set

			{

				phoneBusiness = value;

			}

		}

		

		private string phoneMobile = String.Empty;

		public string PhoneMobile

		{

			get

			{

				return phoneMobile;

			}

			set

			{

				phoneMobile = value;

			}

		}

		

		private string phoneHome = String.Empty;

		public string PhoneHome

		{

			get

			{

				return phoneHome;

			}

			set

			{

				phoneHome = value;

			}

		}

		

		/// <summary>
		/// The parameter order differs from the assignment order, but each value lands in its
		/// matching field.
		/// </summary>
		public FakeContact(int contactID, string firstName, string lastName, string phoneBusiness, string phoneMobile, string phoneHome)

		{

			this.contactID = contactID;

			this.firstName = firstName;

			this.lastName = lastName;

			this.phoneHome = phoneHome;

			this.phoneMobile = phoneMobile;

			this.phoneBusiness = phoneBusiness;

		}

	}

}
