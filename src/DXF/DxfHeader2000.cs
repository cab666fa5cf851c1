/*
 * Builds a DXF header section with two header variables, the drawing version in AcadVer and the
 * insertion units in InsUnits. The constructor gives both a default, and callers can change them
 * before export. GetDxfLines asks a fixed sequence of small helper objects for their lines and
 * appends them in call order.
 */
using System.Collections.Generic;
using System.Linq;
using Rensatix.Devices;

namespace Rensatix.DXF
{
    class DxfHeader2000 : DxfHeaderBase
    {
        #region Fields
        private AcadVer2000 m_acadVer;
        private InsUnits2000 m_insUnits;
        #endregion

        #region Constructors
        /// <summary>
        /// Defaults apply until a caller assigns other values; GetDxfLines reads the properties
        /// only when it is called.
        /// </summary>
        public DxfHeader2000()
            : base()
        {
            AcadVer = AcadVer2000.AutoCAD2000;
            InsUnits = InsUnits2000.Milimeters;
        }
        #endregion

        #region Properties
        public AcadVer2000 AcadVer
        {
            get { return m_acadVer; }
            set { m_acadVer = value; }
        }

        public InsUnits2000 InsUnits
        {
            get { return m_insUnits; }
            set { m_insUnits = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The order matters: each header variable's name block must come directly before its value
        /// block, and the whole sequence must stay between the section opener and the
        /// end-of-section lines.
        /// </summary>
        public override string[] GetDxfLines()
        {
            List<string> lines = new List<string>();
            lines.AddRange(new DxfGCSection().GetLines());
            lines.AddRange(new DxfGCHeader().GetLines());
            lines.AddRange(new DxfGCHeaderVar("ACADVER").GetLines());
            lines.AddRange(new DxfGCAcadVer2000(AcadVer).GetLines());
            lines.AddRange(new DxfGCHeaderVar("INSUNITS").GetLines());
            lines.AddRange(new DxfGCInsUnits2000(InsUnits).GetLines());
            lines.AddRange(new DxfGCEndSec().GetLines());
            return lines.ToArray();
        }

        #endregion
    }
}
