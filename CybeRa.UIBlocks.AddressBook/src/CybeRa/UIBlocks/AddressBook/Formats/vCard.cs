/*
 * Builds the text of a vCard 3.0 card for one address book item. The constructor copies the item's
 * data and caches the escaped full name, and Export writes the fields in a fixed order, leaving
 * out the empty ones.
 */
using System.Text;
using SOLRITOR.Communication.OBEX;

namespace CybeRa.UIBlocks.AddressBook.Formats
{
    /// <summary>
    /// One contact as a vCard 3.0 file, in the form ContactData.Import reads back.
    /// </summary>
    public class vCard : ContactData
    {
        private string _FN;

        public vCard(JTAddressBookItem aItem)
        {
            CopyFrom(aItem);
            _FN = EscapeChars(Support.AssertNull(FullName));
        }

        /// <summary>
        /// The full name, with the vCard separators escaped.
        /// </summary>
        public string FN
        {
            get { return _FN; }
        }

        public string Export()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("BEGIN:VCARD\n");
            sb.Append("VERSION:3.0\n");
            // N holds five structured parts: the family name, the given name, then three empty
            // ones.
            sb.AppendFormat("N:{0};{1};;;\n", EscapeChars(Support.AssertNull(LastName)), EscapeChars(Support.AssertNull(FirstName)));
            sb.AppendFormat("FN:{0}\n", _FN);
            append(sb, "ORG", Company);
            // A missing number writes no TEL line, so a contact with only a mobile number gets
            // just TEL;TYPE=CELL.
            append(sb, "TEL;TYPE=HOME", PhoneHome);
            append(sb, "TEL;TYPE=WORK", PhoneBusiness);
            append(sb, "TEL;TYPE=CELL", PhoneMobile);
            append(sb, "NOTE", Note);
            // Every other line ends in a bare \n, but this last one has no line ending.
            sb.Append("END:VCARD");
            return sb.ToString();
        }

        private void append(StringBuilder sb, string aName, string aValue)
        {
            if (!string.IsNullOrEmpty(aValue))
            {
                sb.AppendFormat("{0}:{1}\n", aName, EscapeChars(aValue));
            }
        }
    }
}
