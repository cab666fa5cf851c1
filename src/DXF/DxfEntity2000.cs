/*
 * Writes the common header of a DXF entity as group-code lines. The order is entity type (0),
 * handle (5), owner pointer (330), the AcDbEntity subclass marker, layer (8), lineweight (370) and
 * then the entity's own subclass marker. Layer defaults to "0", and both numeric fields default to
 * 0.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Rensatix.DXF
{
    class DxfEntity2000 : DxfEntityBase
    {
        public string EntityType;
        public string ClassName;

        public int Handle = 0;
        public int PointerToOwner = 0;
        public string Layer = "0";

        public DxfEntity2000() : base()
        {

        }
        public override string[] GetDxfLines()
        {
            List<string> ar = new List<string>();

            ar.AddRange(new DxfGCUni(0, EntityType).GetLines());
            ar.AddRange(new DxfGCUni(5, Handle).GetLines());
            ar.AddRange(new DxfGCUni(330, PointerToOwner).GetLines());

            ar.AddRange(new DxfGCUni(100, "AcDbEntity").GetLines());

            ar.AddRange(new DxfGCUni(8, Layer).GetLines());
            ar.AddRange(new DxfGCUni(370, "-1").GetLines());

            // The subclass marker is built from ClassName, so "Line" gives "AcDbLine".
            ar.AddRange(new DxfGCUni(100, string.Format("AcDb{0}", ClassName)).GetLines());

            return ar.ToArray();
        }
    }
}
