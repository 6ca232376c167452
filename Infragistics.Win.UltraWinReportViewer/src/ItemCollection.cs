using System.Collections;
using System.Collections.Generic;
using System;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// A new implementation of enumerable of T object. Exposes methods needed for the Parameters and DataSources collections.
    /// </summary>
    /// <typeparam name="T">Item type.</typeparam>
    public class ItemCollection<T> : CollectionBase, IList<T>
    {
        /// <summary>
        /// Event raised when an item is added to the collection.
        /// </summary>
        internal event EventHandler<ItemCollectionEventArgs<T>> ItemAdded;

        /// <summary>
        /// Event raised when an item is removed from the collection.
        /// </summary>
        internal event EventHandler<ItemCollectionEventArgs<T>> ItemRemoved;

        #region IList<T> Members

        /// <summary>
        ///  Adds an item to the list of type T.
        /// </summary>
        /// <param name="item">The T object to add to the list.</param>
        /// <returns>The added T item.</returns>
        public T Add(T item)
        {
            InnerList.Add(item);
            NotifyItemAdded(item);

            return item;
        }

        /// <summary>
        /// Raises the ItemAdded event.
        /// </summary>
        /// <param name="item">The added item of type T.</param>
        private void NotifyItemAdded(T item)
        {
            if (ItemAdded != null)
            {
                ItemAdded(this, new ItemCollectionEventArgs<T>(item));
            }
        }

        /// <summary>
        /// Copies the elements of the List to an <see cref="System.Array"/>, starting at a particular <see cref="System.Array"/> index.
        /// </summary>
        /// <param name="array">
        /// The one-dimensional <see cref="System.Array"/> that is the destination of the elements copied from List. 
        /// The <see cref="System.Array"/> must have zero-based indexing.
        /// </param>
        /// <param name="arrayIndex">The zero-based index in the array at which copying begins.</param>
        /// <exception cref="ArgumentNullException"><paramref cref="array"/> is a null reference.</exception>
        public void CopyTo(T[] array, int arrayIndex)
        {
            InnerList.CopyTo(array, arrayIndex);
        }

        #region ICollection<T> Members

        bool ICollection<T>.Remove(T item)
        {
            if (InnerList.Contains(item))
            {
                InnerList.Remove(item);
                NotifyItemRemoved(item);

                return true;
            }

            return false; //item not found.
        }

        /// <summary>
        /// Gets a value indicating whether the List is read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get { return InnerList.IsReadOnly; }
        }

        /// <summary>
        /// Removes an item from the List.
        /// </summary>
        /// <param name="item">Type object to be removed from the List.</param>
        public void Remove(T item)
        {
            InnerList.Remove(item);
            //raise event notification
            NotifyItemRemoved(item);
        }

        /// <summary>
        /// Raises the ItemRemoved event.
        /// </summary>
        /// <param name="item">The removed item of type T.</param>
        private void NotifyItemRemoved(T item)
        {
            if (ItemRemoved != null)
            {
                ItemRemoved(this, new ItemCollectionEventArgs<T>(item));
            }
        }

        /// <summary>
        /// Adds an item to the list of type T.
        /// </summary>
        /// <param name="item">The T object to add to the list.</param>
        void ICollection<T>.Add(T item)
        {
            this.Add(item);
        }

        #endregion

        /// <summary>
        /// Determines whether a type elemen is in the object List.
        /// </summary>
        /// <param name="item">The T object to locate in the List.</param>
        /// <returns>true if item is found in the List; otherwise, false.</returns>
        public bool Contains(T item)
        {
            return InnerList.Contains(item);
        }

        /// <summary>
        /// Determines the index of a specific item in the List.
        /// </summary>
        /// <param name="item">The T object to locate in the List.</param>
        /// <returns>The index of item if found in the list; otherwise, -1.</returns>
        public int IndexOf(T item)
        {
            return InnerList.IndexOf(item);
        }

        /// <summary>
        /// Inserts an item to the List at a specific index.
        /// </summary>
        /// <param name="index">The zero-based index at which item should be inserted.</param>
        /// <param name="item">The T object to insert into the List.</param>
        public void Insert(int index, T item)
        {
            InnerList.Insert(index, item);
            NotifyItemAdded(item);
        }

        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the element.</param>
        /// <returns>The element at the specified index.</returns>
        public T this[int index]
        {
            get
            {
                return (T)InnerList[index];
            }
            set
            {
                T oldItem = (T)InnerList[index];
                InnerList[index] = value;
                NotifyItemRemoved(oldItem);
                NotifyItemAdded(value);
            }
        }

        #endregion

        /// <summary>
        /// Adds an array of items to the collection.
        /// </summary>
        /// <param name="items">Array of type T to be added to the collection.</param>
        public void AddRange(T[] items)
        {
            if (items == null)
            {
                return;
            }

            foreach (T item in items)
            {
                Add(item);
            }
        }

        #region Base class overrides

        /// <summary>
        /// Returns an enumerator that iterates through list of type T.
        /// </summary>
        /// <returns>A System.Collections.Generic.IEnumerator of type T for the List.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            return new ItemCollectionEnumerator(this);
        }
        #endregion //Base class overrides

        /// <summary>
        /// Returns all the Values in the collection in an array form.
        /// </summary>
        public T[] GetValues()
        {
            var toReturn = new T[InnerList.Count];
            InnerList.CopyTo(0, toReturn, 0, InnerList.Count);
            return toReturn;
        }

        #region Base class overrides

        /// <summary>
        /// Performs additional custom processes when clearing the contents of the CollectionBase instance. 
        /// </summary>
        protected override void OnClear()
        {
            foreach (object item in this.InnerList)
            {
                NotifyItemRemoved((T)item);
            }
        }

        /// <summary>
        /// Raises the ItemRemoved event after RemoveAt has removed an item.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            NotifyItemRemoved((T)value);
        }


        #endregion //Base class overrides

        #region Nested Class
        #region ItemCollectionEnumerator Nested Class Definition

        private class ItemCollectionEnumerator : IEnumerator<T>
        {
            private readonly ItemCollection<T> _enumerable;
            private int _index;

            public ItemCollectionEnumerator(ItemCollection<T> enumerable)
            {
                _enumerable = enumerable;
                this._index = -1;
            }

            public void Dispose()
            {
            }

            public bool MoveNext()
            {
                ++this._index;
                return this._index < this._enumerable.Count;
            }

            public void Reset()
            {
                _index = -1;
            }

            public T Current
            {
                get
                {
                    if (this._index >= this._enumerable.Count)
                    {
                        throw new InvalidOperationException();
                    }

                    return this._enumerable[this._index];
                }

            }

            #region IEnumerator Members

     
            object IEnumerator.Current
            {
                get { return this.Current; }
            }

            #endregion
        }

        #endregion //ItemCollectionEnumerator Nested Class Definition
        #endregion //Nested Class
    }
}
