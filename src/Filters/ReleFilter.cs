/*
 * Event filter that accepts only relay-activity events, optionally narrowed to one relay and to
 * one active state.
 */
using System.Linq.Expressions;
using System.Xml.Serialization;

using Rensatix.Elements;
using Rensatix.Attributes;

namespace Rensatix.Filters
{
    public class ReleFilter : Filter
    {
        /// <summary>
        /// With these defaults every relay-activity event is accepted.
        /// </summary>
        public ReleFilter()
        {
            Rele = null;

            ActiveEnabled = false;
            Active = false;
        }

        public override bool IsAccepted(Events.Event ev)
        {
            if (ev is Events.ReleActiveEvent)
            {
                Events.ReleActiveEvent rae = (ev as Events.ReleActiveEvent);

                // A null Rele accepts events from every relay; otherwise the event must carry this
                // relay.
                if (Rele != null)
                {
                    if (Rele != rae.Rele)
                        return false;
                }

                // Active is compared only when ActiveEnabled is set; e.g. ActiveEnabled true with
                // Active false passes only events whose Active is false.
                if (ActiveEnabled && rae.Active != Active)
                    return false;

                return true;
            }
            else
                return false;
        }

        [XmlSaveLink]
        public ReleElement Rele
        {
            get { return (ReleElement)ReadProperty(() => Rele); }
            set { WriteProperty(() => Rele, value); }
        }

        public bool ActiveEnabled
        {
            get { return (bool)ReadProperty(() => ActiveEnabled); }
            set { WriteProperty(() => ActiveEnabled, value); }
        }

        public bool Active
        {
            get { return (bool)ReadProperty(() => Active); }
            set { WriteProperty(() => Active, value); }
        }
    }
}
