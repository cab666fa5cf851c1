/*
 * Event recording whether a relay became active, with its text built from one of two resource
 * formats and the relay's name.
 */
using System.Xml.Serialization;
using Rensatix.Attributes;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Events
{
    public class ReleActiveEvent : Event
    {
        public ReleActiveEvent()
        {
            // A default relay is created so EventText has a name to format before a real relay is
            // assigned.
            Rele = new ReleElement();
            Active = false;
        }

        /// <summary>
        /// Rele
        /// </summary>
        public ReleElement Rele
        {
            get { return (ReleElement)ReadProperty(() => Rele); }
            set { WriteProperty(() => Rele, value); }
        }

        /// <summary>
        /// Povíno aktivní
        /// </summary>
        public bool Active
        {
            get { return (bool)ReadProperty(() => Active); }
            set { WriteProperty(() => Active, value); }
        }

        /// <summary>
        /// Text události
        /// </summary>
        public override string EventText
        {
            get
            {
                // The Active flag picks the format, and the relay name fills its first
                // placeholder.
                return string.Format(Active ? EventStrings.ReleActive : EventStrings.ReleNotActive,
                                     Rele.Name);
            }
        }
    }
}
