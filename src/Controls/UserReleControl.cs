/*
 * Draws a user relay item as one of its two images, stretched over the whole item size. The active
 * or inactive image is chosen from the state of the item's element.
 */
using Rensatix.Items;
using System.Drawing;
using Rensatix.Tools;
using Rensatix.Attributes;
using Rensatix.Elements;

namespace Rensatix.Controls
{
    public class UserReleControl : ItemControl
    {
        public UserReleControl(WorkspaceItem wi) : base(wi) { }
        public UserReleItem Item
        {
            get
            {
                return base.Item as UserReleItem;
            }
        }

        protected override void DrawControl(Graphics g)
        {
            Rectangle rec = new Rectangle(new Point(0, 0), Item.Size);
            // The element is cast with as to ReleElement, so the item must be linked to one for
            // drawing to work.
            if ((Item.Element as ReleElement).Active)
            {
                g.DrawImage(Item.ImageActive, rec);
            }
            else
            {
                g.DrawImage(Item.ImageInactive, rec);
            }
        }
    }
}
