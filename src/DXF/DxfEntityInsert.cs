/*
 * Writes a DXF INSERT entity, a block reference. The common entity lines come from the base class,
 * then the block name under group code 2, then the insertion point starting at group code 10.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.DXF
{
    class DxfEntityInsert : DxfEntity2000
    {
        public DxfPoint InsertionPoint;
        public String Name = "";

        public DxfEntityInsert()
        {
            EntityType = "INSERT";
            ClassName = "BlockReference";
        }

        public override string[] GetDxfLines()
        {
            List<string> lines = new List<String>();
            lines.AddRange(base.GetDxfLines());
            lines.AddRange(new DxfGCUni(2, Name).GetLines());
            lines.AddRange(InsertionPoint.GetDxfLines(10));
            return lines.ToArray();
        }
    }
}
