/*
 * A typed wrapper over CollectionBase that raises ItemAdded and ItemRemoved after inserts,
 * removals, replacements and clears, and passes its Project on to members that implement IProject.
 * CollectionBase calls the On...Complete hooks after changing its inner list, and these lead into
 * the overridable OnItemAdded and OnItemRemoved. A replacement reports the old item's removal,
 * then the new item's addition, at the same index. Clear takes a snapshot of the items first, so
 * that the removal events can follow once the list is empty.
 */
using System;
using System.Collections;
using System.Linq;
using Rensatix.Interfaces;
using Rensatix.Settings;

namespace Rensatix.Tools
{
    public class CollectionBaseEvent<T> : CollectionBase
    {
        private Project _project;
        private object[] _cleared;

        public event EventHandler<ItemEventArg<T>> ItemAdded;
        public event EventHandler<ItemEventArg<T>> ItemRemoved;

        public CollectionBaseEvent()
            : base()
        {
        }

        public T this[int index]
        {
            get { return (T)List[index]; }
            set { List[index] = value; }
        }

        public void Add(T item)
        {
            List.Add(item);
        }

        public void Remove(T item)
        {
            // CollectionBase throws ArgumentException for an absent item; this check turns that
            // case into a no-op.
            if (List.Contains(item))
                List.Remove(item);
        }

        public void Remove<TSub>() where TSub : T
        {
            // ToArray copies the matches first, because removing while enumerating the list would
            // invalidate the enumerator.
            foreach (TSub item in this.OfType<TSub>().ToArray())
                Remove(item);
        }

        public int IndexOf(T item)
        {
            return List.IndexOf(item);
        }

        public Project Project
        {
            get { return _project; }
            set
            {
                _project = value;
                foreach (IProject item in this.OfType<IProject>())
                    item.Project = value;
            }
        }

        protected virtual void OnItemAdded(T item, int index)
        {
            if (_project != null && item is IProject)
                ((IProject)item).Project = _project;

            if (ItemAdded != null)
                ItemAdded(this, new ItemEventArg<T>(item, index));
        }

        protected virtual void OnItemRemoved(T item, int index)
        {
            if (ItemRemoved != null)
                ItemRemoved(this, new ItemEventArg<T>(item, index));
        }

        protected override void OnInsertComplete(int index, object value)
        {
            OnItemAdded((T)value, index);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            OnItemRemoved((T)value, index);
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            OnItemRemoved((T)oldValue, index);
            OnItemAdded((T)newValue, index);
        }

        protected override void OnClear()
        {
            _cleared = InnerList.ToArray();
        }

        protected override void OnClearComplete()
        {
            object[] cleared = _cleared;
            _cleared = null;
            // Each index reported is the item's position before the clear: three items give 0, 1
            // and 2.
            for (int i = 0; i < cleared.Length; i++)
                OnItemRemoved((T)cleared[i], i);
        }
    }
}
