/*
 * A three-port variant of the 2G-230E that builds the parent's configs and then removes its bus
 * config. It declares no device inputs or outputs. Its ports are named P5 to P7 and map to remap
 * values 3, 4 and 5, with one 1000T creator and two 1000X 6165 creators.
 */
using System.Linq;

namespace Rensatix.Devices
{
    // 2G-210EBT
    class Device2G210EBT : Device2G230E {
        /// <summary>
        /// This constructor will be used by TypeCreator
        /// </summary>
        public Device2G210EBT() : base() { }
        public Device2G210EBT(int v) : base(v) { }
        public Device2G210EBT(int v, string con) : base(v, con) { }
        public Device2G210EBT(int v, Connection con) : base(v, con) { }

        protected override void InitConfig()
        {
            // The base must run first so that the bus config exists. Single throws unless exactly
            // one BusBaseConfig is present, and only that one object is removed.
            base.InitConfig();
            // remove bus config
            Configs.Remove(Configs.OfType<BusBaseConfig>().Single());
        }

        public override int TotalPorts
        {
            get { return 3; }
        }

        protected override int TotalInputsDev
        {
            get { return 0; }
        }

        protected override int TotalOutputsDev
        {
            get { return 0; }
        }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort creator = null;
            switch (idx)
            {
                case 0:
                    creator = new CfgCreatorPort1000T6165(idx, PortRemap);
                    break;
                case 1:
                case 2:
                    creator = new CfgCreatorPort1000X6165(idx, PortRemap);
                    break;
            }
            return creator;
        }

        protected override string[] PortNames
        {
            get { return new[] { "P5", "P6", "P7" }; }
        }

        protected override int[] PortRemap
        {
            get
            {
                return new[] { 3, 4, 5 };
            }
        }
    }
}
