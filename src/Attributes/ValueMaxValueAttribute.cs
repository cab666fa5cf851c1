using System;

namespace Rensatix.Attributes
{
    public class ValueMaxValueAttribute : Attribute
    {
        private int anv;

        public ValueMaxValueAttribute(int m)
        {
            MaxValue = m;
        }

        public ValueMaxValueAttribute(long m)
        {
            MaxValue = (int)m;
        }

        public int MaxValue
        {
            get { return anv; }
            set { anv = value; }
        }
    }
}
