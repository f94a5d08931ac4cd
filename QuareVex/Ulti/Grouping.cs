/*
 * An observable collection that carries a group key. The constructor adds items straight to the
 * inner Items list, so no change notifications fire during construction.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace QuareVex.Ulti
{
    public class Grouping<K, T> : ObservableCollection<T>
    {
        public Grouping(K key, IEnumerable<T> items)
        {
            Key = key;
            foreach (var item in items)
                Items.Add(item);
        }

        public K Key { get; private set; }
    }
}
