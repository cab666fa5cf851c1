/*
 * Renders an arc item inside its control. A hatched pie wedge is filled first and the arc curve is
 * stroked over it. Both are fitted to a rectangle at the control origin, sized to the item.
 */
using Rensatix.Items;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Rensatix.Controls
{
    public class ArcControl : ItemControl
    {
        public ArcControl(WorkspaceItem wi) : base(wi) { }
        public ArcItem Item
        {
            get
            {
                return base.Item as ArcItem;
            }
        }

        protected override void DrawControl(Graphics g)
        {
            using (HatchBrush brushFill = new HatchBrush(Item.Hatch, Item.FillColor, Item.BackgroundColor))
            {
                Rectangle rec = new Rectangle(new Point(0, 0), Item.Size);
                g.FillPie(brushFill, rec, Item.StartAngle, Item.SweepAngle);
            }

            using (Pen penOut = new Pen(Item.LineColor, Item.LineWidth))
            {
                Rectangle rec = new Rectangle(new Point(0, 0), Item.Size);
                // Only the curved edge is outlined, because DrawArc draws no radii. Angles are in
                // degrees, measured clockwise as GDI+ uses them.
                g.DrawArc(penOut, rec, Item.StartAngle, Item.SweepAngle);
            }

        }

    }
}
