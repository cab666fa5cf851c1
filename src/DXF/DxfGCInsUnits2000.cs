/*
 * Group code 70 whose value is the numeric text form of an InsUnits2000 choice. It defaults to
 * millimetres when built without arguments.
 */
namespace Rensatix.DXF
{
    class DxfGCInsUnits2000 : DxfGC
    {

        public InsUnits2000 Units;

        public DxfGCInsUnits2000(InsUnits2000 units)
        {
            Units = units;
        }
        public DxfGCInsUnits2000()
            : this(InsUnits2000.Milimeters)
        {
        }

        public override int Code
        {
            get
            {
                return 70;
            }
        }
        public override string Value
        {
            get
            {
                // Maps the six listed units to "0" through "5", e.g. Feet gives "2" and Milimeters
                // "4". Any other enum value gives an empty string.
                switch (Units)
                {
                    case InsUnits2000.Unitless: return "0";
                    case InsUnits2000.Inches: return "1";
                    case InsUnits2000.Feet: return "2";
                    case InsUnits2000.Miles: return "3";
                    case InsUnits2000.Milimeters: return "4";
                    case InsUnits2000.Centimeters: return "5";
                    default: return "";
                }
            }
        }
    }
}
