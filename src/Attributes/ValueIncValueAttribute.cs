/*
 * Attribute holding one int step value, stored as given by the constructor and exposed through
 * IncValue.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueIncValueAttribute : Attribute
    {
        private int incValue;

        public ValueIncValueAttribute(int m)
        {
            IncValue = m;
        }

        public int IncValue
        {
            get { return incValue; }
            set { incValue = value; }
        }
    }
}
