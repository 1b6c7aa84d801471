// Typed DataSet of the fixed-dialling block (the generated DS code and its .xsd are absent): the phoneBookFD table
// with the columns cPhoneBookFD and the forms use.
using System;
using System.Collections;
using System.Data;

namespace CybeRa.UIBlocks.PhoneBookFD
{
    public class DS : DataSet
    {
        public class phoneBookFDDataTable : DataTable, IEnumerable
        {
            internal phoneBookFDDataTable() : base("phoneBookFD")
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
            Tables.Add(phoneBookFD = new phoneBookFDDataTable());
        }

        public phoneBookFDDataTable phoneBookFD { get; private set; }
    }
}
