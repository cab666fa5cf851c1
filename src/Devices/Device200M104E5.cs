/*
 * Device class that adds nothing to Device200M104E4; each constructor passes its arguments
 * straight to it.
 */
using System;

namespace Rensatix.Devices
{
    public class Device200M104E5 : Device200M104E4
    {
        public Device200M104E5() : base() { }

        public Device200M104E5(Int32 v) : base(v) { }

        public Device200M104E5(Int32 v, String con) : base(v, con) { }

        public Device200M104E5(Int32 v, Connection con) : base(v, con) { }
    }
}
