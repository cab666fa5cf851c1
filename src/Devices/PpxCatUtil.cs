/*
 * String constants naming the categories that group displayed values.
 */
namespace Rensatix.Devices
{
    // PPX property categories (ValueDisplayCategory)
    public static class PpxCatUtil
    {
        public const string cPoeRead = "PoeRead";
        public const string cInOutMode = "InOutMode";
    }
}
