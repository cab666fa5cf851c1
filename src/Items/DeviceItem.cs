/*
 * Shows a device on the workspace as a fixed-size icon whose child items are its ports. Each
 * constructor sizes the item to the icon and blocks resizing. Setting Element rebuilds the
 * children, with one port item for each port in the element.
 */
using System.Drawing;
using System.Xml.Serialization;
using Rensatix.Elements;
using Rensatix.Attributes;
using Rensatix.Settings;
using System.ComponentModel;
using Rensatix.Resources;
using Rensatix.Controls;
using System.Linq.Expressions;

namespace Rensatix.Items
{
    public class DeviceItem : ElementItem 
    {
        public DeviceItem()
        {
            // The base constructor has already set Element, so ElementUpdated has run before this
            // line.
            IsSizeable = false;
            // ChangeSize writes the size even though resizing was just turned off.
            ChangeSize(Image.Size);
        }

        public DeviceItem(DeviceElement del)
            : base(del)
        {
            IsSizeable = false;
            ChangeSize(Image.Size);
        }

        public override Element CreateDefaultElement()
        {
            return new DeviceElement();
        }

        
        [Browsable(false)]
        public virtual Image Image
        {
            get { return ItemImages.Computer; }
        }

        public override ItemControl CreateControl()
        {
            DeviceControl control = new DeviceControl(this);
            return control;
        }

        protected override void ElementUpdated()
        {
            // Clearing the old children first stops port items from piling up when Element is set
            // more than once. An element that is not a DeviceElement leaves the item with no
            // children.
            Items.Clear();
            if (!(Element is DeviceElement))
                return;
            DeviceElement del = (DeviceElement)Element;
            int undershoot = 10;

            foreach (PortElement pel in del.Ports)
            {
                PortItem item = (PortItem)ElementItem.CreateItem(pel);
                // Both coordinates use the same offset, so ports run down a diagonal: three ports
                // land at (10,10), (30,30) and (50,50).
                item.Location = new Point(undershoot, undershoot);
                Items.Add(item);
                undershoot += 20;
            }
        }

    }
}
