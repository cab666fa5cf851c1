/*
 * Attribute holding an int count of decimal places, stored as given by the constructor; nothing
 * checks its range.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueDecimalPointAttribute : Attribute
    {
        private int decimalPlaces;

        public ValueDecimalPointAttribute(int m)
        {
            DecimalPlaces = m;
        }

        public int DecimalPlaces
        {
            get { return decimalPlaces; }
            set { decimalPlaces = value; }
        }
    }
}
