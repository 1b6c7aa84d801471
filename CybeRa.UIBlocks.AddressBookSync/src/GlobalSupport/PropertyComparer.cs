/*
 * Orders objects of type T by the value of one named property, read by reflection, in either
 * direction. Compare fetches both values, then calls CompareAscending, or CompareDescending, which
 * negates the ascending result. Equals and GetHashCode forward to the objects' own methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;


using System.Windows.Forms;

using DevExpress.XtraGrid.Blending;

using UIBl = CybeRa.UIBlocks.AddressBook;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


namespace CybeRa.UIBlocks.AddressBookSync.GlobalSupport
{
    public class PropertyComparer<T> : System.Collections.Generic.IComparer<T>
    {
        private PropertyDescriptor _property;
        private ListSortDirection _direction;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            _property = property;
            _direction = direction;
        }

        public int Compare(T xWord, T yWord)
        {
            // Get property values
            object xValue = GetPropertyValue(xWord, _property.Name);
            object yValue = GetPropertyValue(yWord, _property.Name);

            // Determine sort order
            if (_direction == ListSortDirection.Ascending)
            {
                return CompareAscending(xValue, yValue);
            }
            else
            {
                return CompareDescending(xValue, yValue);
            }
        }

        public bool Equals(T xWord, T yWord)
        {
            return xWord.Equals(yWord);
        }

        public int GetHashCode(T obj)
        {
            return obj.GetHashCode();
        }

        // Compare two property values of any type
        private int CompareAscending(object xValue, object yValue)
        {
            int result;

            if (xValue == null || yValue == null)
            {
                // Nulls sort first. Both null gives 0 - 0 = 0, x null with y set gives 0 - 1 = -1,
                // and x set with y null gives 1 - 0 = 1.
                result = (xValue == null ? 0 : 1) - (yValue == null ? 0 : 1);
            }
            else if (xValue is IComparable)
            {
                result = ((IComparable)xValue).CompareTo(yValue);
            }
            else if (xValue.Equals(yValue))
            {
                result = 0;
            }
            else
            {
                // The last resort, for values that are neither IComparable nor equal, compares
                // their ToString text with the culture-sensitive String.CompareTo.
                result = xValue.ToString().CompareTo(yValue.ToString());
            }

            return result;
        }

        private int CompareDescending(object xValue, object yValue)
        {
            // Negating the result also reverses the null rule, so nulls come last in a descending
            // sort.
            return CompareAscending(xValue, yValue) * -1;
        }



        private object GetPropertyValue(T value, string property)
        {
            // Looks up the name on value's runtime type, not on T, so properties declared on
            // subclasses are found. If value is null, or the type has no public property of that
            // name, a NullReferenceException is thrown.
            PropertyInfo propertyInfo = value.GetType().GetProperty(property);
            return propertyInfo.GetValue(value, null);
        }
    }
}
