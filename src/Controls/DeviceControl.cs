/*
 * Draws a device item on the workspace and converts points between workspace coordinates and the
 * device's port controls. The constructor adds one child control for each sub-item. DrawControl
 * paints the image with a name label and an address label. GetPortControlAtPoint and
 * GetPointOfPort are inverse mappings: each goes through TransformPoint or TransformPointBack of
 * this control and of the port, offset by the item location.
 */
using System.Linq;
using System.Drawing;
using Rensatix.Items;
using Rensatix.Devices;
using Rensatix.Elements;

namespace Rensatix.Controls
{
    public class DeviceControl : ItemControl
    {
        public DeviceControl(WorkspaceItem wi)
            : base(wi)
        {
            // Each child item creates its own control, so the PortControls that the two lookup
            // methods search come from here.
            foreach (WorkspaceItem item in Item.Items)
                this.Controls.Add(item.CreateControl());
        }

        public DeviceItem Item
        {
            get { return base.Item as DeviceItem; }
        }

        protected override void DrawControl(Graphics g)
        {
            Image img = this.Item.Image;
            Rectangle imgRect = new Rectangle(new Point(0, 0), img.Size);
            g.DrawImage(img, imgRect);

            using (Font fnt = new System.Drawing.Font("Arial", 10))
            {
                using (SolidBrush wb = new SolidBrush(Color.Black))
                {
                    // The name is drawn at y = -20, above the image origin, and the IP address at
                    // y = Item.Size.Height, just below the item.
                    g.DrawString(Item.Element.Name, fnt, wb, 0, -20);
                    g.DrawString((Item.Element as DeviceElement).IpAddress, fnt, wb, 0, Item.Size.Height);
                }
            }



        }

        public virtual PortControl GetPortControlAtPoint(Point p)
        {
            Point pt = this.TransformPoint(p);
            foreach (PortControl fc in this.Controls.OfType<PortControl>())
            {
                // Undoing this control's transform and subtracting the item location gives a point
                // relative to the device. The port maps that point into its own space, and a 1x1
                // rectangle there is hit-tested against the port's bounds.
                Point fcp = fc.TransformPoint(new Point(pt.X - this.Item.Location.X, pt.Y - Item.Location.Y));
                Rectangle rect = new Rectangle(fc.Item.Location, fc.Item.Size);
                if (rect.IntersectsWith(new Rectangle(fcp, new Size(1, 1))))
                {
                    return fc;
                }
            }
            return null;
        }

        public Point? GetPointOfPort(PortElement pe)
        {
            foreach (PortControl fc in this.Controls.OfType<PortControl>())
            {
                if (fc.Item.Element == pe)
                {
                    // The port centre is taken first: a port at (10, 4) with size (16, 8) gives
                    // (18, 8). It is then mapped out through the port's transform, shifted by the
                    // device location, and mapped through this control's transform, the reverse of
                    // GetPortControlAtPoint.
                    Point p1 = new Point(fc.Item.Location.X + fc.Item.Size.Width/2, fc.Item.Location.Y + fc.Item.Size.Height/ 2);
                    Point p2 = fc.TransformPointBack(p1);
                    Point p3 = new Point(p2.X + this.Item.Location.X, p2.Y + this.Item.Location.Y);
                    Point p4 = this.TransformPointBack(p3);
                    return p4;
                }
            }
            // A port that belongs to this device but has no matching control falls back to the
            // device's own location.
            if(pe.ParentElement == this.Item.Element)
            {
                return this.Item.Location;
            }
            return null;
        }

    }




}
