/*
 * A device item tied to a RingIoElement. CreateDefaultElement returns a new RingIoElement, and the
 * item's picture is the shared switch image from the item image resources.
 */
using System.Windows.Forms;
using System.Drawing;
using Rensatix.Elements;

namespace Rensatix.Items
{
    public class RingIoItem : DeviceItem
    {
        public RingIoItem()
        {
        }

        public RingIoItem(RingIoElement sel) : base(sel)
        {
        }


        public override Element CreateDefaultElement()
        {
            return new RingIoElement();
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
