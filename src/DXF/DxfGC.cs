/*
 * Turns one DXF group into two text lines: the code right-aligned to width three, so 40 becomes "
 * 40" and 0 becomes "  0", followed by the value.
 */
namespace Rensatix.DXF
{
    abstract class DxfGC
    {
        public abstract int Code { get; }
        public abstract string Value { get; }

        public string[] GetLines()
        {
            return new string[] { string.Format("{0,3}", Code), Value };
        }
    }
}
