
/*
 * Default entity export that yields no DXF lines unless a subclass overrides it.
 */
namespace Rensatix.DXF
{            
    internal class DxfEntityBase : IDxfExport
    {
        virtual public string[] GetDxfLines()
        {
            string[] ret = new string[0];
            return ret;
        }
    }
 
}
