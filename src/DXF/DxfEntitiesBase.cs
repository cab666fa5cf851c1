/*
 * Base for DXF entity exporters: GetDxfLines returns an empty array unless a subclass overrides it
 * to supply lines.
 */
namespace Rensatix.DXF
{
    class DxfEntitiesBase : IDxfExport
    {
        #region Constructors
        public DxfEntitiesBase(): base()
        {
        }
        #endregion

        #region Methods
        public virtual string[] GetDxfLines()
        {
            string[] lines = new string[0] ;
            return lines;
        }
        #endregion
    }
}
