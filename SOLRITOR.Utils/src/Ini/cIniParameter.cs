/*
 * Holds one INI key with two values: the baseline taken at load or at the last confirmation, and
 * the current value. It reports a change whenever the two differ. Names are upper-cased and values
 * trimmed on the way in. The state methods only move one value onto the other: Reset and
 * ConfirmChanges keep the current value, ClearChanges restores the baseline, and MarkAsChanged
 * clears the baseline.
 */
namespace SOLRITOR.Utils.Ini
{
    /// <summary>
    /// Holds the informations about the specified parameter.
    /// </summary>
    public class cIniParameter
    {
        /// <summary>
        /// Name of the paramter
        /// </summary>
        private string name;
        /// <summary>
        /// Original value of the parameter.
        /// </summary>
        private string value_old;
        /// <summary>
        /// Current value of the parameter - NULL if there is no value
        /// </summary>
        private string value_new;
        /// <summary>
        /// Not used..
        /// </summary>
        private bool corrupted;

        /// <summary>
        /// Allocates new instance of CiniParameter AS A NEW(NOT CHANGED) PARAMETER
        /// </summary>
        /// <param name="_pname">Name of the parameter.</param>
        /// <param name="_pvalue">Value of the parameter.</param>
        public cIniParameter(string _pname, string _pvalue)
        {
            init(_pname, _pvalue, false);
        }

        /// <summary>
        /// Allocates new instance of CiniParameter.
        /// </summary>
        /// <param name="_pname">Name of the parameter.</param>
        /// <param name="_pvalue">Value of the parameter.</param>
        /// <param name="_createAsChanged">If true, the parameter is marked as CHANGED</param>
        public cIniParameter(string _pname, string _pvalue, bool _createAsChanged)
        {
            init(_pname, _pvalue, _createAsChanged);
        }

        private void init(string _pname, string _pvalue, bool _changed)
        {
            this.name = _pname.ToUpper();
            // A null value stays null; any other value is trimmed, so " 80 " becomes "80".
            this.value_new = _pvalue == null ? null : _pvalue.Trim();
            if (_changed)
            {
                // An empty baseline makes any non-empty value count as changed; with a _pvalue of
                // "" or only spaces both sides are "" and the parameter is unchanged.
                value_old = "";
            }
            else
            {
                value_old = value_new;
            }
        }

        /// <summary>
        /// Signals that this parameter came in a bad shape..
        /// </summary>
        /// <value><c>true</c> if corrupted; otherwise, <c>false</c>.</value>
        public bool Corrupted
        {
            get
            {
                return corrupted;
            }
            set
            {
                corrupted = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="cIniParameter"/> is changed.
        /// </summary>
        /// <value><c>true</c> if changed; otherwise, <c>false</c>.</value>
        public bool Changed
        {
            get
            {
                // String inequality compares contents, and null differs from "", so a null value
                // against an empty baseline counts as changed.
                if (value_old != value_new)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets or sets the value of this parameter.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get
            {
                return value_new;
            }
            set
            {
                // Because of the trim, assigning the baseline's text again, even with surrounding
                // spaces, makes Changed false again: with baseline "80", setting " 80 " stores
                // "80".
                value_new = value;
                if (value_new != null)
                {
                    value_new = value.Trim();
                }
            }
        }

        /// <summary>
        /// Gets the name of this parameter.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Make changed values as OLD! - so basically the flag Changed is negated.
        /// </summary>
        public void Reset()
        {
            value_old = value_new;
        }

        /// <summary>
        /// Marks as changed.
        /// </summary>
        public void MarkAsChanged()
        {
            // After this, Changed is true for any non-null value, while a null value still equals
            // the null baseline.
            value_old = null; // jak pro spravne nahlaseni zmeny, tak pro zapsani hodnot.. :)
        }

        /// <summary>
        /// Clears changes - basically sets Changed flag to FALSE
        /// </summary>
        public void ClearChanges()
        {
            // After MarkAsChanged the baseline is null, so this sets the value to null instead of
            // restoring the earlier text.
            value_new = value_old;
        }

        /// <summary>
        /// Set all new values as legal, so the Changed property gets to false, and value_old is updated to value_new (which is the same as you can call ConfirmChanges too..)
        /// </summary>
        public void ConfirmChanges()
        {
            value_old = value_new;
        }

        public override string ToString()
        {
            // A null Value formats as an empty string, giving "NAME=" followed by CRLF.
            return string.Format("{0}={1}\r\n", Name, Value);
        }
    }
}
