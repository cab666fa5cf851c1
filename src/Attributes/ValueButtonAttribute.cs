/*
 * Attribute that attaches one ValueButtonEnum value to a member; the constructor stores it and
 * ButtonEnum reads or replaces it.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueButtonAttribute : Attribute
    {
        private ValueButtonEnum buttonEnum;

        public ValueButtonAttribute(ValueButtonEnum b)
        {
            ButtonEnum = b;
        }

        public ValueButtonEnum ButtonEnum
        {
            get { return buttonEnum; }
            set { buttonEnum = value; }
        }
    }
}
