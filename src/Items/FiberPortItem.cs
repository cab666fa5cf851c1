/*
 * Port item showing the PortFiber picture, sized to that image.
 */
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class FiberPortItem : PortItem
    {
        public FiberPortItem()
        {
            Image = ItemImages.PortFiber;
            ChangeSize(Image.Size);
        }
    }
}
