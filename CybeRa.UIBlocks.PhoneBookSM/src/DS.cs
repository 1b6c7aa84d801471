// Typed DataSet of the SIM phone-book block (the generated DS code and its .xsd are absent): the phoneBookSM table
// with the columns cPhoneBookSM and FPhoneBookSM use.
using System;
using System.Collections;
using System.Data;

namespace CybeRa.UIBlocks.PhoneBookSM
{
    public class DS : DataSet
    {
        public class phoneBookSMDataTable : DataTable, IEnumerable
        {
            internal phoneBookSMDataTable() : base("phoneBookSM")
            {
                // luid is the entry's position on the SIM.
                Columns.Add("luid", typeof(int));
                Columns.Add("formattedName", typeof(string));
                Columns.Add("phoneNumber", typeof(string));
            }
            public int Count { get { return Rows.Count; } }
            public IEnumerator GetEnumerator() { return Rows.GetEnumerator(); }
        }

        public DS()
        {
            DataSetName = "DS";
            Tables.Add(phoneBookSM = new phoneBookSMDataTable());
        }

        public phoneBookSMDataTable phoneBookSM { get; private set; }
    }
}
