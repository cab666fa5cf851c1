/*
 * Holds an int maximum; the second constructor accepts a long and narrows it to int.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueMaxValueAttribute : Attribute
    {
        private int maxValue;

        public ValueMaxValueAttribute(int m)
        {
            MaxValue = m;
        }

        public ValueMaxValueAttribute(long m)
        {
            // Without overflow checking, this cast keeps only the low 32 bits, so 4294967295L
            // becomes -1.
            MaxValue = (int)m;
        }

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
    }
}
