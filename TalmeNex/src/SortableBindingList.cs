using System.Collections.Generic;
using System.ComponentModel;

namespace TalmeNex
{
    /// <summary>
    /// A BindingList that a bound grid can sort by one property, as a header click asks.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool sorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return sorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The class declares no constructor, so BindingList's default one always backs it with
            // a List<T>.
            List<T> items = (List<T>)Items;
            items.Sort(delegate(T x, T y)
            {
                // Comparer<object>.Default puts nulls first and throws when a property type is not
                // IComparable.
                int result = Comparer<object>.Default.Compare(prop.GetValue(x), prop.GetValue(y));
                return direction == ListSortDirection.Ascending ? result : -result;
            });

            sorted = true;
            sortProperty = prop;
            sortDirection = direction;
            // A Reset event makes bound controls reload every row in the new order.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only the sort state is cleared; the items stay in their sorted order.
            sorted = false;
            sortProperty = null;
        }
    }
}
