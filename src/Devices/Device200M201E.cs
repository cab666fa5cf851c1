/*
 * Three-port device model built on Device200M214E. It reports 3 ports, gives them names, maps each
 * to a position through PortRemap, and chooses a port creator for each index. All four
 * constructors pass their arguments straight to the base.
 */
using System;

namespace Rensatix.Devices
{
	public class Device200M201E : Device200M214E
	{
		public Device200M201E() : base()
		{
		}

        public Device200M201E(int v) : base(v)
        {

        }

        public Device200M201E(int v, string con) : base(v, con)
        {

        }

        public Device200M201E( int v, Connection con) : base(v, con)
        {

        }

        public override int TotalPorts
        {
            get
            {
                return 3;
            }
        }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort cfg = null;
            // Port 0 gets a PoE creator chosen by Version, where 20 or above selects the v020
            // class; ports 1 and 2 share the Fx creator; any other index returns null.
            switch (idx)
            {
                case 0:
                    if (this.Version >= 20)
                        cfg = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap);
                    else
                        cfg = new CfgCreatorPort100TxPoe6097(idx, PortRemap);
                    break;
                case 1:
                case 2:
                    cfg = new CfgCreatorPort100Fx6097(idx, PortRemap);
                    break;
                default:
                    cfg = null;
                    break;
            }
            return cfg;
        }

        protected override string[] PortNames
        {
            get
            {
                string[] names = new string[] { "P1", "P6", "P7" };
                return names;
            }
        }

        /// <summary>
        /// Entries line up by position with PortNames: P1 maps to 0, P6 to 5 and P7 to 4. Both
        /// arrays are rebuilt on every access.
        /// </summary>
        protected override int[] PortRemap
        {
            get
            {
                int[] remap = new int[3];
                remap[0] = 0;
                remap[1] = 5;
                remap[2] = 4;
                return remap;
            }
        }
    }
}
