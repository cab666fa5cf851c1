/*
 * Attribute holding a lower bound for a config property. Both constructors store it as int, so the
 * long overload narrows its argument with an unchecked cast.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueMinValueAttribute : Attribute
    {
        private int minValue;

        public ValueMinValueAttribute(int m)
        {
            MinValue = m;
        }

        public ValueMinValueAttribute(long m)
        {
            MinValue = (int)m;
        }

        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }
    }
}
