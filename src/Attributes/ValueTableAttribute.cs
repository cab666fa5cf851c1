using System;

namespace Rensatix.Attributes
{
    public class ValueTableAttribute : Attribute
    {
        private int anv;

        public ValueTableAttribute(int m)
        {
            Table = m;
        }

        public int Table
        {
            get { return anv; }
            set { anv = value; }
        }
    }
}
