/*
 * Fill-and-hatch item drawn on the workspace by a RectangleControl.
 */
using Rensatix.Controls;

namespace Rensatix.Items
{
    public class RectangleItem : FillHatchItem
    {
        public override ItemControl CreateControl()
        {
            var c = new RectangleControl(this);
            return c;
        }
    }
}
