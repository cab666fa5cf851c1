/*
 * Holds a 3D coordinate; the two-argument constructor sets Z to 0.
 */
namespace Rensatix.DXF 
{
    using System.Collections.Generic;
    using System.Linq;

    struct DxfPoint
    {
        private double X;
        private double Y;
        private double Z;

        public DxfPoint(double x, double y)
        {
            this.X = x;
            this.Y = y;
            this.Z = 0;
        }

        public DxfPoint(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        /// <summary>
        /// Writes X, Y and Z under code, code plus 10 and code plus 20. For code 10 that gives
        /// group codes 10, 20 and 30, each as its own code/value line pair.
        /// </summary>
        public string[] GetDxfLines(int code)
        {
            var lines = new List<string>();

            lines.AddRange((new DxfGCUni(code, X)).GetLines());
            lines.AddRange((new DxfGCUni(code + 10, Y)).GetLines());
            lines.AddRange((new DxfGCUni(code + 20, Z)).GetLines());

            return lines.ToArray();
        }
    }
}
