/*
 * Shows a System.Drawing.Point as two integer fields labelled X and Y, converting between the
 * setting's value and the two numbers of TwoNumberValueControl.
 */
using System.Drawing;

namespace Rensatix.Controls
{
    /// <summary>
    /// Point value (X, Y) of a setting.
    /// </summary>
    public class PointValueControl : TwoNumberValueControl
    {
        public PointValueControl()
        {
            label2.Text = "X";
            label3.Text = "Y";
            Name = "PointValueControl";
        }

        protected override bool GetNumbers(object value, out int n1, out int n2)
        {
            n1 = n2 = 0;
            // Anything that isn't a Point, null included, returns false with both numbers at zero.
            if (!(value is Point)) return false;
            Point v = (Point)value;
            n1 = v.X;
            n2 = v.Y;
            return true;
        }

        protected override object MakeValue(int n1, int n2)
        {
            return new Point(n1, n2);
        }
    }
}
