/*
 * A typed list of ExpanderItem objects built on CollectionBase. The indexer casts each stored
 * entry back to ExpanderItem.
 */
using System.Collections.Generic;
using System.Collections;
using System.Net.Sockets;
using System.Windows.Forms;

namespace LAN_IO
{
    public class ExpanderCollection : CollectionBase
    {
        public ExpanderItem this[int index]
        {
            // The cast throws if the inner list holds any other type.
            get { return ((ExpanderItem)List[index]); }
            set { List[index] = value; }
        }

        public void Add(ExpanderItem e)
        {
            List.Add(e);
        }
    }
}
