/*
 * Maps the six ports of the device to port config creators. Indexes 0 to 3 get 100 TX PoE
 * creators, and 4 and 5 get 100 FX creators. Each creator receives the PortRemap table, and any
 * other index yields null.
 */
namespace Rensatix.Devices
{
    // 200M-2.0.4.ECA: the ports of the 200M-2.0.4.ECB, with the ECA serial bus
    public class Device200M204ECA : Device2G204ECA
    {
        public Device200M204ECA() : base() { }

        public Device200M204ECA(int v) : base(v) { }

        public Device200M204ECA(int v, string con) : base(v, con) { }

        public Device200M204ECA(int v, Connection con) : base(v, con) { }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort p = null;
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                // The cases from 0 fall through to 3, so all four share one creator type.
                case 3: p = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap); break;
                case 4:
                case 5: p = new CfgCreatorPort100Fx6097(idx, PortRemap); break;
            }

            return p;
        }

        protected override int[] PortRemap
        {
            // Entry i is the remapped number of port i, so ports 4 and 5 map to 6 and 7. A new
            // array is built on each read.
            get { return new int[] { 0, 1, 2, 3, 6, 7 }; }
        }
    }
}
