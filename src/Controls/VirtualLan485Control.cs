/*
 * Draws a VirtualLan485Item as its image at natural size from the top-left corner, then writes the
 * element's name in brown 10-point Arial at y = -20, above the control origin.
 */
using System.Drawing;

namespace Rensatix.Controls
{
    public class VirtualLan485Control : ItemControl
    {
        public VirtualLan485Control(Items.VirtualLan485Item wi)
            : base(wi)
        {


        }

        /// <summary>
        /// Returns null if the base item is not a VirtualLan485Item, and DrawControl then cannot
        /// reach Item.Image.
        /// </summary>
        public Items.VirtualLan485Item Item
        {
            get
            {
                return base.Item as Items.VirtualLan485Item;
            }
        }


        protected override void DrawControl(Graphics g)
        {
            //fill whole control with image
            Image i = Item.Image;
            Rectangle r = new Rectangle(new Point(0, 0), i.Size);
            g.DrawImage(i, r);

            using (Font f = new Font("Arial", 10))
            {
                r = new Rectangle(new Point(0, 0), Item.Size);
                using (SolidBrush s = new SolidBrush(Color.Brown))
                {
                    g.DrawString(Item.Element.Name, f, s, 0, -20);
                }
            }

        }



    }
}
