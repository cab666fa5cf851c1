/*
 * Converts bool values to and from display texts for property grids. ConvertTo turns a bool into
 * TrueText or FalseText, and ConvertFrom matches trimmed input against the same texts ignoring
 * case. Anything else goes to BooleanConverter, so a subclass that overrides the two text
 * properties changes the wording in both directions at once.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Rensatix.Devices
{
    // bool shown as Yes / No; the texts of the other PPX bool converters come from TrueText/FalseText
    public class PpxBooleanConverter : BooleanConverter
    {
        protected virtual string TrueText { get { return "Yes"; } }
        protected virtual string FalseText { get { return "No"; } }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool)
            {
                return (bool)value ? TrueText : FalseText;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string s = ((string)value).Trim();
                // Example: " yes " trims to "yes" and matches "Yes" ignoring case, giving true;
                // text that matches neither, such as "True", is left to the base converter.
                if (s.Equals(TrueText, StringComparison.OrdinalIgnoreCase)) return true;
                if (s.Equals(FalseText, StringComparison.OrdinalIgnoreCase)) return false;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new bool[] { true, false });
        }
    }
}
