/*
 * Mutable holder for the alpha, red, green and blue parts of a System.Drawing.Color, convertible
 * in both directions.
 */
using System.Drawing;

namespace Rensatix.Items
{
    public class ColorRgb
    {
        private int A__;
        private int R__;
        private int G__;
        private int B__;

        public int A { get { return A__; } set { A__ = value; } }
        public int R { get { return R__; } set { R__ = value; } }
        public int G { get { return G__; } set { G__ = value; } }
        public int B { get { return B__; } set { B__ = value; } }

        public ColorRgb(Color color)
        {
            A = color.A;
            R = color.R;
            G = color.G;
            B = color.B;
        }

        public static ColorRgb FromColor(Color color)
        {
            return new ColorRgb(color);
        }

        /// <summary>
        /// Color.FromArgb throws ArgumentException when any component lies outside 0 to 255, which
        /// the int setters allow.
        /// </summary>
        public Color ToColor()
        {
            return Color.FromArgb(A, R, G, B);
        }
    }
}
