/*
 * Three-port variant of Device2G214E that overrides the port count, names, remap and creator
 * choice.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class Device2G201E : Device2G214E
    {
        public Device2G201E() : base() { }
        public Device2G201E(int v) : base(v) { }
        public Device2G201E(int v, string con) : base(v, con) { }
        public Device2G201E(int v, Connection con) : base(v, con) { }

        // ポート数 3ポート
        public override int TotalPorts { get { return 3;} }

        /// <summary>
        /// Port 0 gets a PoE 100Tx creator, of the v020 type from Version 20. Ports 1 and 2 get
        /// 1000X creators.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort creator = null;
            switch (idx)
            {
                case 0:
                    if (Version >= 20)
                    {
                        creator = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap);
                    }
                    else
                    {
                        creator = new CfgCreatorPort100TxPoe6097(idx, PortRemap);
                    }
                    break;
                case 1:
                case 2:
                    creator = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
                // Any index beyond 2 returns a null creator.
                default:
                    break;
            }
            return creator;
        }

        protected override string[] PortNames { get { return new[] { "P1", "P6","P7"}; } }
        /// <summary>
        /// The second and third listed ports, P6 and P7, map to hardware indices 9 and 8, in that
        /// reversed order.
        /// </summary>
        protected override int[] PortRemap { get { return new int[] { 0, 9, 8 }; } }

    }
}
