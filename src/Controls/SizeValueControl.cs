/*
 * Shows a System.Drawing.Size as two integer fields with translated Width and Height labels,
 * converting between the setting's value and the two numbers of TwoNumberValueControl.
 */
using System.Drawing;
using Rensatix.Resources;

namespace Rensatix.Controls
{
    /// <summary>
    /// Size value (Width, Height) of a setting.
    /// </summary>
    public class SizeValueControl : TwoNumberValueControl
    {
        public SizeValueControl()
        {
            label2.Text = Translate.GetControlString("Width");
            label3.Text = Translate.GetControlString("Height");
            Name = "SizeValueControl";
        }

        protected override bool GetNumbers(object value, out int n1, out int n2)
        {
            n1 = n2 = 0;
            // Anything that isn't a Size, null included, gives false and zeros. For example,
            // Size(640, 480) gives n1 = 640 and n2 = 480.
            if (!(value is Size)) return false;
            Size v = (Size)value;
            n1 = v.Width;
            n2 = v.Height;
            return true;
        }

        protected override object MakeValue(int n1, int n2)
        {
            return new Size(n1, n2);
        }
    }
}
