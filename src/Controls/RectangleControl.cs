/*
 * Draws a rectangle item inside its control: a hatched fill first, then an outline over it, both
 * sized from the item and placed at the control's own origin.
 */
using Rensatix.Items;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Rensatix.Controls
{
    public class RectangleControl : ItemControl
    {
        public RectangleControl(WorkspaceItem wi) : base(wi) { }
        /// <summary>
        /// This is null when the wrapped item is not a RectangleItem, so the control must be built
        /// around one.
        /// </summary>
        public new RectangleItem Item { get { return base.Item as RectangleItem; } }
        protected override void DrawControl(Graphics g)
        {
            using (HatchBrush Brush = new HatchBrush(Item.Hatch, Item.FillColor, Item.BackgroundColor))
            {
                Rectangle rect = new Rectangle(new Point(0, 0), Item.Size);
                g.FillRectangle(Brush, rect);
            }

            using (Pen Pen = new Pen(Item.LineColor, Item.LineWidth))
            {
                Rectangle rect = new Rectangle(new Point(0, 0), Item.Size);
                g.DrawRectangle(Pen, rect);
            }
        }
    }
}
