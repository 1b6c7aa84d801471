/*
 * Moves contacts between the phone-book model and folders reached through NKTWABLib.
 * cContactHelpers copies a cVCard's names, organization, note and typed phone numbers onto a new
 * or existing Contact and saves it. cContactsActionBase walks a folder's contacts and hands each
 * valid one to the abstract action, stopping as soon as action returns false. Subclasses use this
 * walk to collect vCards, delete every contact, delete or change one by entry id, or change many
 * and then add those without an id. Progress goes through an optional handler given at
 * construction.
 */
using System;
using NKTWABLib;
using SOLRITOR.Communication.OBEX;
using SOLRITOR.AddressBooks;

namespace SOLRITOR.AddressBooks.OutlookExpress
{
	internal class cContactHelpers
	{
		/// <summary>
		/// Phone numbers are matched by type: WORK, HOME and CELL go to the business, home and
		/// mobile fields, a later number of one type overwrites an earlier one, and any other type
		/// is ignored. Phone fields whose type is absent keep their old value. Returns false if
		/// Save throws.
		/// </summary>
		public static bool ChangePhoneBookItem(Contact _contact, cVCard _vCard)
		{
			_contact.FirstName = _vCard.FirstName;
			_contact.LastName = _vCard.LastName;
			_contact.CompanyName = _vCard.Organization;
			_contact.Comment = _vCard.Note;

			for (int indexPN = 0; indexPN < _vCard.PhoneNumbers.Count; indexPN++)
			{
				switch (_vCard.PhoneNumbers[indexPN].PhoneNumberType)
				{
					case ePhoneNumberType.WORK:
						_contact.BusinessTelephoneNumber = _vCard.PhoneNumbers[indexPN].PhoneNumber;
						break;
					case ePhoneNumberType.HOME:
						_contact.HomeTelephoneNumber = _vCard.PhoneNumbers[indexPN].PhoneNumber;
						break;
					case ePhoneNumberType.CELL:
						_contact.MobileTelephoneNumber = _vCard.PhoneNumbers[indexPN].PhoneNumber;
						break;
					default: break;
				}
			}
			try
			{
				_contact.Save();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The new contact gets the same field mapping, with all three email addresses cleared and
		/// the default email index set to 0. _luid is set to the EntryID only after Save succeeds,
		/// so it stays null on failure.
		/// </summary>
		public static bool AddPhoneBookItem(cPhoneBookFolder _folder, cVCard _item, out string _luid)
		{
			_luid = null;
			Folder oFolder = _folder.Tag as Folder;
			object tmp = oFolder.Contacts.Add();
			Contact newContact = tmp as Contact;

			newContact.FirstName = _item.FirstName;
			newContact.LastName = _item.LastName;
			newContact.CompanyName = _item.Organization;
			newContact.Comment = _item.Note;

			for (int indexPN = 0; indexPN < _item.PhoneNumbers.Count; indexPN++)
			{
				switch (_item.PhoneNumbers[indexPN].PhoneNumberType)
				{
					case ePhoneNumberType.WORK:
						newContact.BusinessTelephoneNumber = _item.PhoneNumbers[indexPN].PhoneNumber;
						break;
					case ePhoneNumberType.HOME:
						newContact.HomeTelephoneNumber = _item.PhoneNumbers[indexPN].PhoneNumber;
						break;
					case ePhoneNumberType.CELL:
						newContact.MobileTelephoneNumber = _item.PhoneNumbers[indexPN].PhoneNumber;
						break;
					default: break;
				}
			}

			newContact.Email1Address = null;
			newContact.Email2Address = null;
			newContact.Email3Address = null;
			newContact.DefaultEmailAddressIndex = 0;

			try
			{
				(newContact as ContactClass).Save();
			}
			catch (Exception)
			{
				return false;
			}
			_luid = newContact.EntryID;
			return true;
		}
	}

	internal abstract class cContactsActionBase
	{
		protected NKTWAB nkt;
		private dPhoneBookProgressEventHandler phoneBookProgressEventHandler;

		public cContactsActionBase(NKTWAB _nkt, dPhoneBookProgressEventHandler _progressEventHandler)
		{
			nkt = _nkt;
			phoneBookProgressEventHandler = _progressEventHandler;
		}

		protected void phoneBookProgress(cPhoneBookProgressEventArgs _eventArgs)
		{
			if (this.phoneBookProgressEventHandler != null)
			{
				this.phoneBookProgressEventHandler.Invoke(this, _eventArgs);
			}
		}

		public void Process(cPhoneBookFolder _folder)
		{
			process(_folder);
		}

		/// <summary>
		/// Contacts are indexed from 1 to Count; entries that are null or whose IsValid() does not
		/// return 1 are skipped.
		/// </summary>
		protected virtual void process(cPhoneBookFolder _folder)
		{
			Folder tmpFolder = _folder.Tag as Folder;
			for (int indContact = 1; indContact <= tmpFolder.Contacts.Count; indContact++)
			{
				Contact contact;
				Contact tmpContact = tmpFolder.Contacts[indContact] as Contact;
				contact = tmpContact;
				if (contact != null && contact.IsValid() == 1)
				{
					// A false result ends the walk, which single-item actions use to stop after
					// their match.
					if (!action(contact))
						return;
				}
			}
		}

		protected abstract bool action(Contact _contact);
	}

	internal class cContactsVCardsFiller : cContactsActionBase
	{
		private cVCardArray vcards;

		public cContactsVCardsFiller(NKTWAB _nkt, dPhoneBookProgressEventHandler _progressEventHandler, cVCardArray _vcards)
			: base(_nkt, _progressEventHandler)
		{
			vcards = _vcards;
		}

		protected override bool action(Contact _contact)
		{
			cVCard vcard = new cVCard();

			// When both names are null or whitespace, DisplayName is kept as the formatted name
			// instead.
			if ((_contact.FirstName == null || _contact.FirstName.Trim().Length == 0) &&
				(_contact.LastName == null || _contact.LastName.Trim().Length == 0))
			{
				vcard.FormattedName = _contact.DisplayName;
			}
			else
			{
				vcard.FirstName = _contact.FirstName;
				vcard.LastName = _contact.LastName;
			}

			// All three phone entries are added even when the contact's number is empty.
			cPhoneNumber phoneHome = new cPhoneNumber();
			phoneHome.PhoneNumber = _contact.HomeTelephoneNumber;
			phoneHome.PhoneNumberType = ePhoneNumberType.HOME;
			vcard.PhoneNumbers.Add(phoneHome);

			cPhoneNumber phoneMobile = new cPhoneNumber();
			phoneMobile.PhoneNumber = _contact.MobileTelephoneNumber;
			phoneMobile.PhoneNumberType = ePhoneNumberType.CELL;
			vcard.PhoneNumbers.Add(phoneMobile);

			cPhoneNumber phoneWork = new cPhoneNumber();
			phoneWork.PhoneNumber = _contact.BusinessTelephoneNumber;
			phoneWork.PhoneNumberType = ePhoneNumberType.WORK;
			vcard.LUID = _contact.EntryID;
			vcard.PhoneNumbers.Add(phoneWork);
			vcard.Organization = _contact.CompanyName;
			vcard.Note = _contact.Comment;
			vcards.Add(vcard);

			// Reports the array's size, so an initially empty array reports 1, 2, 3 for three
			// contacts.
			phoneBookProgress(new cPhoneBookProgressEventArgs(vcards.Count));

			return true;
		}
	}

	internal class cAllContactsEreaser : cContactsActionBase
	{
		private int progress;

		public cAllContactsEreaser(NKTWAB _nkt, dPhoneBookProgressEventHandler _progressEventHandler)
			: base(_nkt, _progressEventHandler)
		{
		}

		protected override bool action(Contact _contact)
		{
			// The counter starts at 0, so the first deleted contact reports 1.
			++progress;
			_contact.Delete();
			phoneBookProgress(new cPhoneBookProgressEventArgs(progress));
			return true;
		}
	}

	internal abstract class cParticularContactAction : cContactsActionBase
	{
		protected string entryId;
		public cParticularContactAction(NKTWAB _nkt, dPhoneBookProgressEventHandler _progressEventHandler, string _entryId)
			: base(_nkt, _progressEventHandler)
		{
			entryId = _entryId;
		}
	}

	internal class cContactEreaser : cParticularContactAction
	{
		public cContactEreaser(NKTWAB _nkt, string _entryId)
			: base(_nkt, null, _entryId)
		{ }

		protected override bool action(Contact _contact)
		{
			// Returning false after the delete ends the walk at the first contact with a matching
			// entry id.
			if ((_contact as Contact).EntryID == entryId)
			{
				_contact.Delete();
				return false;
			}
			return true;
		}
	}

	internal class cContactChanger : cParticularContactAction
	{
		protected cVCard vCard;
		/// <summary>
		/// The vCard's LUID is the entry id searched for.
		/// </summary>
		public cContactChanger(NKTWAB _nkt, cVCard _vcard)
			: base(_nkt, null, _vcard.LUID)
		{
			vCard = _vcard;
		}

		protected override bool action(Contact _contact)
		{
			if (_contact.EntryID == entryId)
			{
				cContactHelpers.ChangePhoneBookItem(_contact, vCard);
				return false;
			}
			return true;
		}
	}

	internal class cBulkContactsChanger : cContactsActionBase
	{
		protected cVCardArray vCardArray;
		private int chagedItemsCount;

		public cBulkContactsChanger(NKTWAB _nkt, dPhoneBookProgressEventHandler _progressEventHandler, cVCardArray _vCardArray)
			: base(_nkt, _progressEventHandler)
		{
			this.vCardArray = _vCardArray;
		}

		/// <summary>
		/// Applies every vCard whose non-empty LUID equals this contact's EntryID. Progress is
		/// reported with the count from before the change, and only successful saves add to it.
		/// Returns true so all contacts are visited.
		/// </summary>
		protected override bool action(Contact _contact)
		{
			for (int indVCard = 0; indVCard < this.vCardArray.Count; indVCard++)
			{
				if (this.vCardArray[indVCard].LUID != null &&
					this.vCardArray[indVCard].LUID.Length > 0 &&
					_contact.EntryID == this.vCardArray[indVCard].LUID)
				{
					phoneBookProgress(new cPhoneBookProgressEventArgs(chagedItemsCount));
					if (cContactHelpers.ChangePhoneBookItem(_contact, this.vCardArray[indVCard]))
					{
						++chagedItemsCount;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Existing contacts are updated first; then each vCard without a LUID is added to the
		/// folder, receives its new entry id and counts as changed. Example: three vCards, two
		/// whose LUIDs match contacts and one with none, give a count of 3 when all saves succeed.
		/// </summary>
		protected override void process(cPhoneBookFolder _folder)
		{
			base.process(_folder);

			for (int indVCard = 0; indVCard < this.vCardArray.Count; indVCard++)
			{
				if (this.vCardArray[indVCard].LUID == null ||
					this.vCardArray[indVCard].LUID.Length <= 0)
				{
					string luid;
					if (cContactHelpers.AddPhoneBookItem(_folder, this.vCardArray[indVCard], out luid))
					{
						this.vCardArray[indVCard].LUID = luid;
						++chagedItemsCount;
					}
				}
			}
		}

		public int ChangedItemsCount { get { return this.chagedItemsCount; } }
	}

}
