/*
 * Subclass of Device2G104E4Plus that adds nothing; its four constructors pass the version and
 * connection through unchanged.
 */
using System;

namespace Rensatix.Devices
{
    //
    // 2G104E4PES2
    //
    public class Device2G104E5Plus : Device2G104E4Plus
    {
        public Device2G104E5Plus() { }
        public Device2G104E5Plus(int v) : base(v) { }
        public Device2G104E5Plus(int v, string con) : base(v, con) { }
        public Device2G104E5Plus(int v, Connection con) : base(v, con) { }
    }
}
