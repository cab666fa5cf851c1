/*
 * Writes a DXF TEXT entity: the base entity lines, the first point passed code 10, the height
 * under code 40, the text under code 1, and finally a group 100 "AcDbText" marker.
 */
using System.Collections.Generic;

namespace Rensatix.DXF
{
    class DxfEntityText : DxfEntity2000
    {
        public DxfPoint First;
        /// <summary>
        /// Until the caller sets them, the text is empty and the height is 2.5, which prints as
        /// "2.5".
        /// </summary>
        public double Height = 2.5;
        public string Text = "";

        public DxfEntityText()
        {
            EntityType = "TEXT";
            ClassName = "Text";
        }

        public override string[] GetDxfLines()
        {
            List<string> lines = new List<string>();
            lines.AddRange(base.GetDxfLines());
            lines.AddRange(First.GetDxfLines(10));
            lines.AddRange(new DxfGCUni(40, Height).GetLines());
            lines.AddRange(new DxfGCUni(1, Text).GetLines());
            lines.AddRange(new DxfGCUni(100, "AcDbText").GetLines());
            return lines.ToArray();
        }
    }
}
