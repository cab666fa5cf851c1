using System;

namespace Rensatix.Attributes
{
    public class ValueMinValueAttribute : Attribute
    {
        private int anv;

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
            get { return anv; }
            set { anv = value; }
        }
    }
}
