/*
 * Describes a workspace item by two points, a color and a width, all stored through the base
 * class's property helpers, and supplies a LineControl bound to the item for display. The item
 * cannot be sized.
 */
using System.Drawing;
using Rensatix.Attributes;
using Rensatix.Controls;

namespace Rensatix.Items
{
   public class LineItem : WorkspaceItem
   {
      public LineItem()
      {
         // Sizing is turned off for this item.
         IsSizeable = false;

         // Defaults give a black line of width 1 from (0,0) to (10,20).
         PointA = new Point(0,0);
         PointB = new Point(10, 20);
         LineColor = Color.Black;
         LineWidth = 1;
      }

      [TranslateDescription("PointA")]
      public Point PointA
      {
         get { return (Point) ReadProperty(() => PointA); }
         set { WriteProperty(() => PointA, value); }
      }

      [TranslateDescription("PointB")]
      public Point PointB
      {
         get { return (Point)ReadProperty(() => PointB); }
         set { WriteProperty(() => PointB, value); }
      }

      [TranslateDescription("LineColor")]
      public Color LineColor
      {
         get { return (Color)ReadProperty(() => LineColor); }
         set { WriteProperty(() => LineColor, value); }
      }

      [TranslateDescription("LineWidth")]
      public int LineWidth
      {
         get { return (int) ReadProperty(() => LineWidth); }
         set { WriteProperty(() => LineWidth, value); }
      }

      public override ItemControl CreateControl()
      {
         // Each call builds a new control bound to this item.
         var ctrl = new LineControl(this);

         return ctrl;
      }
   }
}
