// Stand-in for the ZedGraph library: only the members Rensatix calls, written from its callers.
using System.Drawing;

namespace ZedGraph
{
    public class Line
    {
        public Line(Color color)
        {
            Color = color;
            Width = 1F;
        }

        public Color Color { get; set; }
        public float Width { get; set; }
        // When set, the area between the line and the bottom of the chart is filled.
        public Fill Fill { get; set; }
    }

    public class LineItem
    {
        private readonly PointPairList _points = new PointPairList();

        public LineItem(string label, IPointList points, Color color, SymbolType symbolType)
        {
            Label = label;
            Symbol = symbolType;
            Line = new Line(color);
            if (points != null)
            {
                for (int i = 0; i < points.Count; i++)
                    _points.Add(new PointPair(points[i].X, points[i].Y));
            }
        }

        public string Label { get; set; }
        public SymbolType Symbol { get; set; }
        public Line Line { get; private set; }

        public IPointList Points
        {
            get { return _points; }
        }

        public void AddPoint(double x, double y)
        {
            _points.Add(new PointPair(x, y));
        }

        // Rensatix passes its voltages as decimal against a time axis.
        public void AddPoint(XDate x, decimal y)
        {
            AddPoint(x, (double)y);
        }

        public void RemovePoint(int index)
        {
            _points.RemoveAt(index);
        }
    }
}
