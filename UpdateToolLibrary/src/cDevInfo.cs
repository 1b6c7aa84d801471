/*
 * Keeps device parameters in a hashtable keyed by eDevParamId, each stored as a cDevParam. The
 * indexer reads and writes values by id.
 */
using System;
using System.Collections;

namespace UpdateTool.Library {
    public class cDevInfo {
        private Hashtable prm = new Hashtable();
        #region Properties
        public string this[eDevParamId index]  {
            get {
                // Reading a missing id returns null instead of throwing.
                if (prm[index] != null)
                    return (prm[index] as cDevParam).Value;
                else
                    return null;
            }
            set {
                // An existing id has its stored cDevParam updated in place, so arrays already
                // taken from GetList see the change. A new id gets a cDevParam whose Id is the
                // enum's integer value.
                if (prm.ContainsKey(index)) //the item at the specified index already exists
                {
                    if (prm[index] == null)
                        prm[index] = new cDevParam((int)index, value);
                    else
                        (prm[index] as cDevParam).Value = value;
                } else
                    prm.Add(index, new cDevParam((int)index, value));
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Get list of the device parameters.
        /// </summary>
        /// <returns>array list of the device parameters.</returns>
        public cDevParam[] GetList() {
            // Returns the same objects, in the hashtable's unspecified order.
            cDevParam[] _prm = new cDevParam[prm.Count];
            prm.Values.CopyTo(_prm, 0);
            return _prm;
        }

        public void Clear() {
            prm.Clear();
        }
        #endregion
    }
}
