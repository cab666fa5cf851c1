/*
 * Port item showing the SFP image; Image is set first because ChangeSize takes its size.
 */
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class SfpPortItem : PortItem
    {
        public SfpPortItem()
        {
            Image = Rensatix.Resources.ItemImages.PortSfp;
            ChangeSize(Image.Size);
        }
    }
}
