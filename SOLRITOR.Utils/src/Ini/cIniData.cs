/*
 * Parses INI text into upper-cased groups of key=value parameters and tracks, for each parameter,
 * whether its value differs from the loaded one. Parsing builds cIniGroup objects in a Hashtable
 * plus a separate list that remembers the order groups were first seen, and the serializers walk
 * that list so output keeps file order. Callers edit values through the two indexers, which create
 * missing groups and parameters on read. They then write everything with ToString, write only
 * edited parameters with ToStringChangesOnly, or settle the edits with ConfirmChanges or
 * ClearChanges. FlushChanges is an empty virtual hook that the serializers and Changed call first,
 * so a subclass can push pending values in.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SOLRITOR.Utils.Ini
{
    /// <summary>
    /// Holds all data from an INI file and holds references to all groups.
    /// </summary>
    public class cIniData
    {
        /// <summary>
        /// Keyed by upper-cased group name; Hashtable enumeration order is unspecified, which is
        /// why output goes through GroupOrder instead.
        /// </summary>
        private Hashtable groups = new Hashtable();
        /// <summary>
        /// Upper-cased group names in the order they were first met by parsing or by the indexer;
        /// each name appears once.
        /// </summary>
        private List<string> GroupOrder = new List<string>();
        
        /// <summary>
        /// Parses the specified data.
        /// </summary>
        /// <param name="_data">The data, which are to be parsed.</param>
        public cIniData(byte[] _data)
        {
            // The reader decodes as UTF-8 but still honours a byte order mark at the start of the
            // data.
            Stream ds = new MemoryStream(_data);
            parseData(new StreamReader(ds, Encoding.UTF8), false);
        }

        /// <summary>
        /// Parses the specified data as new or changed values.
        /// </summary>
        /// <param name="_data">The data, which are to be parsed.</param>
        /// <param name="_parseAsChangedParameters">If FALSE, the values are loaded as new(unchanged). If true, then all values are parsed as 'CHANGED'.</param>
        public cIniData(byte[] _data, bool _parseAsChangedParameters)
        {
            Stream ds = new MemoryStream(_data);
            parseData(new StreamReader(ds, Encoding.UTF8), _parseAsChangedParameters);
        }

        /// <summary>
        /// Parses the specified data as new or changed values.
        /// </summary>
        /// <param name="_data">The data, which are to be parsed as byte array.</param>
        /// <param name="_encoding">Text encoding used to parse byte data.</param>
        public cIniData(byte[] _data, Encoding _encoding)
        {
            Stream ds = new MemoryStream(_data);
            parseData(new StreamReader(ds, _encoding), false);
        }

        /// <summary>
        /// Parses the specified data as new or changed values.
        /// </summary>
        /// <param name="_dataReader">Open StreamReader.</param>
        /// <param name="_parseAsChangedParameters">If FALSE, the values are loaded as new(unchanged). If true, then all values are parsed as 'CHANGED'.</param>
        public cIniData(StreamReader _dataReader, bool _parseAsChangedParameters)
        {
            // The reader is consumed to its end and is not closed here, so the caller keeps
            // ownership of it.
            parseData(_dataReader, _parseAsChangedParameters);
        }
        /// <summary>
        /// Parses the data.
        /// </summary>
        /// <param name="_dataReader">The data reader.</param>
        /// <param name="_parseAsChangedParameters">if set to <c>true</c> [_parse as changed parameters].</param>
        private void parseData(StreamReader _dataReader, bool _parseAsChangedParameters)
        {
            string line;
            cIniGroup groupHolder = null;
            // Lines are handled one at a time; a key=value line is attached to the most recent
            // group header, and lines before the first header are dropped.
            while ((line = _dataReader.ReadLine()) != null)
            {
                line = line.Trim();
                // Anything shorter than three characters after trimming, such as a blank line,
                // "[]" or "a=", is skipped.
                if (line.Length < 3)
                {
                    continue;
                }
                // after this we have 100% one which mean line has three chars at least ;)
                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    #region Group creation

                    // For "[Database]" the name is "Database", which cIniGroup stores as
                    // "DATABASE"; spaces inside the brackets are kept.
                    string name = line.Substring(1, line.Length - 2);
                    cIniGroup actual = new cIniGroup(name);
                    // A repeated header reuses the existing group, so keys from the later block
                    // merge into the first one.
                    if (groups.ContainsKey(actual.Name))
                    {
                        actual = groups[actual.Name] as cIniGroup;
                    }
                    else
                    {
                        groups.Add(actual.Name, actual);
                    }
                    if (!GroupOrder.Contains(actual.Name))
                    {
                        GroupOrder.Add(actual.Name);
                    }
                    groupHolder = actual;
                    #endregion

                    continue;
                }

                // Lines with no '=' or with '=' as their first character are ignored.
                int iIndex = line.IndexOf('=');
                int EqualsIndex = iIndex;
                if (iIndex > -1 && EqualsIndex != 0)
                {
                    #region Parameter parsing

                    string name = line.Substring(0, EqualsIndex);
                    // For "Port=8080" the name is "Port" and the value is "8080". Everything after
                    // the first '=' stays in the value, so "Url=a=b" gives "a=b".
                    string value = line.Length == EqualsIndex + 1 ? "" : line.Substring(EqualsIndex + 1);

                    // Only the first occurrence of a key within a group is kept, which also keeps
                    // Hashtable.Add in cIniGroup.Add from throwing on a duplicate.
                    if (groupHolder != null && !groupHolder.ContainsPrm(name.ToUpper())) // if it is in a group and doesnt contain it.. prevent duplicity
                    {
                        cIniParameter parameter = new cIniParameter(name, value, _parseAsChangedParameters);
                        groupHolder.Add(parameter);
                    }
                    #endregion
                }
            }

        }

        /// <summary>
        /// Saves the changes of the "_changes" object to this object. 
        /// Only changes are taken as a source data.
        /// </summary>
        /// <param name="_changes">Cini data to take changed data from.</param>
        public void SaveChanges(cIniData _changes)
        {
            // Groups of _changes that do not exist here are skipped, but every parameter of a
            // matching group has its value copied, whatever its own Changed flag.
            foreach (cIniGroup headerFrom in _changes.groups.Values)
            {
                if (!ExistGroup(headerFrom.Name))
                {
                    continue;
                }

                string[] NamesOfParameters = headerFrom.GetParmeters();
                foreach (string paramName in NamesOfParameters)
                {
                    // skip not existing or empty parameters in this object - these are unimportant for us
                    if (this[headerFrom.Name][paramName] == null)
                    {
                        continue;
                    }
                    // Assigning through Value trims the text and leaves the baseline untouched, so
                    // a differing value makes this parameter report Changed.
                    this[headerFrom.Name][paramName].Value = headerFrom[paramName].Value;
                }
            }
        }

        /// <summary>
        /// Tests if the specified group exists inside loaded data.
        /// </summary>
        /// <param name="_groupName">Name of the group.</param>
        /// <returns>True if the data contain an asked group. Otherwise false.</returns>
        public bool ExistGroup(string _groupName)
        {
            // Matching ignores case because every group key is stored upper-cased.
            return groups.ContainsKey(_groupName.ToUpper());
        }


        /// <summary>
        /// Clears changes flag - all known data will be marked as NOT CHANGED.
        /// </summary>
        public void ClearChanges()
        {
            // Every parameter's value goes back to its value at load time or at the last
            // confirmation.
            IEnumerator group = groups.Values.GetEnumerator();
            while (group.MoveNext())
            {
                cIniGroup g = group.Current as cIniGroup;
                g.ClearChanges();
            }
        }

        /// <summary>
        /// Confirms the changes. Store new value as current and marks it as not changed.
        /// </summary>
        public void ConfirmChanges()
        {
            // Every parameter takes its current value as its new baseline, so Changed becomes
            // false everywhere while the values stay.
            IEnumerator group = groups.Values.GetEnumerator();
            while (group.MoveNext())
            {
                cIniGroup g = group.Current as cIniGroup;
                g.ConfirmChanges();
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
            // it is better before work with data to flush all unsaved values
            FlushChanges();
            string toReturn = "";
            cIniGroup group;
            // Walks GroupOrder rather than the Hashtable, so groups come out in first-seen order,
            // each as a header, its lines and a blank line.
            foreach (string itemKey in GroupOrder)
            {
                group = groups[itemKey] as cIniGroup;
                toReturn += group.ToString();
            }
            return toReturn;
        }

        /// <summary>
        /// Returns all groups with changed parameters in INI format!
        /// </summary>
        /// <returns>All groups with changed parameters in INI format!</returns>
        public virtual string ToStringChangesOnly()
        {
            // it is better before work with data to flush all unsaved values
            FlushChanges();
            string toReturn = "";
            cIniGroup group;
            foreach (string itemKey in GroupOrder)
            {
                group = groups[itemKey] as cIniGroup;
                // A group with no changed parameter is left out entirely, header included.
                if (group != null && group.Changed)
                {
                    toReturn += group.ToStringChangesOnly();
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Sets all parameters to mark as changed
        /// </summary>
        public void MarkAllAsChanged()
        {
            // Afterwards every parameter with a non-null value reports Changed, so
            // ToStringChangesOnly writes all of them.
            IEnumerator group = groups.Values.GetEnumerator();
            while (group.MoveNext())
            {
                cIniGroup g = group.Current as cIniGroup;
                g.MarkAllAsChanged();
            }
        }

        /// <summary>
        /// Does not do anything in this version of cIniData.
        /// </summary>
        public virtual void FlushChanges()
        {
            //means nothing on this level
        }

        /// <summary>
        /// Gets all defined groups.
        /// </summary>
        /// <returns>Names of all known groups.</returns>
        public string[] GetGroups()
        {
            // Names come back upper-cased and in Hashtable order, not in file order.
            string[] toReturn = new string[groups.Keys.Count];
            groups.Keys.CopyTo(toReturn, 0);
            return toReturn;
        }

        /// <summary>
        /// Gets the <see cref="cIniGroup"/> with the specified group name.
        /// </summary>
        public cIniGroup this[string _gname]
        {
            get
            {
                object group;
                // Reading an unknown name creates and registers an empty group, so this indexer
                // never returns null and the new group then appears in ToString as a bare header.
                if ((group = groups[_gname.ToUpper()]) == null)
                {
                    // if the group doesnt exist, allocate a new space with nothing in there.. :)
                    groups.Add(_gname.ToUpper(), group = new cIniGroup(_gname.ToUpper()));
                    if (!GroupOrder.Contains(_gname.ToUpper()))
                    {
                        GroupOrder.Add(_gname.ToUpper());
                    }
                }
                return group as cIniGroup;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="cIniData"/> is changed.
        /// </summary>
        /// <value><c>true</c> if changed; otherwise, <c>false</c>.</value>
        public virtual bool Changed
        {
            get
            {
                this.FlushChanges();
                // Stops at the first group that has a changed parameter.
                IEnumerator group = groups.Values.GetEnumerator();
                while (group.MoveNext())
                {
                    cIniGroup g = group.Current as cIniGroup;
                    if (g.Changed)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
