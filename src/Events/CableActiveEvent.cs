/*
 * An event that records a cable and whether it became active. Both values are kept in the
 * inherited property store.
 */
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Events
{
    public class CableActiveEvent : Event
    {
        /// <summary>
        /// Seeding both properties here keeps the getters from unboxing a missing, null entry into
        /// bool.
        /// </summary>
        public CableActiveEvent()
        {
            Cable = new CableElement();
            Active = false;
        }



        public CableElement Cable
        {
            get { return (CableElement)ReadProperty(() => Cable); }
            set { WriteProperty(() => Cable, value); }
        }
        public bool Active
        {
            get { return (bool)ReadProperty(() => Active); }
            set { WriteProperty(() => Active, value); }
        }

        public override string EventText
        {
            get
            {
                // Picks the active or not-active template and fills in the cable's name.
                return string.Format(
                    Active ? EventStrings.CableActive : EventStrings.CableNotActive,
                    Cable.Name);
            }
        }

    }
}
