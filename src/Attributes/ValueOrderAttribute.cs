using System;

namespace Rensatix.Attributes
{
    public class ValueOrderAttribute : Attribute
    {
        private int anv;

        public ValueOrderAttribute(int m)
        {
            Order = m;
        }

        public int Order
        {
            get { return anv; }
            set { anv = value; }
        }
    }
}
