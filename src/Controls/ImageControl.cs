/*
 * Draws an image item by scaling its Image into a rectangle at the origin sized by Item.Size. The
 * subclass only retypes Item as UserImageItem.
 */
#region Using directives

using System.Drawing;
using System.Windows.Forms;

using Rensatix.Items;
#endregion

namespace Rensatix.Controls
{
	public class ImageControl : ItemControl
	{
		public ImageControl(WorkspaceItem wi)
			: base(wi)
		{
		}
		
		/// <summary>
		/// The as-cast gives null for any other item type.
		/// </summary>
		public ImageItem Item {get {return base.Item as ImageItem;}}
		
		protected override void DrawControl (Graphics g)
		{
			Rectangle r = new Rectangle (new Point (0,0), Item.Size);
			g.DrawImage(Item.Image, r);
		}
	}

	public class UserImageControl : ImageControl
	{
		public UserImageControl(WorkspaceItem wi)
			: base(wi)
		{
		}
		
		public UserImageItem Item {get {return base.Item as UserImageItem;}}
	}

}
