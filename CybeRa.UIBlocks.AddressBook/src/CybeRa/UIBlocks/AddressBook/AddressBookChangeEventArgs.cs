/*
 * Event data naming the address book operation behind a change; the parameterless constructor
 * starts it at AddressBookOperation.Default, while the other constructor takes it as an argument.
 */
namespace CybeRa.UIBlocks.AddressBook
{
	public class AddressBookChangeEventArgs
	{
		private AddressBookOperation _operation;
		public AddressBookOperation Operation { get { return _operation; } set { _operation = value; } }

		public AddressBookChangeEventArgs()
		{
			this._operation = AddressBookOperation.Default;
		}
		public AddressBookChangeEventArgs(AddressBookOperation anOperation)
		{
			this._operation = anOperation;
		}
	}
}
