using System;
using Rensatix.Items;
using System.Drawing;

namespace Rensatix.Controls
{
    public class LineControl : ItemControl
    {
        public LineControl(WorkspaceItem wi) : base(wi) { }
        public new LineItem Item { get { return base.Item as LineItem; } }
        protected override void DrawControl(Graphics g)
        {
            using (Pen Pen = new Pen(Item.LineColor, Item.LineWidth))
            {
                g.DrawLine(Pen, Item.PointA, Item.PointB);
            }
        }
        public override bool IsAtPoint(Point p)
        {
            // distance of the point from the line segment
            Point pt = TransformPoint(p);
            pt.Offset(-Item.Location.X, -Item.Location.Y);
            double dx = Item.PointB.X - Item.PointA.X;
            double dy = Item.PointB.Y - Item.PointA.Y;
            double len2 = dx * dx + dy * dy;
            double t = len2 == 0 ? 0 : ((pt.X - Item.PointA.X) * dx + (pt.Y - Item.PointA.Y) * dy) / len2;
            t = Math.Max(0, Math.Min(1, t));
            double ex = Item.PointA.X + t * dx - pt.X;
            double ey = Item.PointA.Y + t * dy - pt.Y;
            return Math.Sqrt(ex * ex + ey * ey) <= Item.LineWidth / 2.0 + HandleSize;
        }
        protected override void DrawSelection(Graphics g)
        {
            using (Pen Pen = new Pen(Color.Blue, Item.LineWidth + 4))
            {
                g.DrawLine(Pen, Item.PointA, Item.PointB);
            }
        }
    }
}
