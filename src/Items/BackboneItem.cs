using System;
using System.Linq;

using Rensatix.Elements;
using System.Drawing;
using Rensatix.Resources;
using Rensatix.Controls;

namespace Rensatix.Items
{
    /// <summary>
    /// Represents a Ixneren core router as an item that can be placed on the workspace.
    /// </summary>
    public class BackboneItem : DeviceItem
    {
        /// <summary>
        /// Constructs an empty <see cref="BackboneItem"/>. 
        /// </summary>
        public BackboneItem() : base() { }

        /// <summary>
        /// Constructs a <see cref="BackboneItem"/> that represents the device.
        /// </summary>
        /// <param name="sel">The hardware device to be represented.</param>
        public BackboneItem(DeviceElement sel) : base(sel) { }

        /// <summary>
        /// The image representing the Ixneren core router.
        /// </summary>
        public override Image Image
        { get { return ItemImages.Backbone; } }

        /// <summary>
        /// Refreshes the item layout to show the correct ports for the router.
        /// </summary>
        protected override void ElementUpdated()
        {
            // Clearing first keeps repeated updates from stacking duplicate port items; any
            // element that is not a Backbone22Element leaves the item with no ports.
            Items.Clear();
            if (Element is Backbone22Element)
            {
                Backbone22Element element = (Backbone22Element)Element;

                // Slot index sets the horizontal offset: each slot occupies an 87-pixel column,
                // left to right in slot order.
                int i = 0;
                foreach (SlotBase slot in element.Slots)
                {
                    AddPortForSlot(i++, slot);
                }
            }
        }

        private void AddPortForSlot(int si, SlotBase s)
        {
            //Fixed start coords and size
            int x = 87 * (1 + si);
            int y = 14;
            //Add fiber ports that are visible (that is FO)
            PortElement pElem;
            PortItem pItem;

            //Add XS (3p) and XG(12p) SFP[+]/SFP ports
            foreach (Port1000TElement port in s.Ports.OfType<Port1000TElement>())
            {
                pElem = port;
                // Step left before placing, so 1000T ports fill right to left. For slot 0 they
                // land at 70, 53, 36 and so on.
                x -= 17;
                pItem = (PortItem)ElementItem.CreateItem(pElem);
                pItem.Location = new Point(x, y);
                Items.Add(pItem);
            }

            //Add X (1G 2p) Gigabit but grouped with the SFP
            x = 87 * si + 3 + 17 * (s.Ports.OfType<PortFiberElement>().Count() - 1);
            y = 3;
            foreach (PortFiberElement port in s.Ports.OfType<PortFiberElement>())
            {
                pElem = port;
                pItem = (PortItem)ElementItem.CreateItem(pElem);
                pItem.Location = new Point(x, y);
                Items.Add(pItem);
                x -= 17;
            }
        }
    }
}
