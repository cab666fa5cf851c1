/*
 * Group code 0 with the value LINE, which in DXF opens a line entity.
 */
namespace Rensatix.DXF 
{
    class DxfGCEntityLine : DxfGC
    {
        public override int Code
        {
            get { return 000; }
        }

        public override string Value
        {
            get { return "LINE"; }
        }
    }
}
