/*
 * Writes one DXF BLOCK definition as group-code/value lines. It starts with a BLOCK header holding
 * the handle, owner pointer, layer, name, flags and base point. Each entity's own lines follow,
 * and a matching ENDBLK record closes the block. Entity handles are renumbered from 1 on each
 * call, in list order.
 */
using System.Collections.Generic;

namespace Rensatix.DXF
{
    class DxfBlock2000 : DxfBlockBase
    {
        public int Handle = 0;
        public int PointerToOwner = 0;
        public string Layer = "0";
        public string Name = "";
        public DxfPoint BasePoint;
        public List<DxfEntity2000> Entities = new List<DxfEntity2000>();

        public override string[] GetDxfLines()
        {
            List<string> L = new List<string>();

            L.AddRange(new DxfGCUni(0, "BLOCK").GetLines());
            L.AddRange(new DxfGCUni(5, Handle).GetLines());
            L.AddRange(new DxfGCUni(330, PointerToOwner).GetLines());
            L.AddRange(new DxfGCUni(100, "AcDbEntity").GetLines());
            L.AddRange(new DxfGCUni(8, Layer).GetLines());

            L.AddRange(new DxfGCUni(100, "AcDbBlockBegin").GetLines());
            L.AddRange(new DxfGCUni(2, Name).GetLines());
            L.AddRange(new DxfGCUni(70, 0).GetLines());
            // The base point writes its coordinates starting at group code 10.
            L.AddRange(BasePoint.GetDxfLines(10));
            
            L.AddRange(new DxfGCUni(3, Name).GetLines());
            L.AddRange(new DxfGCUni(1, "").GetLines());

            // Handles are written into the entity objects themselves, so repeated calls give the
            // same numbers; e.g. three entities always get 1, 2 and 3.
            int entityHandle = 1;
            foreach (DxfEntity2000 p in Entities)
            {
                p.Handle = entityHandle++;
                L.AddRange(p.GetDxfLines());
            }

            L.AddRange(new DxfGCUni(0, "ENDBLK").GetLines());
            // ENDBLK reuses the block's own handle and owner pointer rather than taking new ones.
            L.AddRange(new DxfGCUni(5, Handle).GetLines());
            L.AddRange(new DxfGCUni(330, PointerToOwner).GetLines());
            L.AddRange(new DxfGCUni(100, "AcDbEntity").GetLines());
            L.AddRange(new DxfGCUni(8, Layer).GetLines());
            L.AddRange(new DxfGCUni(100, "AcDbBlockEnd").GetLines());

            return L.ToArray();
        }
    }
}
