/*
 * Describes a seven-port device, P1 to P7, by choosing for each port index the creator that builds
 * its configuration. Every creator receives the index together with PortRemap. The PortRemap entry
 * at that index is the value the device uses for that port, for example 10 for index 4.
 */
using System;

namespace Rensatix.Devices
{
    public class Device200M214E : Device2G214E
    {
        public Device200M214E() : base() { }
        public Device200M214E(Int32 v) : base(v) { }
        public Device200M214E(Int32 v, string con) : base(v, con) { }
        public Device200M214E(Int32 v, Connection con) : base(v, con) { }

        public override Int32 TotalPorts
        {
            get
            {
                return 7;
            }
        }


        protected override void InitConfig()
        {
            base.InitConfig();
        }

        protected override CfgCreatorPort NewPortCfgCreator(Int32 idx)
        {
            CfgCreatorPort result = null;
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    // Ports 0 to 3 use the v020 creator once Version is 20 or more; version 19
                    // still gets the older one.
                    if (Version >= 20)
                    {
                        result = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap);
                    }
                    else
                    {
                        result = new CfgCreatorPort100TxPoe6097(idx, PortRemap);
                    }
                    break;
                case 4:
                    result = new CfgCreatorPort1000T6097(idx, PortRemap);
                    break;
                case 5:
                case 6:
                    result = new CfgCreatorPort100Fx6097(idx, PortRemap);
                    break;
            }
            // An index outside 0 to 6 matches no case and returns null.
            return result;
        }

        protected override string[] PortNames
        {
            get
            {
                return new[] { "P1", "P2", "P3", "P4", "P5", "P6", "P7" };
            }
        }

        protected override int[] PortRemap
        {
            get
            {
                return new[] { 0, 1, 2, 3, 10, 5, 4 };
            }
        }
    }
}
