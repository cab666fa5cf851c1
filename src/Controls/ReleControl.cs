using Rensatix.Items;
using Rensatix.Elements;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace Rensatix.Controls
{
    class ReleControl : ItemControl
    {
        
        public ReleControl(WorkspaceItem wi)
            : base(wi)
        {

        }

        public ReleItem Item
        {
            get
            {
                return base.Item as ReleItem;
            }
        }

        protected override void DrawControl(Graphics g)
        {
            ReleElement re = Item.Element as ReleElement;

            using (SolidBrush paintBrush = new SolidBrush(Color.GreenYellow))
            {
                Rectangle r = new Rectangle(new Point(0, 0), Item.Size);
                g.FillRectangle(paintBrush, r);
            }

            //ixneren
            int x1 = Item.Size.Width * 2 / 10;
            int x2 = Item.Size.Width * 8 / 10;
            int y1 = Item.Size.Height * 2 / 10;
            int y2 = Item.Size.Height * 8 / 10;
            int y = (y1 + y2) / 2;

            using (var pen = new System.Drawing.Pen(Color.Black, 3))
            {
                Rectangle r = new Rectangle(x1, y, 10, 10);
                g.DrawEllipse(pen, r);
                g.DrawLine(pen, 0, y + 5, x1, y + 5);
            }

            using (var pen = new System.Drawing.Pen(Color.Black, 3))
            {
                Rectangle r = new Rectangle(x2, y1, 10, 10);
                g.DrawEllipse(pen, r);
                g.DrawLine(pen, x2 + 10, y1 + 5, Item.Size.Width, y1 + 5);
            }

            using (var pen = new System.Drawing.Pen(Color.Black, 3))
            {
                Rectangle r = new Rectangle(x2, y2, 10, 10);
                g.DrawEllipse(pen, r);
                g.DrawLine(pen, x2 + 10, y2 + 5, Item.Size.Width, y2 + 5);
            }

            //line
            x1 += 5;
            x2 += 5;
            y += 5;
            y1 += 5;
            y2 += 5;
            using (var pen = new System.Drawing.Pen(Color.Black, 6))
            {
                if (re.Active)
                {
                    g.DrawLine(pen, x1, y, x2, y2);
                }
                else
                {
                    g.DrawLine(pen, x1, y, x2, y1);
                }
            }

            using (Font f = new Font("Arial", 12))
            {
                using (SolidBrush paintBrush = new SolidBrush(Color.Brown))
                {
                    g.DrawString(re.Name, f, paintBrush, 0, Item.Size.Height);
                }
            }
            
        }
    }
}
