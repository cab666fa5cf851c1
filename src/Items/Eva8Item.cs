/*
 * Device item for an Eva200M8Element; whenever the element is updated, it moves its port sub-items
 * to fixed pixel positions.
 */
using Rensatix.Elements;
using Rensatix.Resources;
using System;
using System.Linq;

namespace Rensatix.Items
{
    public class Eva8Item : DeviceItem
    {        
        public Eva8Item() { }
        public Eva8Item(Eva200M8Element sel) : base(sel) { }

        public override Element CreateDefaultElement()
        {
            return new Eva200M8Element ();
        }

        public override System.Drawing.Image Image
        {
            get { return ItemImages.Switch ; }
        }

        protected override void ElementUpdated()
        {
            base.ElementUpdated();
            // Fibre ports are placed left to right along y 7, starting at x 61 in 18-pixel steps,
            // e.g. 61, 79, 97, following Items order.
            Int32 tx = 61;
            const int _ty = 7;
            foreach (var p in Items.OfType<PortItem>().Where(o => o.Element is Port100FxElement))
            {
                var p1 = p as PortItem;
                p1.Location = new System.Drawing.Point(tx, _ty);
                tx = tx + 18;
            }
            // Every RS485 port is put at the same point, 10, 10.
            foreach (var p in Items.OfType<PortItem>().Where(o => o.Element is PortRs485Element))
            {
                var p1 = p as PortItem;
                p1.Location = new System.Drawing.Point(10, 10);
            }
        }
    }
}
