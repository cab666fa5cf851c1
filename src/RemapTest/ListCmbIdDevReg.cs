using System;
using System.Collections.Generic;

namespace Rensatix.RemapTest
{
    public class ListCmbIdDevReg
    {
        private List<CmbIdDevReg> _items = new List<CmbIdDevReg>();

        /// <summary>
        /// Raised by Add: the combo boxes that show this list take the new item.
        /// </summary>
        public event EventHandler ItemAdded;

        public IEnumerable<CmbIdDevReg> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Appends the item, then raises ItemAdded with empty args; listeners must read Items again
        /// to find the new entry.
        /// </summary>
        public void Add(CmbIdDevReg c)
        {
            _items.Add(c);
            if (ItemAdded != null) ItemAdded(this, EventArgs.Empty);
        }
    }
}
