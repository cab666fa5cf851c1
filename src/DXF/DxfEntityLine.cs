/*
 * Writes a DXF LINE entity: the base entity lines, then the start point passed group code 10 and
 * the end point passed group code 11.
 */
using System.Collections.Generic;

namespace Rensatix.DXF
{
    class DxfEntityLine : DxfEntity2000
    {
        public DxfPoint Start;
        public DxfPoint End;

        public DxfEntityLine()
        {
            EntityType = "LINE";
            ClassName = "Line";
        }

        public override string[] GetDxfLines()
        {
            List<string> lines = new List<string>();
            lines.AddRange(base.GetDxfLines());
            lines.AddRange(Start.GetDxfLines(10));
            // The end point follows the start point. The two differ only in the code handed to
            // DxfPoint.GetDxfLines.
            lines.AddRange(End.GetDxfLines(11));
            return lines.ToArray();
        }
    }
}
