// Stand-in for the ZedGraph library: only the members Rensatix calls, written from its callers.
using System.Drawing;

namespace ZedGraph
{
    public class Fill
    {
        public Fill(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }
}
