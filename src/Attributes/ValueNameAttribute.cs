/*
 * Attribute holding a single name string, stored unchanged and exposed through a settable Name.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueNameAttribute : Attribute
    {
        private string name;

        public ValueNameAttribute(string n)
        {
            Name = n;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
