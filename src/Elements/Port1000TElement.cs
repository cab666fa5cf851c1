/*
 * Twisted-pair port type with no members of its own; its connection rules come from
 * PortTwistElement.
 */
namespace Rensatix.Elements
{
    public class Port1000TElement : PortTwistElement
    {
        public Port1000TElement()
            : base()
        {
        }
    }
}
