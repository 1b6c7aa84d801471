/*
 * Keeps cSource entries in an ordered ArrayList and lets callers shift one entry a step up or
 * down; the indexer casts each item.
 */
using System;

namespace UpdateTool.PackageObjectLibrary
{
    /// <summary>
    /// Records of source files for the scope of assembly
    /// </summary>
    [Serializable()]
    public class cSourceArray : System.Collections.ArrayList
    {
        public cSource this[int index]
        {
            get { return (cSource)base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Move selected item before: it means that if position of choosen item is i, then new position of this item is i-1
        /// </summary>
        /// <param name="i">Index of object</param>
        public void MoveBefore(int i)
        {
            // Index 0 or an out-of-range index is ignored; e.g. in [A, B, C], MoveBefore(2) gives
            // [A, C, B].
            if ((i > 0) && (i < this.Count))
            {
                cSource item = this[i];
                this.RemoveAt(i);
                this.Insert(i - 1, item);
            }
        }

        /// <summary>
        /// Move selected item after: it means that if position of choosen item is i, then new position of this item is i+1
        /// </summary>
        /// <param name="i">Index of object</param>
        public void MoveAfter(int i)
        {
            // The last index or an out-of-range one is ignored; e.g. in [A, B, C], MoveAfter(0)
            // gives [B, A, C].
            if ((i >= 0) && (i < (this.Count - 1)))
            {
                cSource item = this[i];
                this.RemoveAt(i);
                this.Insert(i + 1, item);
            }
        }
    }
}
