/*
 * Port item showing the PortRs485 picture, sized to that image.
 */
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class Rs485PortItem : PortItem
    {
        public Rs485PortItem()
        {
            Image = ItemImages.PortRs485;
            ChangeSize(Image.Size);
        }
    }
}
