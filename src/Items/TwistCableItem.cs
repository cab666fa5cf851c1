/*
 * Cable item whose element is a new CableTwistElement from construction.
 */
using Rensatix.Elements;

namespace Rensatix.Items
{
    public class TwistCableItem : CableItem
    {
        public TwistCableItem()
        {
            Element = new CableTwistElement();
        }
    }
}
