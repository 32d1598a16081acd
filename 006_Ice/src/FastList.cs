using System;
using System.Collections;
using System.Collections.Generic;

namespace Ice
{
    /// <summary>
    /// List over an array that grows by doubling. End is one past the last item, so loops run
    /// "for (i = 0; i < list.End; i++)" without a bounds check on the indexer; RemoveAt keeps the
    /// order of the items after it.
    /// </summary>
    public class FastList<T> : IEnumerable<T>
    {
        private T[] items;

        public FastList()
            : this(4)
        {
        }

        public FastList(int capacity)
        {
            items = new T[Math.Max(capacity, 1)];
        }

        public int End { get; private set; }

        public int Count
        {
            get { return End; }
        }

        public T this[int index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }

        /// <summary>
        /// Gives the default value for an index outside the list, for readers that may run while
        /// the list is being cleared.
        /// </summary>
        public T SafeGet(int index)
        {
            var array = items;
            return index >= 0 && index < End && index < array.Length ? array[index] : default(T);
        }

        public void Add(T item)
        {
            if (End == items.Length)
            {
                Array.Resize(ref items, items.Length * 2);
            }
            items[End++] = item;
        }

        public void AddRange(IEnumerable<T> range)
        {
            foreach (var item in range)
            {
                Add(item);
            }
        }

        public bool Remove(T item)
        {
            int index = Array.IndexOf(items, item, 0, End);
            if (index < 0)
            {
                return false;
            }
            RemoveAt(index);
            return true;
        }

        public void RemoveAt(int index)
        {
            End--;
            Array.Copy(items, index + 1, items, index, End - index);
            items[End] = default(T);
        }

        public void Clear()
        {
            Array.Clear(items, 0, End);
            End = 0;
        }

        public bool Contains(T item)
        {
            return Array.IndexOf(items, item, 0, End) >= 0;
        }

        public IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < End; i++)
            {
                yield return items[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
