/*
 * Eleven-port device built on Device2G214E. TotalPorts, PortNames and PortRemap all have 11
 * entries, and NewPortCfgCreator picks a creator for each index using the same PortRemap table.
 */
using System;

namespace Rensatix.Devices
{
    // 2G-2.1.7.E: P1..P7 100Tx PoE, P8 PoE only, P9 1000T, P10 and P11 1000X
    public class Device2G217E : Device2G214E
    {
        public Device2G217E() : base() { }
        public Device2G217E(int v) : base(v) { }
        public Device2G217E(int v, string con) : base(v, con) { }
        public Device2G217E(int v, Connection con) : base(v, con) { }

        public override int TotalPorts
        {
            get
            {
                return 11;
            }
        }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    // Indices 0..7 share a creator chosen by Version. Version 20 and above use the
                    // v020 variant; for example, Version 19 falls back to
                    // CfgCreatorPort100TxPoe6097.
                    if (Version >= 20)
                    {
                        ret = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap);
                    }
                    else
                    {
                        ret = new CfgCreatorPort100TxPoe6097(idx, PortRemap);
                    }
                    break;
                case 8:
                    ret = new CfgCreatorPort1000T6097(idx, PortRemap);
                    break;
                case 9:
                case 10:
                    ret = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
            }
            // Index 11 or higher, or a negative index, returns null.
            return ret;
        }

        protected override string[] PortNames
        {
            get
            {
                return new[] { "P1", "P2", "P3", "P4", "P5", "P6", "P7", "P8", "P9", "P10", "P11" };
            }
        }

        protected override int[] PortRemap
        {
            get
            {
                // Indices 0..7 keep their own number, and the last three are reversed, so P9 gets
                // 10 and P11 gets 8.
                return new[] { 0, 1, 2, 3, 4, 5, 6, 7, 10, 9, 8 };
            }
        }
    }
}
