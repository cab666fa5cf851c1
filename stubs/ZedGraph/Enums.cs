// Stand-in for the ZedGraph library: only the members Rensatix calls, written from its callers.
namespace ZedGraph
{
    public enum SymbolType
    {
        None
    }

    public enum AxisType
    {
        Linear,
        Date
    }
}
