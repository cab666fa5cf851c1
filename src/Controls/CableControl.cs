/*
 * Draws a cable item as a straight line from PointA to PointB, colored and dashed by its element's
 * status. It draws a wider blue line for selection and uses a thick pen for hit testing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Items;

namespace Rensatix.Controls
{
	/// <summary>
	/// Summary description for CableControl.
	/// </summary>
	public class CableControl : ItemControl
	{
		public CableControl(CableItem wi)
			: base(wi) {}

		public CableItem Item
		{
			get { return base.Item as CableItem;}
		}

		protected override void DrawControl(Graphics g)
		{
			// Statuses outside the four cases below keep this black, solid, 2-pixel pen.
			using (Pen p = new Pen(Color.Black, 2))
			{
				// color
				switch (Item.Element.Status)
				{
					case CableStatus.Active:
						p.Color = Color.LightGreen; p.DashStyle = DashStyle.Solid; break;
					case CableStatus.Inactive:
						p.DashStyle = DashStyle.Solid;
						p.Color = Color.Red; break;
					case CableStatus.Invalid:
						p.Color = Color.Purple; p.DashStyle = DashStyle.Solid; break;
					case CableStatus.Unknown:
						p.Color = Color.Gray; p.DashStyle = DashStyle.Dash; break;
				}
				g.DrawLine(p, Item.PointA, Item.PointB);
			}
		}
		public override bool IsAtPoint(Point p)
		{
			GraphicsPath gp = new GraphicsPath();
			gp.AddLine(Item.PointA, Item.PointB);
			// A 10-pixel pen makes points within about 5 pixels of the line count as hits.
			bool visible = gp.IsOutlineVisible(p, new Pen(Color.Black, 10));
			return visible;
		}
		protected override void DrawSelection(Graphics g)
		{
			using (Pen p = new Pen(Color.Blue,6))
				g.DrawLine(p, Item.PointA, Item.PointB);
		}
	}
}
