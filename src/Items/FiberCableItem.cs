/*
 * Cable item whose CableElement, set by the base constructor, is replaced with a
 * CableFiberElement.
 */
using Rensatix.Elements;

namespace Rensatix.Items
{
    public class FiberCableItem : CableItem
    {
        public FiberCableItem()
        {
            Element = new CableFiberElement();
        }
    }
}
