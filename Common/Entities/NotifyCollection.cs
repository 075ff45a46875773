/*
 * Wraps a list of reference-type items and raises events when it changes. Add, Remove and Clear
 * each change the list first, then raise their own event, and finally raise ListItemChanged. All
 * of this runs synchronously on the caller's thread, so handlers already see the new contents.
 * Only the non-generic IEnumerable is implemented, so foreach yields object unless a type is
 * given.
 */
using System.Collections;
using System.Collections.Generic;

namespace Common.Entities
{
    public class NotifyCollection<T> : IEnumerable where T : class
    {
        public delegate void NotifyListEventHandler(object sender);
        public delegate void NotifyListItemEventHandler(object sender, T subject);

        public event NotifyListItemEventHandler ItemAdded;
        public event NotifyListItemEventHandler ItemRemoved;
        public event NotifyListEventHandler ListItemCleared;
        public event NotifyListEventHandler ListItemChanged;

        private List<T> _list = new List<T>();

        public NotifyCollection()
        {
        }

        public int Count
        {
            get
            {
                return _list.Count;
            }
        }

        public void Add(T item)
        {
            _list.Add(item);
            OnItemAdded(item);
        }

        /// <summary>
        /// Both events fire whether or not the item was found; with duplicates, only the first
        /// occurrence is removed.
        /// </summary>
        public void Remove(T item)
        {
            _list.Remove(item);
            OnItemRemoved(item);
        }

        public void Clear()
        {
            _list.Clear();
            OnItemsCleared();
        }

        /// <summary>
        /// Returns a new array, so later changes to the collection do not show in it.
        /// </summary>
        public T[] ToArray()
        {
            return _list.ToArray();
        }

        private void OnItemChanged()
        {
            if (ListItemChanged != null)
            {
                ListItemChanged(this);
            }
        }

        private void OnItemsCleared()
        {
            if (ListItemCleared != null)
            {
                ListItemCleared(this);
            }

            OnItemChanged();
        }

        private void OnItemRemoved(T item)
        {
            if (ItemRemoved != null)
            {
                ItemRemoved(this, item);
            }

            OnItemChanged();
        }

        private void OnItemAdded(T item)
        {
            if (ItemAdded != null)
            {
                ItemAdded(this, item);
            }

            OnItemChanged();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
