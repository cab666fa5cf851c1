/*
 * Supplies only the two texts to PpxBooleanConverter, keeping the base conversion logic.
 */
namespace Rensatix.Devices
{
    // bool shown as Changed / Unchanged
    public class ChangedConverter : PpxBooleanConverter
    {
        protected override string TrueText { get { return "Changed"; } }
        protected override string FalseText { get { return "Unchanged"; } }
    }
}
