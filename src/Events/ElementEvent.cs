using Rensatix.Events;
using System.Linq.Expressions;
using Rensatix.Resources;
using Rensatix.Elements;

namespace Rensatix.Events
{
    public class ElementEvent : Event
    {
        public ElementEvent()
        {
            // The defaults give EventText a non-null Element and empty strings before anything is
            // assigned.
            Element = new Element();
            Property = "";
            Value = "";
        }

        public Element Element
        {
            get { return (Element)ReadProperty(() => Element); }
            set { WriteProperty(() => Element, value); }            
        }

        public string Property
        {
            get { return (string)ReadProperty(() => Property); }
            set { WriteProperty(() => Property, value); }
        }

        public object Value
        {
            get { return ReadProperty(() => Value); }
            set { WriteProperty(() => Value, value); }
        }

        public override string EventText
        {
            get
            {
                // The format is name [translated type name] - property = value. A null Value
                // prints as empty.
                return string.Format("{0} [{1}] - {2} = {3}",
                    Element.Name, Translate.GetTextString(Element.GetType().Name), Property, Value);
            }
        }
    }
}
