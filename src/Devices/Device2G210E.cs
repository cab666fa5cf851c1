/*
 * Three-port device built on Device2G214E. It overrides the port count, the names, the remap table
 * and the per-port config creators, so index 0 gets the 1000T creator and indices 1 and 2 get the
 * 1000X creator.
 */
using System;

namespace Rensatix.Devices
{
    // 2G-2.1.0.E: the uplinks of the 2G-2.1.4.E only (P5 1000T, P6 and P7 1000X)
    public class Device2G210E : Device2G214E
    {
        public Device2G210E() : base() { }
        public Device2G210E(int v) : base(v) { }
        public Device2G210E(int v, string con) : base(v, con) { }
        public Device2G210E(int v, Connection con) : base(v, con) { }

        public override int TotalPorts
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Indices outside 0..2 return null.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            switch (idx)
            {
                case 0:
                    ret = new CfgCreatorPort1000T6097(idx, PortRemap);
                    break;
                case 1:
                case 2:
                    ret = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
            }
            return ret;
        }

        protected override string[] PortNames
        {
            get
            {
                return new[] { "P5", "P6", "P7" };
            }
        }

        /// <summary>
        /// Entry i goes to the creator for index i, so P5 gets 10, P6 gets 9 and P7 gets 8.
        /// </summary>
        protected override int[] PortRemap
        {
            get
            {
                return new[] { 10, 9, 8 };
            }
        }
    }
}
