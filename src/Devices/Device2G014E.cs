/*
 * Describes a five-port variant of Device2G214E. It removes the ring configuration and status
 * entries that the base class adds. It also supplies its own port count, port names, hardware
 * remap and per-port configuration creators. Ports P1 to P4 share one creator family chosen by
 * Version, and P5 uses a different creator.
 */
using System.Collections.Generic;
using System.Linq;
using Rensatix.Resources;
using Rensatix.Properties;

namespace Rensatix.Devices
{
    public class Device2G014E : Device2G214E
    {
        public Device2G014E() { }
        public Device2G014E(int v) : base(v) { }
        public Device2G014E(int v, string con) : base(v, con) { }
        public Device2G014E(int v, Connection con) : base(v, con) { }


        protected override void InitConfig()
        {
            base.InitConfig();
            /// no Ringy	
            Configs.Remove(Configs.OfType<RingIxnerenConfig>().Single());
            Configs.Remove(Configs.OfType<RingIxnerenStatus>().Single());

            if (Configs.OfType<RingTrapTableConfig>().Count() == 1)
            {
                Configs.Remove(Configs.OfType<RingTrapTableConfig>().Single());
            }
        }

        public override int TotalPorts
        {
            get { return 5; }
        }
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            // Indices 0 to 3 pick a creator by Version, with 20 and above getting the v020
            // variant; index 4 gets the 1000T creator, and any other index returns null.
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    if (Version >= 20)
                    {
                        ret = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap);
                    }
                    else
                    {
                        ret = new CfgCreatorPort100TxPoe6097(idx, PortRemap);
                    }
                    break;
                case 4: ret = new CfgCreatorPort1000T6097(idx, PortRemap); break;
            }
            return ret;
        }
        protected override string[] PortNames
        {
            get
            {
                string[] names = { "P1", "P2", "P3", "P4", "P5" };
                return names;
            }
        }
        protected override int[] PortRemap
        {

            get
            {
                // The index is the port position and the value its hardware number, so P5 maps to
                // 10. Each get returns a fresh array.
                int[] pmap = { 0, 1, 2, 3,  10 };
                return pmap;

            }
        }
    }
}
