/*
 * Writes a DXF CIRCLE entity: the base entity lines first, then the center passed group code 10,
 * then the radius under group code 40.
 */
using System.Collections.Generic;

namespace Rensatix.DXF
{
    class DxfEntityCircle : DxfEntity2000
    {
        public DxfPoint Center;
        public double Radius;

        public DxfEntityCircle()
        {
            EntityType = "CIRCLE";
            ClassName = "Circle";
        }

        public override string[] GetDxfLines()
        {
            List<string> lines = new List<string>();
            lines.AddRange(base.GetDxfLines());
            lines.AddRange(Center.GetDxfLines(10));
            // Radius is a double, so DxfGCUni prints it in invariant culture with at least one
            // decimal place, e.g. 5 becomes "5.0".
            lines.AddRange(new DxfGCUni(40, Radius).GetLines());
            return lines.ToArray();
        }
    }
}
