/*
 * Keeps one INI section: parameters stored by upper-cased name in a Hashtable, plus a list
 * remembering the order in which names were added, so the section serializes in that order. The
 * change-tracking methods only forward to each cIniParameter, and Changed is true as soon as any
 * parameter differs from its baseline. The indexer creates missing parameters on read, while Add,
 * Change and DeletePrm edit the table directly. Deleting leaves the name in the order list, and
 * the serializers skip names whose lookup comes back empty.
 */
using System.Collections;
using System.Collections.Generic;

namespace SOLRITOR.Utils.Ini
{
    /// <summary>
    /// Holds the informations about given group.
    /// Contains references to all of the parameters inside this group.
    /// </summary>
    public class cIniGroup
    {
        /// <summary>
        /// Name of the group.
        /// </summary>
        string name;
        /// <summary>
        /// Parameters of this group.
        /// </summary>
        Hashtable parameters = new Hashtable();
        /// <summary>
        /// Upper-cased parameter names in first-added order; no code here removes a name, not even
        /// DeletePrm.
        /// </summary>
        List<string> ParametersOrder = new List<string>();

        /// <summary>
        /// Allocates a new Group instance with the specified parameter name.
        /// </summary>
        /// <param name="_name">Name of the INI group.</param>
        public cIniGroup(string _name)
        {
            // Upper-cased so that any spelling of the name matches the upper-cased keys cIniData
            // uses.
            name = _name.ToUpper();
        }

        /// <summary>
        /// Name of group.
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
        /// Gets the <see cref="cIniParameter"/> with the specified parameter name.
        /// </summary>
        public cIniParameter this[string _pname]
        {
            get
            {
                // A missing name yields a new parameter whose value and baseline are both null, so
                // it does not count as changed until a value is assigned.
                if (parameters[_pname.ToUpper()] == null)
                // if the parameter doesnt exist, allocate a new space with nothing in there.. :)
                {
                    parameters.Add(_pname.ToUpper(), new cIniParameter(_pname.ToUpper(), null));
                    if (!ParametersOrder.Contains(_pname.ToUpper()))
                    {
                        ParametersOrder.Add(_pname.ToUpper());
                    }
                }
                return parameters[_pname.ToUpper()] as cIniParameter;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="cIniGroup"/> is changed.
        /// </summary>
        /// <value><c>true</c> if changed; otherwise, <c>false</c>.</value>
        public virtual bool Changed
        {
            get
            {
                // Stops at the first changed parameter; an empty group is never changed.
                IEnumerator parameter = parameters.Values.GetEnumerator();
                while (parameter.MoveNext())
                {
                    cIniParameter p = parameter.Current as cIniParameter;
                    if (p.Changed)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Adds the specified parameter to group.
        /// </summary>
        /// <param name="_parameter">The parameter.</param>
        public void Add(cIniParameter _parameter)
        {
            // Hashtable.Add throws ArgumentException when that name is already present, so callers
            // check ContainsPrm first, as the parser does.
            parameters.Add(_parameter.Name, _parameter);
            if (!ParametersOrder.Contains(_parameter.Name))
            {
                ParametersOrder.Add(_parameter.Name);
            }
        }

        /// <summary>
        /// Changes the specified parameter.
        /// </summary>
        /// <param name="_parameter">The parameter.</param>
        /// <returns>True if the parameter was changed, otherwise false</returns>
        public bool Change(cIniParameter _parameter)
        {
            // cIniParameter upper-cases its Name, so the name matches the stored key.
            object par = parameters[_parameter.Name];
            if (par == null)
            {
                return false; //nothing changed..
            }
            // The stored object is replaced rather than updated, so whether the group reports a
            // change depends on the new object's own baseline; the name's position in
            // ParametersOrder stays.
            parameters[_parameter.Name] = _parameter;
            return true;
        }

        /// <summary>
        /// Checks, if the group contains parameter with the specified name..
        /// </summary>
        /// <param name="_prmName">Name of the parameter.</param>
        /// <returns>True if the group contains parameter with the specified name. Otherwise false.</returns>
        public bool ContainsPrm(string _prmName)
        {
            return parameters.Contains(_prmName.ToUpper());
        }

        /// <summary>
        /// Deletes the specified prm.
        /// </summary>
        /// <param name="_prmName">Name of the PRM.</param>
        /// <returns>True if the group contains parameter with the specified. Otherwise false.</returns>
        public bool DeletePrm(string _prmName)
        {
            if (!ContainsPrm(_prmName))
            {
                return false;
            }
            // Only the table entry is removed; the name stays in ParametersOrder, so re-adding it
            // later puts it back in its old position.
            parameters.Remove(_prmName.ToUpper());
            return true;
        }

        /// <summary>
        /// Resets all parameters - set loaded value to the current value, so Changed property will be negated.
        /// </summary>
        public void Reset()
        {
            // Each baseline becomes the current value, the same effect as ConfirmChanges.
            IEnumerator parameter = parameters.Values.GetEnumerator();
            while (parameter.MoveNext())
            {
                cIniParameter p = parameter.Current as cIniParameter;
                p.Reset();
            }
        }

        /// <summary>
        /// Clears the changes.
        /// </summary>
        public void ClearChanges()
        {
            // Each parameter's value is reverted to its baseline.
            IEnumerator parameter = parameters.Values.GetEnumerator();
            while (parameter.MoveNext())
            {
                cIniParameter p = parameter.Current as cIniParameter;
                p.ClearChanges();
            }
        }

        /// <summary>
        /// Confirms the changes.
        /// </summary>
        public void ConfirmChanges()
        {
            IEnumerator parameter = parameters.Values.GetEnumerator();
            while (parameter.MoveNext())
            {
                cIniParameter p = parameter.Current as cIniParameter;
                p.ConfirmChanges();
            }
        }

        /// <summary>
        /// Sets all parameters to mark as changed.
        /// </summary>
        public void MarkAllAsChanged()
        {
            IEnumerator parameter = parameters.Values.GetEnumerator();
            while (parameter.MoveNext())
            {
                cIniParameter p = parameter.Current as cIniParameter;
                p.MarkAsChanged();
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // For group DB holding Port=8080 this yields a "[DB]" line, then "PORT=8080", then an
            // empty line, all with CRLF endings.
            string toReturn = string.Format("[{0}]\r\n", name);
            cIniParameter p;
            foreach (string itemKey in ParametersOrder)
            {
                p = parameters[itemKey] as cIniParameter;
                // Names removed by DeletePrm remain in ParametersOrder and look up as null here,
                // so this check skips them.
                if (p != null)
                {
                    toReturn += p.ToString();
                }
            }
            toReturn += "\r\n";// empty line as sepparator after each group
            return toReturn;
        }

        /// <summary>
        /// Returns only parameters which contain changes - so basically returns a subset of original data
        /// </summary>
        /// <returns>Only changed parameters - so basically returns a subset of original data</returns>
        public virtual string ToStringChangesOnly()
        {
            // An unchanged group returns an empty string, without even its header.
            if (!Changed)
            {
                return "";
            }

            string toReturn = string.Format("[{0}]\r\n", name);
            cIniParameter p;
            foreach (string itemKey in ParametersOrder)
            {
                p = parameters[itemKey] as cIniParameter;
                if (p != null && p.Changed)
                {
                    toReturn += p.ToString();
                }
            }
            toReturn += "\r\n";// empty line as sepparator after each group
            return toReturn;
        }

        /// <summary>
        /// Gets the names from all known parmaeters in this section.
        /// </summary>
        /// <returns>Names of all known parameters</returns>
        public string[] GetParmeters()
        {
            // Returns upper-cased names in Hashtable order, which need not match ParametersOrder.
            string[] toReturn = new string[parameters.Keys.Count];
            parameters.Keys.CopyTo(toReturn, 0);
            return toReturn;
        }
    }
}
