/*
 * Pairs an enum value with a display name. Clone makes a shallow copy, so both copies refer to the
 * same boxed Enum value.
 */
using System;

namespace Rensatix.Devices
{
    public class MultiEnum: ICloneable
    {
        Enum _value;
        string _name;

        public Enum Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
