/*
 * Describes a three-port variant of Device200M214E that keeps only the parent's last three ports,
 * P5 to P7. Each port index selects a config creator and hands it the remap table. That table
 * reuses the parent's values 10, 5 and 4 for those same ports.
 */
using System;

namespace Rensatix.Devices
{
    public class Device200M210E : Device200M214E
    {
        public
        Device200M210E() : base() { }
        public Device200M210E(Int32 v) : base(v) { }
        public Device200M210E(Int32 v, string con) : base(v, con) { }
        public Device200M210E(Int32 v, Connection con) : base(v, con) { }

        public override Int32 TotalPorts
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// Index 0 gets the 1000T creator and indices 1 and 2 the 100Fx creator; any other index
        /// yields null.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(Int32 idx)
        {
            CfgCreatorPort result = null;
            switch (idx)
            {
                case 0:
                    result = new CfgCreatorPort1000T6097(idx, PortRemap);
                    break;
                case 1:
                case 2:
                    result = new CfgCreatorPort100Fx6097(idx, PortRemap);
                    break;
            }
            return result;
        }
        protected override string[] PortNames
        {
            get
            {
                return new[] { "P5", "P6", "P7" };
            }
        }


        protected override int[] PortRemap
        {
            get
            {
                return new[] { 10, 5, 4 };
            }
        }
    }
}
