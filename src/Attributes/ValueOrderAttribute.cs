/*
 * Attribute holding one int order value, stored as given; nothing checks for duplicate orders.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueOrderAttribute : Attribute
    {
        private int order;

        public ValueOrderAttribute(int m)
        {
            Order = m;
        }

        public int Order
        {
            get { return order; }
            set { order = value; }
        }
    }
}
