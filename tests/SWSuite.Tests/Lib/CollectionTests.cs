/*
 * Checks the sorted observable collections, the plain AddRange extension and the ordering of a
 * queryable by a property named in a string. The first test builds ascending and descending sorted
 * collections from plain ones, adds items by index, one at a time and by range, and expects each
 * to come out sorted; it also checks what binary search returns for a hit and for a miss. The
 * second test sorts a queryable of items by the Name property in both directions.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Pelnelix.Lib.Extensions;
using Pelnelix.Lib.Linq;
using Xunit;

namespace SWSuite.Tests.Lib
{
    public class CollectionTests
    {
        public class Item
        {
            public string Name { get; set; }
        }

        [Fact]
        public void SortedCollectionsKeepTheirOrderAndFindItems()
        {
            var asc = SortedObservableCollection<int>.FromObservableCollection(new[] { 5, 1, 3 }.ToObservableCollection());
            // Inserting at index 0 does not keep that position: the asserted order shows 4 placed
            // between 3 and 5.
            asc.Insert(0, 4);
            asc.AddRange(new[] { 2, 6 });
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, asc);
            int index;
            // The lambda compares each element with the target. A hit returns the element, 4, and
            // writes its position, 3, to index.
            Assert.Equal(4, asc.DoBinarySearch(x => x.CompareTo(4), out index));
            Assert.Equal(3, index);
            // No element equals 10, and the call yields 0.
            Assert.Equal(0, asc.DoBinarySearch(x => x.CompareTo(10)));

            var desc = SortedDescObservableCollection<int>.FromObservableCollection(new ObservableCollection<int> { 2, 9, 5 });
            desc.Add(7);
            Assert.Equal(new[] { 9, 7, 5, 2 }, desc);

            ObservableCollection<int> plain = new[] { 2 }.ToObservableCollection();
            // On a plain ObservableCollection AddRange appends in the given order and does not
            // sort.
            plain.AddRange(new[] { 9, 1 });
            Assert.Equal(new[] { 2, 9, 1 }, plain);
        }

        [Fact]
        public void OrderByFieldSortsByAPropertyName()
        {
            var items = new[] { "b", "c", "a" }.Select(n => new Item { Name = n }).AsQueryable();
            Assert.Equal(new[] { "c", "b", "a" }, items.OrderByField("Name", true).Select(i => i.Name));
            Assert.Equal(new[] { "a", "b", "c" }, items.OrderByField("Name", false).Select(i => i.Name));
            // An empty field name returns the same queryable instance unchanged.
            Assert.Same(items, items.OrderByField("", true));
        }
    }
}
