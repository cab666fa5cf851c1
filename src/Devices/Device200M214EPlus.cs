/*
 * A variant of the 2G-214EPlus that picks PoE 100Tx creators for indexes 0 to 3 according to the
 * firmware Version. It uses a 1000T creator for index 4 and 100Fx creators for indexes 5 and 6,
 * and has its own remap table.
 */
using System;

namespace Rensatix.Devices
{
    /// <summary>
    /// 200М-214ЕPlus V1.0
    /// </summary>
    public class Device200M214EPlus : Device2G214EPlus
    {
        /// <summary>
        /// This constructor will be used by TypeCreator
        /// </summary>
        public Device200M214EPlus() : base() { }
        public Device200M214EPlus(int v) : base(v) { }
        public Device200M214EPlus(int v, string con) : base(v, con) { }
        public Device200M214EPlus(int v, Connection con) : base(v, con) { }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort creator = null;
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    // Version 24 or above takes v024, 20 to 23 takes v020, and anything below 20
                    // the plain creator; for example, Version 22 gets v020.
                    if (Version >= 24)
                        creator = new CfgCreatorPort100TxPoe6097v024(idx, PortRemap);
                    else if (Version >= 20)
                        creator = new CfgCreatorPort100TxPoe6097v020(idx, PortRemap);
                    else
                        creator = new CfgCreatorPort100TxPoe6097(idx, PortRemap);
                    break;
                case 4:
                    creator = new CfgCreatorPort1000T6097(idx, PortRemap);
                    break;
                case 5:
                case 6:
                    creator = new CfgCreatorPort100Fx6097(idx, PortRemap);
                    break;
            }
            return creator;
        }

        protected override int[] PortRemap
        {
            get
            {
                // Seven entries, one for each index 0 to 6: index 4 maps to 10, index 5 keeps 5
                // and index 6 gets 4.
                return new[] { 0, 1, 2, 3, 10, 5, 4 };
            }
        }
    }
}
