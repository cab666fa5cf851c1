namespace Rensatix.DXF
{
    /// <summary>
    /// The base export yields no lines, so a block type without an override writes nothing.
    /// </summary>
    class DxfBlockBase : IDxfExport
    {
        public virtual string[] GetDxfLines()
        {
            string[] lines = new string[0];
            return lines;
        }
    }
}
