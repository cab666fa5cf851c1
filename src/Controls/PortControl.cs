/*
 * Draws a port item as its image stretched to the item's size. When the item cannot connect, it
 * paints a red cross over the image, two 5-pixel lines from corner to corner.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using Rensatix.Items;
using Rensatix.Devices;
using System.Timers;

namespace Rensatix.Controls
{
	public class PortControl : ItemControl
	{
		public PortControl (WorkspaceItem wi) : base(wi) {}

		public PortItem Item {
			get { return base.Item as PortItem; }
		}

		protected override void DrawControl (Graphics g)
		{
			Rectangle r = new Rectangle (new Point (0, 0), Item.Size);
			g.DrawImage (Item.Image, r);

			if (!Item.CanConnect) {
				using (Pen p = new Pen (Color.Red, 5)) {
					g.DrawLine (p, 0, 0, Item.Size.Width, Item.Size.Height);
					g.DrawLine (p, 0, Item.Size.Height, Item.Size.Width, 0);
				}
			}
		}
	}
}
