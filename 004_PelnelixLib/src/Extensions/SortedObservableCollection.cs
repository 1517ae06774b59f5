/*
 * Keeps an ObservableCollection in the order given by IComparable.CompareTo. The InsertItem
 * override sends every Add, Insert and AddRange item through SearchItem and ignores the index the
 * caller asked for. TrustedInsert and ClearAndAddSortedRange skip the search, so the caller is
 * responsible for order there. SearchItem is a binary search that either finds an equal element or
 * works out the insertion position, and DoBinarySearch exposes it with a caller-supplied
 * comparison. The descending subclass overrides only SearchItem, reversing its direction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Pelnelix.Lib.Extensions
{
    [Serializable]
    public class SortedObservableCollection<T> : ObservableCollection<T> where T : IComparable
    {
        /// <summary>
        /// Copies through Add, so the result is sorted whatever the order of the source.
        /// </summary>
        public static SortedObservableCollection<T> FromObservableCollection(ObservableCollection<T> source)
        {
            var tc = new SortedObservableCollection<T>();

            foreach (var item in source)
                tc.Add(item);

            return tc;
        }

        /// <summary>
        /// Inserts items at positions 0, 1, 2 and so on without comparing them, so the collection
        /// is only sorted if the input already is. A Reset notification is raised at the end, after
        /// the per-item events.
        /// </summary>
        public void ClearAndAddSortedRange(IEnumerable<T> collection)
        {
            this.Clear();

            var i = 0;
            foreach (var item in collection)
            {
                this.TrustedInsert(i, item);
                i++;
            }

            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// base.Add still reaches the overridden InsertItem, so each item is placed in sorted
        /// order; a Reset notification follows the per-item events.
        /// </summary>
        public void AddRange(IEnumerable<T> collection)
        {
            foreach (var i in collection)
            {
                base.Add(i);
            }

            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// The requested index is ignored. An item equal to an existing element goes in at the
        /// found index of that element, ahead of it.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            int position = GetIndexByBinarySearch(item);
            base.InsertItem(position, item);
        }

        /// <summary>
        /// Inserts at the exact index with no ordering check; the Trusted name refers to this
        /// skipped check.
        /// </summary>
        public void TrustedInsert(int index, T item)
        {
            base.InsertItem(index, item);
        }

        protected virtual int GetIndexByBinarySearch(T item)
        {
            int position = -1;
            this.SearchItem(item, null, out position);

            return position;
        }

        protected bool IsLesserThen(T item1, T item2)
        {
            if (item1.CompareTo(item2) < 0)
                return true;
            else
                return false;
        }

        protected bool IsLesserThen(T item1, BinarySearchPredicateDelegate<T> predicate)
        {
            if (predicate(item1) < 0)
                return true;
            else
                return false;
        }

        protected bool IsGreaterThen(T item1, BinarySearchPredicateDelegate<T> predicate)
        {
            if (predicate(item1) > 0)
                return true;
            else
                return false;
        }

        protected bool IsGreaterThen(T item1, T item2)
        {
            if (item1.CompareTo(item2) > 0)
                return true;
            else
                return false;
        }

        protected bool IsEqual(T item1, BinarySearchPredicateDelegate<T> predicate)
        {
            if (predicate(item1) == 0)
                return true;
            else
                return false;
        }

        protected bool IsEqual(T item1, T item2)
        {
            if (item1.CompareTo(item2) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the matching element and its index, or default(T) together with the insertion
        /// position; position is never -1 on return. A non-null predicate replaces comparison with
        /// itemToSearch.
        /// </summary>
        protected virtual T SearchItem(T itemToSearch, BinarySearchPredicateDelegate<T> predicate, out int position)
        {
            position = -1;
            T returnItem = default(T);

            int b = 0;
            int e = this.Count - 1;

            while (e >= b)
            {
                // When e-b is even, the range has an odd number of elements and m is the exact
                // middle; otherwise m is the upper of the two middles. For example, b=0 and e=3
                // give m=2.
                bool isOdd = ((e - b) % 2 == 0);
                int m = 0;
                if (isOdd)
                    m = b + (e - b) / 2;
                else
                    m = b + (e + 1 - b) / 2;

                bool isEqual = false;
                if (predicate != null)
                    isEqual = IsEqual(this[m], predicate);
                else
                    isEqual = IsEqual(this[m], itemToSearch);

                if (isEqual)
                {
                    position = m;
                    returnItem = this[m];
                    break;
                }

                bool isLesserThen = false;
                if (predicate != null)
                    isLesserThen = IsLesserThen(this[m], predicate);
                else
                    isLesserThen = IsLesserThen(this[m], itemToSearch);

                if (isLesserThen)
                {
                    b = m + 1;
                }
                else
                {
                    e = m - 1;
                }
            }

            // When the loop ends, b is where the item belongs. For example, inserting 4 into
            // [1,3,5]: m=1 finds 3<4, so b=2; then m=2 finds 5 is not less, so e=1. b=2, and 4
            // goes before 5.
            if (position == -1)
            {
                // An empty collection gives position 0, and b equal to Count means the item is
                // appended at the end.
                if (this.Count > 0)
                {
                    if (b < this.Count)
                    {
                        bool isLesserThen = false;
                        if (predicate != null)
                            isLesserThen = IsLesserThen(this[b], predicate);
                        else
                            isLesserThen = IsLesserThen(this[b], itemToSearch);
                        if (isLesserThen)
                            position = b + 1;
                        else
                            position = b;
                    }
                    else
                        position = b;
                }
                else
                    position = 0;
            }

            return returnItem;
        }

        /// <summary>
        /// The item passed is default(T) and is never compared, because the predicate takes its
        /// place.
        /// </summary>
        public T DoBinarySearch(BinarySearchPredicateDelegate<T> predicate)
        {
            int position = -1;
            return SearchItem(default(T), predicate, out position);
        }

        /// <summary>
        /// When nothing matches, indexOfElement holds the insertion position rather than -1.
        /// </summary>
        public T DoBinarySearch(BinarySearchPredicateDelegate<T> predicate, out int indexOfElement)
        {
            return SearchItem(default(T), predicate, out indexOfElement);
        }
    }

    [Serializable]
    public class SortedDescObservableCollection<T> : SortedObservableCollection<T> where T : IComparable
    {
        public static SortedDescObservableCollection<T> FromObservableCollection(ObservableCollection<T> source)
        {
            var tc = new SortedDescObservableCollection<T>();

            foreach (var item in source)
                tc.Add(item);

            return tc;
        }

        /// <summary>
        /// Mirrors the base search for descending order: a smaller middle element sends the search
        /// to the left half. For example, inserting 4 into [5,3,1]: m=1 finds 3&lt;4, so e=0; then
        /// m=0 finds 5 is not less, so b=1. This[1]=3 is less, so the position is 1, giving
        /// [5,4,3,1].
        /// </summary>
        protected override T SearchItem(T itemToSearch, BinarySearchPredicateDelegate<T> predicate, out int position)
        {
            position = -1;
            T returnItem = default(T);

            int b = 0;
            int e = this.Count - 1;

            while (e >= b)
            {
                bool isOdd = ((e - b) % 2 == 0);
                int m = 0;
                if (isOdd)
                    m = b + (e - b) / 2;
                else
                    m = b + (e + 1 - b) / 2;

                bool isEqual = false;
                if (predicate != null)
                    isEqual = IsEqual(this[m], predicate);
                else
                    isEqual = IsEqual(this[m], itemToSearch);

                if (isEqual)
                {
                    position = m;
                    returnItem = this[m];
                    break;
                }

                bool isLesserThen = false;
                if (predicate != null)
                    isLesserThen = IsLesserThen(this[m], predicate);
                else
                    isLesserThen = IsLesserThen(this[m], itemToSearch);

                if (isLesserThen)
                {
                    e = m - 1;
                }
                else
                {
                    b = m + 1;
                }
            }

            if (position == -1)
            {
                if (this.Count > 0)
                {
                    if (b < this.Count)
                    {
                        bool isLesserThen = false;
                        if (predicate != null)
                            isLesserThen = IsLesserThen(this[b], predicate);
                        else
                            isLesserThen = IsLesserThen(this[b], itemToSearch);
                        if (isLesserThen)
                            position = b;
                        else
                            position = b + 1;
                    }
                    else
                        position = b;
                }
                else
                    position = 0;
            }

            return returnItem;
        }
    }
}

namespace Pelnelix.Lib.Extensions
{
    /// <summary>
    /// Compares an element with the sought value: negative when the element sorts before it, zero on a match.
    /// </summary>
    public delegate int BinarySearchPredicateDelegate<T>(T item);
}
