using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Items;

namespace Rensatix.Controls
{
    /// <summary>
    /// Control of one workspace item: draws the item, its sub-items and the selection
    /// </summary>
    public class ItemControl : UserControl
    {
        /// <summary>
        /// Distance (in workspace points) from an edge at which the item can be resized
        /// </summary>
        protected const int HandleSize = 4;

        private WorkspaceItem _item;
        private bool _selected;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bounds always follows the item's location and size.
        /// </summary>
        public ItemControl(WorkspaceItem wi)
        {
            _item = wi;
            _selected = false;
            Bounds = new Rectangle(wi.Location, wi.Size);
            wi.PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
            ControlAdded += new ControlEventHandler(ItemControl_ControlAdded);
            ControlRemoved += new ControlEventHandler(ItemControl_ControlRemoved);
        }

        public WorkspaceItem Item
        {
            get { return _item; }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                // PropertyChanged fires only on a real change.
                if (_selected == value) return;
                _selected = value;
                OnPropertyChanged("Selected");
            }
        }

        protected void OnPropertyChanged(string pname)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(pname));
        }

        /// <summary>
        /// Any item property change refreshes Bounds, not only Location or Size. The property name
        /// is then passed on to listeners.
        /// </summary>
        void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Bounds = new Rectangle(Item.Location, Item.Size);
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Child changes are passed on, so a change at any depth reaches the top control. Removing
        /// a child unsubscribes it again.
        /// </summary>
        void ItemControl_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is ItemControl)
                (e.Control as ItemControl).PropertyChanged += new PropertyChangedEventHandler(Child_PropertyChanged);
        }

        void ItemControl_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control is ItemControl)
                (e.Control as ItemControl).PropertyChanged -= new PropertyChangedEventHandler(Child_PropertyChanged);
        }

        void Child_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Draws the item at (0,0) of g: rotated by the item angle, with the sub-items and the selection
        /// </summary>
        public void Draw(Graphics g)
        {
            // Graphics.Transform returns a copy, so it is disposed after being restored.
            Matrix prevMatrix = g.Transform;
            using (Matrix m = prevMatrix.Clone())
            {
                // Rotates about the item centre in its own coordinates. For example, a 100x40 item
                // turns about (50,20).
                m.RotateAt(Item.Angle, new PointF(Item.Size.Width / 2f, Item.Size.Height / 2f));
                g.Transform = m;

                DrawControl(g);

                // Lower layers are drawn first, so higher layers end up on top. Equal layers keep
                // their control order.
                foreach (ItemControl ic in Controls.OfType<ItemControl>().OrderBy(c => c.Item.Layer))
                {
                    // Each sub-item gets its own copy of the rotated matrix moved to its location,
                    // so one child's transform never carries over to the next.
                    using (Matrix subMatrix = m.Clone())
                    {
                        subMatrix.Translate(ic.Item.Location.X, ic.Item.Location.Y);
                        g.Transform = subMatrix;
                        ic.Draw(g);
                    }
                }
                // Restores this item's rotation after the sub-items changed g.Transform, so the
                // selection is drawn in item coordinates.
                g.Transform = m;

                // The selection is drawn last so that it lies above the sub-items.
                if (Selected)
                    DrawSelection(g);
            }
            g.Transform = prevMatrix;
            prevMatrix.Dispose();
        }

        protected virtual void DrawControl(Graphics g)
        {
            using (Pen p = new Pen(Color.Gray, 1))
            {
                g.DrawRectangle(p, new Rectangle(new Point(0, 0), Item.Size));
            }
        }

        protected virtual void DrawSelection(Graphics g)
        {
            using (Pen p = new Pen(Color.Blue, 2))
            {
                p.DashStyle = DashStyle.Dash;
                // A dashed frame 2 points outside the item on every side.
                g.DrawRectangle(p, -2, -2, Item.Size.Width + 4, Item.Size.Height + 4);
            }

            // Handles are drawn only for sizeable items: right middle, bottom middle and
            // bottom-right corner, each centred on its point. For example, with w=100 and h=40 the
            // right handle covers x 98..102 and y 18..22.
            if (!Item.IsSizeable) return;

            int w = Item.Size.Width;
            int h = Item.Size.Height;
            using (SolidBrush b = new SolidBrush(Color.Blue))
            {
                g.FillRectangle(b, w - HandleSize / 2, h / 2 - HandleSize / 2, HandleSize, HandleSize);
                g.FillRectangle(b, w / 2 - HandleSize / 2, h - HandleSize / 2, HandleSize, HandleSize);
                g.FillRectangle(b, w - HandleSize / 2, h - HandleSize / 2, HandleSize, HandleSize);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        /// <summary>
        /// Is the point (in the coordinates of the parent) on the item?
        /// </summary>
        public virtual bool IsAtPoint(Point p)
        {
            Rectangle r = new Rectangle(Item.Location, Item.Size);
            // The point is unrotated first, so the hit test follows the rotated shape.
            return r.Contains(TransformPoint(p));
        }

        /// <summary>
        /// Is the point on the right edge of a sizeable item?
        /// </summary>
        public bool IsSizeableWidthAtPoint(Point p)
        {
            if (!Item.IsSizeable) return false;
            Point pt = TransformPoint(p);
            int right = Item.Location.X + Item.Size.Width;
            // HandleSize tolerance on both sides of the edge. For example, an item at x 10 and
            // width 100 is hit for pt.X from 106 to 114.
            return Math.Abs(pt.X - right) <= HandleSize
                && pt.Y >= Item.Location.Y - HandleSize
                && pt.Y <= Item.Location.Y + Item.Size.Height + HandleSize;
        }

        /// <summary>
        /// Is the point on the bottom edge of a sizeable item?
        /// </summary>
        public bool IsSizeableHeightAtPoint(Point p)
        {
            if (!Item.IsSizeable) return false;
            Point pt = TransformPoint(p);
            int bottom = Item.Location.Y + Item.Size.Height;
            return Math.Abs(pt.Y - bottom) <= HandleSize
                && pt.X >= Item.Location.X - HandleSize
                && pt.X <= Item.Location.X + Item.Size.Width + HandleSize;
        }

        /// <summary>
        /// Size of the item whose bottom right corner is at the point
        /// </summary>
        public Size GetSizeToPoint(Point p)
        {
            Point pt = TransformPoint(p);
            // At least 1 in each direction, so dragging above or left of the location never gives
            // a zero or negative size. For example, location (10,10) and point (5,30) give (1,20).
            return new Size(Math.Max(pt.X - Item.Location.X, 1), Math.Max(pt.Y - Item.Location.Y, 1));
        }

        /// <summary>
        /// Point of the parent as it lies on the item before the item is rotated
        /// </summary>
        public Point TransformPoint(Point p)
        {
            // The negative angle undoes the item rotation; TransformPointBack applies it again.
            return RotatePoint(p, -Item.Angle);
        }

        /// <summary>
        /// Point of the unrotated item as it is shown in the parent
        /// </summary>
        public Point TransformPointBack(Point p)
        {
            return RotatePoint(p, Item.Angle);
        }

        private Point RotatePoint(Point p, float angle)
        {
            // The centre is taken in parent coordinates, matching the item rectangle used in
            // IsAtPoint.
            PointF center = new PointF(Item.Location.X + Item.Size.Width / 2f, Item.Location.Y + Item.Size.Height / 2f);
            Point[] pts = new Point[] { p };
            using (Matrix m = new Matrix())
            {
                m.RotateAt(angle, center);
                m.TransformPoints(pts);
            }
            return pts[0];
        }
    }
}
