/*
 * Generic event data holding the selected item, set once through the constructor and read-only
 * outside the class.
 */
using System;

namespace Model.EventArguments
{
    public class SelectedItemEventArgs<T> : EventArgs
    {
        public SelectedItemEventArgs(T item)
        {
            this.Item = item;
        }

        public T Item { get; private set; }
    }
}
