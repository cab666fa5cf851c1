/*
 * A switch variant extending the 2G-214E that chooses a port creator per index. Indexes 0 to 3 get
 * PoE 100Tx creators picked by firmware Version, index 4 a 1000T creator, and indexes 5 and 6
 * 1000X creators; other indexes get null.
 */
using System;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    /// <summary>
    /// Коммутатор 2G-214EPlus
    /// </summary>
    public class Device2G214EPlus : Device2G214E, IIpWatchList
    {
        /// <summary>
        /// This constructor will be used by TypeCreator
        /// </summary>
        public Device2G214EPlus() : base() { }
        public Device2G214EPlus(int v) : base(v) { }
        public Device2G214EPlus(int v, string con) : base(v, con) { }
        public Device2G214EPlus(int v, Connection con) : base(v, con) { }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort creator = null;
            switch (idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    // Thresholds are checked from the highest down: Version 24 or more takes v024,
                    // 20 to 23 takes v020, and lower values the plain creator; for example,
                    // Version 19 gets the plain one.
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
                    creator = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
            }
            return creator;
        }

    }
}
