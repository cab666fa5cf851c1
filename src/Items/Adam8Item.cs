/*
 * A device item backed by an Adam200M8Element and shown with the switch image. Each time the
 * element updates, it lays out its child port items: 100Fx ports in one row and RS-485 ports at a
 * fixed spot.
 */
using System.Linq;
using Rensatix.Devices;
using System.Drawing;
using Rensatix.Elements;
using System.Net.Sockets;
using Rensatix.Controls;

namespace Rensatix.Items
{
    public class Adam8Item : DeviceItem
    {
        public Adam8Item() : base()
        {
        }

        public Adam8Item(Adam200M8Element sel) : base(sel)
        {
        }

        public override Rensatix.Elements.Element CreateDefaultElement()
        {
            return new Rensatix.Elements.Adam200M8Element();
        }

        public override Image Image
        {
            get { return Rensatix.Resources.ItemImages.Switch; }
        }

        protected override void ElementUpdated()
        {
            base.ElementUpdated();

            // The first fiber port sits at (61, 7).
            int x = 61, y = 7;
            PortItem pi;
            foreach(PortItem p in Items.OfType<PortItem>().Where(o => o.Element is Port100FxElement))
            {
                pi = p;

                p.Location = new Point(x, y);

                // Each next fiber port moves 18 pixels right, giving 61, 79, 97 and so on.
                x += 18;
            }

            foreach (PortItem p in Items.OfType<PortItem>().Where(o => o.Element is PortRs485Element))
            {
                pi = p;

                // Every RS-485 port goes to the same point, so more than one would overlap.
                p.Location = new Point(10, 10);
            }
        }
    }
}
