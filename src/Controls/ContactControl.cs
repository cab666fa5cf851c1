using Rensatix.Items;
using Rensatix.Elements;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace Rensatix.Controls
{
    public class ContactControl : ItemControl
    {
        
        public ContactControl(WorkspaceItem wi)
            : base(wi)
        {

        }

        public ContactItem Contact
        {
            get
            {
                return Item as ContactItem;
            }
        }

        protected override void DrawControl(Graphics g)
        {
            ContactElement ce = Contact.Element as ContactElement;

            using (SolidBrush paintBrush = new SolidBrush(Color.GreenYellow))
            {
                Rectangle r = new Rectangle(new Point(0, 0), Item.Size);
                g.FillRectangle(paintBrush, r);
            }

            //ixneren
            int x1 = Item.Size.Width * 2 / 10;
            int x2 = Item.Size.Width * 8 / 10;
            int y =Item.Size.Height * 6/10;

            using (var pen = new System.Drawing.Pen(Color.Black, 3))
            {
                Rectangle r = new Rectangle(x1, y, 10, 10);
                g.DrawEllipse(pen, r);
                g.DrawLine(pen, 0, y + 5, x1, y + 5);
            }


            using (var pen = new System.Drawing.Pen(Color.Black, 3))
            {
                Rectangle r = new Rectangle(x2, y, 10, 10);
                g.DrawEllipse(pen, r);
                g.DrawLine(pen, x2 + 10, y + 5, Item.Size.Width, y + 5);
            }

            //line
            x1 += 5;
            x2 += 5;

            int x = (x1 + x2) / 2;
            int d = (x2 - x1) / 5;

            using (var pen = new System.Drawing.Pen(Color.Black, 6))
            {
                if (ce.Active)
                {
                    g.DrawLine(pen, x, y - d, x, y);
                    g.DrawLine(pen, x1, y, x2, y);
                }
                else
                {
                    g.DrawLine(pen, x, y - d - d, x, y - d);
                    g.DrawLine(pen, x1, y - d, x2, y - d);
                }
            }

            using (Font f = new Font("Arial", 12))
            {
                using (SolidBrush paintBrush = new SolidBrush(Color.Brown))
                {
                    g.DrawString(ce.Name, f, paintBrush, 0, Item.Size.Height);
                }
            }
            
        }
    }
}
