/*
 * Turns one contact into a row of comma-separated text. The second constructor copies fields from
 * an address book item, keeps the ring tone as text and composes the full name in the chosen
 * order. Export then joins nine quoted fields, full name first and ring tone last.
 */
using SOLRITOR.AddressBooks;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.AddressBook
{
    public class CSV : ContactData
    {
        private const char eoi = ',';
        private string _RingToneStr;
        public string RingToneStr
        {
            get { return _RingToneStr; }
            set { _RingToneStr = value; }
        }
        
        public CSV() { }
        public CSV(JTAddressBookItem aItem, eFormatedNameOrder NameOrder)
        {
            Order = NameOrder;
            FirstName = aItem.FirstName;
            LastName = aItem.LastName;
            Company = aItem.Company;
            PhoneHome = aItem.PhoneHome;
            PhoneBusiness = aItem.PhoneBusiness;
            PhoneMobile = aItem.PhoneMobile;
            Note = aItem.Note;
            RingTone = aItem.RingTone;
            // The ring tone text is taken only once, here, so Export shows a later RingTone change
            // only if RingToneStr is set again. After the empty constructor it stays null and
            // exports as "".
            RingToneStr = RingTone.ToString();
            ComposeFullName(Order);
        }
        public string Export()
        {
            string Out = string.Empty;
            Out = Decorate(FullName) + eoi;
            Out = Out + Decorate(FirstName) + eoi;
            Out = Out + Decorate(LastName) + eoi;
            Out = Out + Decorate(Company) + eoi;
            Out = Out + Decorate(PhoneHome) + eoi;
            Out = Out + Decorate(PhoneBusiness) + eoi;
            Out = Out + Decorate(PhoneMobile) + eoi;
            Out = Out + Decorate(Note) + eoi;
            // The last field has no separator after it, so a row holds eight commas outside
            // quotes.
            Out = Out + Decorate(RingToneStr);
            return Out;
        }
        public override string EscapeChars(string str)
        {
            return str;
        }
        /// <summary>
        /// Quotes are added around the field; an embedded quote is doubled, a comma is kept, and
        /// a null field gives "".
        /// </summary>
        protected string Decorate(string data)
        {
            string Ret = "\"" + (data ?? string.Empty).Replace("\"", "\"\"") + "\"";
            return Ret;
        }
    }
}
