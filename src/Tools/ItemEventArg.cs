/*
 * Event arguments carrying one item and its position, both of which stay settable after
 * construction.
 */
using System;

namespace Rensatix.Tools
{
    public class ItemEventArg<T> : EventArgs
    {

        private T item;
        private int index;
        public ItemEventArg(T item)
        {
            this.Item = item;
            // Without an index argument, Index is -1.
            Index = -1;
        }


        public ItemEventArg(T item, int idx)
        {
            this.Item = item;
            Index = idx;
        }

        public T Item { get => item; set => item = value; }
        public int Index { get => index; set => index = value; }
    }
}
