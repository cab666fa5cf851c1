using System;

namespace Rensatix.Attributes
{
    public class ValueDecimalPointAttribute : Attribute
    {
        private int anv;

        public ValueDecimalPointAttribute(int m)
        {
            DecimalPlaces = m;
        }

        public int DecimalPlaces
        {
            get { return anv; }
            set { anv = value; }
        }
    }
}
