/*
 * Holds one identifier entry: numeric id, raw value, filter, display name and status. The static
 * helpers parse a byte buffer through cIdentificators into an array of copies with NUL characters
 * stripped, and format such arrays as text. CompareFilter tests another ident's value against this
 * filter, as an exact list for v_1_0_0_0 packages and as a regex otherwise. CompareTo sorts idents
 * by Id.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace UpdateTool.PackageObjectLibrary
{
    [Serializable]
    public class cIdent : IComparable
    {
        protected int id;
        /// <summary>
        /// New idents default to keepTheSame unless a constructor sets another status.
        /// </summary>
        protected eIdentStatus status = eIdentStatus.keepTheSame;
        protected string value;
        protected string filter;
        protected string name;

        #region properties

        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public eIdentStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public string Name
        {
            // An unset or empty name falls back to the id text, so id 7 shows as "7".
            get { return ((this.name == null) || (this.name.Length == 0)) ? this.id.ToString() : this.name; }
            set { this.name = value; }
        }

        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public string Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }

        #endregion

        public cIdent()
        {
            this.id = 0;
            this.filter = "";
            // Empty strings let FilterValues and CompareFilter work on a default instance.
            this.value = "";
        }

        public cIdent(Int32 _id, string _value, string _filter, string _name, eIdentStatus _status)
        {
            this.id = _id;
            this.value = _value;
            this.filter = _filter;
            this.name = _name;
            this.status = _status;
        }

        public string[] FilterValues
        {
            get
            {
                // Items are not trimmed, so the filter "A, B" yields "A" and " B".
                return this.filter.Split(',');
            }
        }

        /// <summary>
        /// Copies only Id, Filter and Value, so Name and Status of the copies keep their defaults.
        /// </summary>
        public static cIdent[] ConvertIdentificatorsFromHashTable2Array(cIdentificators _identificators)
        {
            cIdent[] result = new cIdent[_identificators.Count];

            IDictionaryEnumerator idEnumerator = _identificators.GetEnumerator();
            int i = 0;
            while (idEnumerator.MoveNext())
            {
                result[i] = new cIdent();
                result[i].Id = (idEnumerator.Value as cIdent).Id;
                result[i].Filter = (idEnumerator.Value as cIdent).Filter.Replace("\0", "");
                result[i].Value = (idEnumerator.Value as cIdent).Value.Replace("\0", "");
                i++;
            }

            return result;
        }

        public static cIdent[] ParseIdentificators(byte[] _data)
        {
            cIdentificators identificators = cIdentificators.ParseIdentificators(_data);
            return ConvertIdentificatorsFromHashTable2Array(identificators);
        }

        public static string ConvertIdentArrayToString(cIdent[] _identArray)
        {
            string retVal = "";
            foreach (cIdent ident in _identArray)
            {
                // Values are inserted raw. For ids 1 and 5 with values "A" and "B" the result is
                // "ID1=A;ID5=B;", and an empty array gives "".
                retVal += String.Format("ID{0}={1};", ident.Id, ident.Value);
            }
            return retVal;
        }

        public override string ToString()
        {
            return String.Format("{0} {1}", this.Id, this.Name);
        }

        public string Value2Show 
        {
            get
            {
                string valueShow = "";
                // Keeps printable ASCII from 32 to 126 and stops at the first NUL, so "AB\x01C\0D"
                // becomes "ABC".
                foreach (char c in this.value)
                {
                    if ((c > 31) && (c < 127))
                        valueShow += c;
                    if (c == (char)0x00)
                        break;
                }
                return valueShow;
            }
        }

        public bool CompareFilter(cIdent _identToCompare, ePackageVersion _packageVersion)
        {
            // if _filter is empty then TRUE
            if (this.Filter.Trim().Length == 0)
                return true;

            // An empty or blank filter returns true before this check, so a null argument is only
            // rejected when a filter exists.
            if (_identToCompare == null)
                throw new ArgumentNullException("_identToCompare parameter can not be null");

            if (_packageVersion == ePackageVersion.v_1_0_0_0)
            {
                // For v_1_0_0_0, the filter "abc,DEF" matches the value "def\0\0", because NULs
                // are stripped and both sides are uppercased.
                string[] myFilter = this.FilterValues;
                
                foreach (string s in myFilter)
                {
                    // compares two strings
                    if (_identToCompare.Value.Replace("\0", "").ToUpper() == s.ToUpper())
                        return true;
                }
                return false;
            }
            else
            {
                // The regex is unanchored, so "AB" also matches "XABC" unless the filter adds ^ or
                // $.
                Regex regExpression = new Regex(this.Filter);
                Match myMatch = regExpression.Match(_identToCompare.Value2Show);
                return myMatch.Success;
            }
        }

		#region IComparable Interface

	    public int CompareTo(object x)
	    {
	        // A null argument also fails this test and throws.
	        if (!(x is cIdent))
	        {
	            throw new ArgumentException();
	        }

	        cIdent other = (cIdent) x;
	        if (this.Id < other.Id)
	        {
	            return -1;
	        }
	        else if (this.Id == other.Id)
	        {
	            return 0;
	        }
        
            return 1;
        }

 		#endregion
	}
}
