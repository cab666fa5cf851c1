/*
 * Typed collection of EventAction items built on CollectionBaseEvent, adding no members of its
 * own.
 */
using Rensatix.Tools;

namespace Rensatix.Actions
{
    public class EventActionCollection : CollectionBaseEvent<EventAction>
    {
        public EventActionCollection()
        {

        }
    }
}
