using System;

namespace Rensatix.Resources
{
    public static class EnumExtensions
    {
        // translated name of an enum value (EnumStrings)
        public static string GetEnumString(this Enum e)
        {
            return Translate.GetEnumString(e);
        }
    }
}
