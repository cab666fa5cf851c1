/*
 * Workspace item for an Adam200M2Element that uses the generic switch image and repositions its
 * port sub-items after every element update.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class Adam2Item : DeviceItem
    {
        public Adam2Item() { }
        public Adam2Item(Adam200M2Element sel)
            : base(sel) { }

        public override Element CreateDefaultElement()
        {
            return new Adam200M2Element();
        }

        public override System.Drawing.Image Image
        {
            get { return ItemImages.Switch; }
        }

        protected override void ElementUpdated()
        {
            // The base update runs first, so the port sub-items exist before they are placed.
            base.ElementUpdated();

            // 100FX ports are placed in a row from x = 61, y = 7, 18 pixels apart: the first at
            // 61, the second at 79, the third at 97.
            int x = 52 + 9;
            int y = 7;

            foreach (PortItem fiber100m in this.Items.OfType<PortItem>().Where(o => o.Element is Port100FxElement))
            {
                Point newP = new Point(x, y);
                fiber100m.Location = newP;
                x += 18;
            }

            foreach (PortItem rs in this.Items.OfType<PortItem>().Where(o => o.Element is PortRs485Element))
            {
                // Every RS-485 port gets the same point, (10, 10), so several would overlap.
                Point newP = new Point(10, 10);
                rs.Location = newP;
            }
        }
    }
}
