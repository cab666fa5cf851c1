/*
 * Shows an enum value as the text Translate.GetEnumString returns for it. Parsing scans every
 * value of the enum type for that text, and all other conversions go to EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Rensatix.Resources;

namespace Rensatix.Devices
{
    // enum shown by its translated name (EnumStrings)
    public class PpxEnumConverter : EnumConverter
    {
        public PpxEnumConverter(Type t) : base(t)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Enum)
            {
                return Translate.GetEnumString((Enum)value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                foreach (Enum e in Enum.GetValues(EnumType))
                {
                    // The comparison is exact and case-sensitive, and the first match wins, so two
                    // values sharing a text both parse to the one earlier in GetValues order.
                    if (Translate.GetEnumString(e).Equals((string)value)) return e;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
