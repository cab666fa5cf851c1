using Rensatix.Items;
using System.Drawing;
using System.Drawing.Drawing2D;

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
            Point pt = TransformPoint(p);
            pt.Offset(-Item.Location.X, -Item.Location.Y);
            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.AddLine(Item.PointA, Item.PointB);
                using (Pen Pen = new Pen(Color.Black, Item.LineWidth + 8))
                {
                    gp.Widen(Pen);
                }
                return gp.IsVisible(pt);
            }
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
