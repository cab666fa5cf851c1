/*
 * Declares a device type that adds nothing to Device2G104E4: each of its four constructors passes
 * its arguments straight to the matching base constructor.
 */
namespace Rensatix.Devices {
    using System.Xml.Serialization;
    using System.Linq.Expressions;

    using Rensatix;
    using Rensatix.Attributes;

    public class Device2G104E5 : Device2G104E4 {
        public Device2G104E5():base() { }
        public Device2G104E5(int v) : base(v) { }
        public Device2G104E5(int v, string con) :base(v, con) { }
        public Device2G104E5(int v, Connection con) : base(v, con) { }
    }
}
