using System;
using System.Collections.Generic;

namespace Rensatix.RemapTest
{
    public class ListCmbIdDevReg
    {
        private List<CmbIdDevReg> _items = new List<CmbIdDevReg>();

        public IEnumerable<CmbIdDevReg> Items
        {
            get { return _items; }
        }

        public void Add(CmbIdDevReg c)
        {
            _items.Add(c);
        }
    }
}
