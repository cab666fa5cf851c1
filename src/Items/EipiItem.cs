/*
 * Device item whose default element is a new EipiElement; it can also wrap an existing EipiElement
 * through the base constructor, and it shows the generic Switch picture.
 */
using System.Drawing;
using Rensatix.Elements;

namespace Rensatix.Items
{
    public class EipiItem : DeviceItem
    {
        public EipiItem()
        {
        }

        public EipiItem(EipiElement sel) : base(sel)
        {
        }


        public override Element CreateDefaultElement()
        {
            return new EipiElement();
        }

        public override Image Image
        {
            get
            {
                return Resources.ItemImages.Switch;
            }
        }
    }
}
