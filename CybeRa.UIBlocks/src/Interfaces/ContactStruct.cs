/*
 * A mutable contact record with plain get/set properties over private fields: integer ID, first
 * and last name, company, three phone numbers and a note.
 */
namespace CybeRa.UIBlocks.Interfaces
{
    public class ContactStruct
    {
        
        /// <summary>
        /// No validation is done on any property. An unset ID reads 0, and unset string fields read
        /// null, not empty.
        /// </summary>
        private int _ID;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        
        private string _FirstName;
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }
        
        private string _LastName;
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }
        
        private string _Company;
        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }
        
        /// <summary>
        /// The three phone numbers are independent strings. Nothing here checks their format or
        /// whether they repeat.
        /// </summary>
        private string _PhoneHome;
        public string PhoneHome
        {
            get { return _PhoneHome; }
            set { _PhoneHome = value; }
        }
        
        private string _PhoneBusiness;
        public string PhoneBusiness
        {
            get { return _PhoneBusiness; }
            set { _PhoneBusiness = value; }
        }
        
        private string _PhoneMobile;
        public string PhoneMobile
        {
            get { return _PhoneMobile; }
            set { _PhoneMobile = value; }
        }
        
        private string _Note;
        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }
    }
}
