/*
 * A help request raised when an element is added, identified by the element's class.
 */
using Rensatix.Elements;

namespace Rensatix.Help
{
    public class ElementAddedReq : HelpReq
    {
        private Element element;

        public ElementAddedReq(Element el)
        {
            Element = el;
        }

        public Element Element
        {
            get { return element; }
            protected set { element = value; }
        }



        public override string Key
        {
            get
            {
                // Only the runtime type name enters the key, e.g. a CameraElement gives
                // EADD:CameraElement.
                return string.Format("EADD:{1}", base.Key, this.Element.GetType().Name);
            }
        }
    }
}
