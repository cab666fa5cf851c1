/*
 * CollectionBase list typed to PinItem: the indexer casts each stored item back to PinItem, and
 * Add appends.
 */
using System.Collections;

namespace LAN_IO
{
    public class PinCollection : CollectionBase
    {
        public PinItem this[int index]
        {
            get { return ((PinItem)List[index]); }
            set { List[index] = value; }
        }

        public void Add(PinItem p)
        {
            List.Add(p);
        }
    }
}
