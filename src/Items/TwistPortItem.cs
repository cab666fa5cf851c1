/*
 * Port item that replaces the RS-485 image with the twisted-pair image and resizes to fit it.
 */
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class TwistPortItem : PortItem
    {
        public TwistPortItem()
        {
            Image = ItemImages.PortTwist;
            ChangeSize(Image.Size);
        }
    }
}
