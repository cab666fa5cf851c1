/*
 * Combines filters with OR: an event passes if any filter accepts it, and an empty collection lets
 * every event through.
 */
using Rensatix.Tools;
using Rensatix.Events;

namespace Rensatix.Filters
{
    public class FilterCollection : CollectionBaseEvent<Filter>
    {
        public bool IsAccepted(Event ev)
        {
            if (Count == 0) return true;
            foreach (Filter f in this)
            {
                if (f.IsAccepted(ev))
                {
                    return true;
                }
            }
            return false;
        }

    }

}
