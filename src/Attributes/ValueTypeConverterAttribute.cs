using System;

namespace Rensatix.Attributes
{
    // TypeConverter that turns the property value into its PPX text
    public class ValueTypeConverterAttribute : Attribute
    {
        private Type converter;

        public ValueTypeConverterAttribute(Type t)
        {
            ConverterType = t;
        }

        public Type ConverterType
        {
            get { return converter; }
            set { converter = value; }
        }
    }
}
