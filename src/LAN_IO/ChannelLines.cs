/*
 * Holds three ZedGraph curves for one channel: average, minimum and maximum.
 */
using ZedGraph;

namespace LAN_IO
{
    public class ChannelLines
    {
        public LineItem Avg;
        public LineItem Min;
        public LineItem Max;
    }
}
