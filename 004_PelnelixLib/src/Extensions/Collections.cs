using System.Collections.Generic;

namespace Pelnelix.Lib.Extensions
{
    /// <summary>
    /// Estensioni da aggiungere alle collections
    /// </summary>
    public static class Collections
    {
        /// <summary>
        /// Converte una enumerable in un'istanza di ObsCollection
        /// </summary>
        /// <typeparam name="T">Tipologia di T</typeparam>
        public static System.Collections.ObjectModel.ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> src)
        {
            System.Collections.ObjectModel.ObservableCollection<T> coll = new System.Collections.ObjectModel.ObservableCollection<T>();
            // The items are added one at a time, and each Add raises its own change notification.
            foreach (T item in src)
                coll.Add(item);

            return coll;
        }

        /// <summary>
        /// Aggiunge una serie di elementi all'obscollection
        /// </summary>
        public static void AddRange<T>(this System.Collections.ObjectModel.ObservableCollection<T> src, IEnumerable<T> collection)
        {
            // Each item raises a separate CollectionChanged event. A null source collection throws
            // when it is enumerated.
            foreach (T item in collection)
                src.Add(item);

        }
    }
}
