/*
 * Adds column sorting to a BindingList: ApplySortCore sorts the backing list in place with a
 * PropertyComparer and stores the property and direction that the Sort*Core getters report. A
 * Reset notice then makes bound views reload.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CybeRa.UIBlocks.AddressBookSync.GlobalSupport
{
    /// <summary>
    /// Binding list the confirmation grid can sort by a column, ordered through PropertyComparer.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return _isSorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // The cast holds because the list is built with the parameterless constructor, whose
            // Items is a List<T>.
            List<T> items = (List<T>)this.Items;
            items.Sort(new PropertyComparer<T>(property, direction));
            _sortProperty = property;
            _sortDirection = direction;
            _isSorted = true;
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only clears the flag; the items keep their sorted order.
            _isSorted = false;
        }
    }
}
