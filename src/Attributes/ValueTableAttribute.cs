/*
 * Attribute holding one int table number, stored unchanged and exposed through Table.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueTableAttribute : Attribute
    {
        private int table;

        public ValueTableAttribute(int m)
        {
            Table = m;
        }

        public int Table
        {
            get { return table; }
            set { table = value; }
        }
    }
}
