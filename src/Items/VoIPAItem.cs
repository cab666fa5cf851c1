/*
 * Device item shown with the switch image whose child items are rebuilt from the element's ports
 * each time the element changes. RS485 ports go in a left column and twisted-pair ports go in a
 * right column.
 */
using System.Linq;

using Rensatix.Elements;
using Rensatix.Resources;
using System.Drawing;

namespace Rensatix.Items
{
    public class VoIPAItem : DeviceItem
    {
        public VoIPAItem()
        {
        }

        public VoIPAItem(IxnerenElement sel)
            : base((DeviceElement)sel)
        {
        }

        public override Image Image
        {
            get
            {
                return ItemImages.Switch;
            }
        }

        /// <summary>
        /// Existing children are cleared first so that repeated updates do not pile up duplicates;
        /// if the element is not a DeviceElement, the item is left with no children.
        /// </summary>
        protected override void ElementUpdated()
        {
            Items.Clear();

            if (!(Element is DeviceElement)) return;
            DeviceElement del = (DeviceElement)Element;

            AddPortsIplog(del);
        }

        private void AddPortsIplog(DeviceElement del)
        {
            // The left column is at x=7 and the right column is at x=37; both start at y=27.
            const int LEFT = 7;
            const int RIGHT = LEFT+30;
            int y = 7 + 20;
            int y_top = y;

            /* RS485 -- Left */

            PortItem pi;
            PortElement pe;

            // Each RS485 port is placed at the current y, and y then drops by 20, so the first
            // three land at y=27, 7 and -13.
            foreach (PortRs485Element e in Enumerable.OfType<PortRs485Element>(del.Ports))
            {
                pe = (PortElement)e;
                pi = (PortItem)CreateItem(pe);
                pi.Location = new Point(LEFT, y);
                Items.Add(pi);

                /* ---- */
                y -= 20;
            }
            // y is reset so the right column starts at the same height as the left.
            y = y_top;

            /* TWISTED -- RIGHT */
            foreach (PortTwistElement e in Enumerable.OfType<PortTwistElement>(del.Ports))
            {
                // y is not changed in this loop, so every twisted-pair port gets the same y.
                pe = (PortElement)e;
                pi = (PortItem)CreateItem(pe);
                pi.Location = new Point(RIGHT, y);
                Items.Add(pi);
            }
        }
    }
}
