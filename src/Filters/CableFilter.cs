/*
 * Decides whether an event passes this filter: only CableActiveEvent instances can match. A null
 * Cable matches any cable, and the Active condition applies only when ActiveEnabled is set.
 */
using System.Linq.Expressions;
using System.Xml.Serialization;

using Rensatix.Elements;
using Rensatix.Attributes;

namespace Rensatix.Filters
{
    public class CableFilter : Filter
    {
        public CableFilter()
        {
            Cable = null;

            ActiveEnabled = false;
            Active = false;
        }

        public override bool IsAccepted(Events.Event ev)
        {
            if (ev is Events.CableActiveEvent)
            {
                Events.CableActiveEvent cae = (ev as Events.CableActiveEvent);
                
                if (Cable != null)
                {
                    // Cables are compared by reference, so only the same CableElement instance
                    // matches.
                    if (Cable != cae.Cable)
                        return false;
                }

                // E.g. with ActiveEnabled true and Active true, an event whose Active is false is
                // rejected; with ActiveEnabled false, both states pass.
                if (ActiveEnabled && cae.Active != Active)
                    return false;

                return true;
            }
            else
                return false;

            
        }

        [XmlSaveLink]
        public CableElement Cable
        {
            get { return (CableElement)ReadProperty(() => Cable); }
            set { WriteProperty(() => Cable, value); }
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
