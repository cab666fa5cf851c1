/*
 * Shows a device with the switch icon and lays out its RS-485 and twisted-pair ports as child
 * items. Whenever Element is set, the children are cleared and rebuilt. Ports of any other type
 * get no item.
 */
using System.Linq;
using System.Drawing;
using System.Xml.Serialization;
using Rensatix.Elements;
using Rensatix.Attributes;
using Rensatix.Settings;
using Rensatix.Resources;
using System.Linq.Expressions;

namespace Rensatix.Items
{
    public class IplogItem : DeviceItem
    {
        public IplogItem()
        {
        }

        public IplogItem(IxnerenElement sel)
            : base(sel)
        {
        }

        public override System.Drawing.Image Image
        {
            get
            {
                return ItemImages.Switch;
            }
        }

        protected override void ElementUpdated()
        {
            Items.Clear();
            if (!(Element is DeviceElement))
                return;
            DeviceElement sel = (DeviceElement)Element;
            AddPortsIplog(sel);
        }

        private void AddPortsIplog(DeviceElement del)
        {

            // RS-485 ports run up a column at x = 7, starting at y = 27: three ports land at
            // (7,27), (7,7) and (7,-13).
            int undershoot = 7;
            int overshoot = 27;

            PortElement pel;
            PortItem item;

            foreach (PortRs485Element rs485 in del.Ports.OfType<PortRs485Element>())
            {
                pel = rs485;
                item = (PortItem)ElementItem.CreateItem(pel);
                item.Location = new Point(undershoot, overshoot);
                Items.Add(item);
                overshoot -= 20;
            }

            undershoot = 37;
            overshoot = 27;

            // overshoot does not change in this loop, so every twisted-pair port is placed at
            // (37,27).
            foreach (PortTwistElement port in del.Ports.OfType<PortTwistElement>())
            {
                pel = port;
                item = (PortItem)ElementItem.CreateItem(pel);
                item.Location = new Point(undershoot, overshoot);
                Items.Add(item);
            }

        }
    }
}
