/*
 * Turns the inherited Device2G214E layout into a device with three inputs, one output and six
 * ports. InitConfig removes the inherited bus config and adds a switch bus creator chosen by
 * Version. The port overrides map six port indexes onto two creator types, with names and remap
 * values kept as parallel six-entry arrays.
 */
namespace Rensatix.Devices
{
    using System.Linq;

    public class Device2G204ECB : Device2G214E
    {
        public Device2G204ECB()
        {
        }

        public Device2G204ECB(int v)
            : base(v)
        {
        }

        public Device2G204ECB(int v, string con)
            : base(v, con)
        {
        }

        public Device2G204ECB(int v, Connection con)
            : base(v, con)
        {
        }

        protected override void InitConfig()
        {
            base.InitConfig();

            // Single throws unless exactly one BusBaseConfig exists. Below version 22 nothing
            // replaces it, so those devices get no bus config from this method.
            Configs.Remove(Configs.OfType<BusBaseConfig>().Single());

            // For example, version 41 or later takes EV41, and versions 22 to 40 take EV22.
            if (Version >= 41)
            {
                CfgCreatorBusSwitchEV41 cfgBus1 = new CfgCreatorBusSwitchEV41();
                AddFromCreator(cfgBus1);
            }
            else if (Version >= 22)
            {
                CfgCreatorBusSwitchEV22 cfgBus1 = new CfgCreatorBusSwitchEV22();
                AddFromCreator(cfgBus1);
            }
        }

        protected override int TotalInputsDev
        {
            get
            {
                return 3;
            }
        }

        protected override int TotalOutputsDev
        {
            get
            {
                return 1;
            }
        }


        public override int TotalPorts { get { return 6; } }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort cfg = null;

            // Indexes 0 to 3 (names P1 to P4, remap 0 to 3) use the PoE creator. Indexes 4 and 5
            // (names P6 and P7, remap 8 and 9) use the 1000X creator.
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3: cfg = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap); break;
                case 4:
                case 5: cfg = new CfgCreatorPort1000X6097(idx, PortRemap); break;
            }

            return cfg;
        }

        protected override string[] PortNames
        {
            get
            {
                string[] pn = new string[]
                {
                    "P1", "P2", "P3", "P4", "P6", "P7"
                };

                return pn;
            }
        }

        protected override int[] PortRemap
        {
            get
            {
                int[] pr = new int[]
                {
                    0, 1, 2, 3, 8, 9
                };

                return pr;
            }
        }
    }
}
