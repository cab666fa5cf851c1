/*
 * Supplies only the two texts; all conversion logic stays in PpxBooleanConverter.
 */
namespace Rensatix.Devices
{
    // bool shown as Enabled / Disabled
    public class EnDisConverter : PpxBooleanConverter
    {
        protected override string TrueText { get { return "Enabled"; } }
        protected override string FalseText { get { return "Disabled"; } }
    }
}
