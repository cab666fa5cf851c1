/*
 * A group with code 1 whose value is the version string for an AcadVer2000 value.
 */
namespace Rensatix.DXF
{
    class DxfGCAcadVer2000 : DxfGC
    {
        public AcadVer2000 AcadVer;

        public DxfGCAcadVer2000(AcadVer2000 ver)
        {
            AcadVer = ver;
        }

        public override int Code
        {
            get { return 1; }
        }

        public override string Value
        {
            get
            {
                // R11 and R12 share the same string. Any value not listed gives an empty value
                // line.
                switch (AcadVer)
                {
                    case AcadVer2000.R10: return "AC1006";
                    case AcadVer2000.R11: return "AC1009";
                    case AcadVer2000.R12: return "AC1009";
                    case AcadVer2000.R13: return "AC1012";
                    case AcadVer2000.R14: return "AC1014";
                    case AcadVer2000.AutoCAD2000: return "AC1015";
                    default: return "";
                }
            }
        }
    }
}
