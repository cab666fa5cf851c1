/*
 * A type converter whose conversions ignore their input. Converting from any value returns a boxed
 * false, and converting to any type returns null.
 */
using System;
using System.ComponentModel;
using System.Globalization;


namespace Rensatix.Elements
{
    public class ElementId : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return null;
        }
    }
}
