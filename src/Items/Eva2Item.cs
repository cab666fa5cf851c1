/*
 * A device item bound to an Eva200M2Element and drawn with the switch image. After each element
 * update, it places its child port items at fixed positions.
 */
using System.Linq;
using System.Windows.Forms;
using Rensatix.Elements;
using System.Drawing;

namespace Rensatix.Items
{
    public class Eva2Item : DeviceItem
    {
        public Eva2Item()
        {
        }

        public Eva2Item(Eva200M2Element sel): base(sel)
        {
        }


        public override Element CreateDefaultElement()
        {
            return new Eva200M2Element();
        }

        public override System.Drawing.Image Image
        {
            get
            {
                return Resources.ItemImages.Switch;
            }
        }

        protected override void ElementUpdated()
        {
            base.ElementUpdated();
            int x, y;
            x = 61;
            y = 07;
            // Fiber ports go in one row that starts at (61, 7), with each port 18 pixels right of
            // the one before: the first at x 61, the second at 79, the third at 97.
            var pl = from o in Items.OfType<PortItem>()
                     where o.Element is Port100FxElement
                     select o;
            foreach (PortItem i in pl)
            {
                i.Location = new Point(x, y);
                x += 18;
            }

            var ps = from o in Items.OfType<PortItem>()
                     where o.Element is PortRs485Element
                     select o;
            foreach (PortItem p in ps)
            {
                // Every RS-485 port is placed at the same point, (10, 10).
                p.Location = new Point(10, 10);
            }
        }
    }
}
