using Rensatix.Items;
using System.Drawing;

namespace Rensatix.Controls
{
    public class LabelControl : ItemControl
    {
        public LabelControl(WorkspaceItem wi) : base(wi) { }
        public new LabelItem Item { get { return base.Item as LabelItem; } }
        protected override void DrawControl(Graphics g)
        {
            using (Font f = new Font("Arial", 10))
            {
                using (SolidBrush b = new SolidBrush(Color.Black))
                {
                    RectangleF rect = new RectangleF(new PointF(0, 0), Item.Size);
                    g.DrawString(Item.Text, f, b, rect);
                }
            }
        }
    }
}
