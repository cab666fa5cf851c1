namespace Rensatix.DXF
{
    /// <summary>
    /// The base header exports no lines; a concrete header overrides GetDxfLines.
    /// </summary>
    class DxfHeaderBase : IDxfExport
    {
        public virtual string[] GetDxfLines()
        {
            string[] lines = new string[0];
            return lines;
        }
    }
}
