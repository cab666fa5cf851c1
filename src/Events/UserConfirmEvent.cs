/*
 * Event recording that the user confirmed another event; its text is the localized OK string, a
 * colon, then the confirmed event's text.
 */
using Rensatix.Resources;

namespace Rensatix.Events
{
    public class UserConfirmEvent : Event
    {
        public UserConfirmEvent()
        {
            // A plain new Event stands in, so EventText has an object to read when no event is
            // passed.
            ConfirmedEvent = new Event();
        }

        public UserConfirmEvent(Event confirmed)
        {
            ConfirmedEvent = confirmed;
        }

        /// <summary>
        /// Událost potvrzená uživatelem
        /// </summary>
        public Event ConfirmedEvent
        {
            get { return (Event)ReadProperty(() => ConfirmedEvent); }
            set { WriteProperty(() => ConfirmedEvent, value); }
        }

        public override string EventText
        {
            get { return string.Format("{0}: {1}", ControlStrings.OK, ConfirmedEvent.EventText); }
        }
    }
}
