using System;

namespace Rensatix.Attributes
{
    public class ValueIncValueAttribute : Attribute
    {
        private int anv;

        public ValueIncValueAttribute(int m)
        {
            IncValue = m;
        }

        public int IncValue
        {
            get { return anv; }
            set { anv = value; }
        }
    }
}
