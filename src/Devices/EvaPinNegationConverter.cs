namespace Rensatix.Devices
{
    // EVA pin negation shown as Inverted / Normal
    public class EvaPinNegationConverter : PpxBooleanConverter
    {
        /// <summary>
        /// Only the two labels change. All conversion behaviour comes from PpxBooleanConverter.
        /// </summary>
        protected override string TrueText { get { return "Inverted"; } }
        protected override string FalseText { get { return "Normal"; } }
    }
}
