/*
 * Names a collection type for Event items, adding nothing to CollectionBaseEvent.
 */
namespace Rensatix.Events
{
    public class EventCollection : Rensatix.Tools.CollectionBaseEvent<Event>
    {
        public EventCollection()
            : base()
        {
        }
    }
}
