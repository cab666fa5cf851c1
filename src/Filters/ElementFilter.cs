/*
 * Passes only ElementEvents that match an element and a property, each criterion optional. A null
 * Element matches any element and an empty Property matches any property, so a new filter accepts
 * every ElementEvent. Both values are stored through the base class's ReadProperty and
 * WriteProperty.
 */
using System;
using Rensatix.Attributes;
using Rensatix.Events;
using Rensatix.Elements;

namespace Rensatix.Filters
{
    public class ElementFilter : Filter
    {
        public ElementFilter()
        {
            Element = null;
            Property = "";
        }
        [XmlSaveLink]
        public Element Element
        {
            get
            {
                return (Element)ReadProperty(() => Element);
            }
            set
            {
                WriteProperty(() => Element, value);
            }
        }
        public String Property
        {
            get
            {
                return (string)ReadProperty(() => Property);
            }
            set
            {
                WriteProperty(() => Property, value);
            }
        }
        public override bool IsAccepted(Event ev)
        {
            if (!(ev is ElementEvent))
                return false;

            ElementEvent eev = ev as ElementEvent;

            if (Element != null)
            {
                // The object casts force a reference comparison, so only the same instance
                // matches, not an equal one.
                if ((object)Element != (object)eev.Element)
                {
                    return false;
                }
            }

            if (Property.Length > 0)
            {
                if (eev.Property != Property) return false;
            }

            return true;
        }
    }
}
