// Stand-in for the ZedGraph library: only the members Rensatix calls, written from its callers.
using System.Collections.Generic;

namespace ZedGraph
{
    public class PointPair
    {
        public PointPair(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }
        public double Y { get; set; }
    }

    public interface IPointList
    {
        int Count { get; }
        PointPair this[int index] { get; }
    }

    public class PointPairList : List<PointPair>, IPointList
    {
    }
}
