/*
 * Device2G104E4 variant that gives ports 0 to 3 the CfgCreatorPort100TxPoe6097v024 creator and
 * port 4 the 1000X creator. Its constructors only pass the version and connection to the base
 * class.
 */
using System;

namespace Rensatix.Devices
{
    //
    // 2G104E4PESES1
    //
    public class Device2G104E4Plus : Device2G104E4
    {
        public Device2G104E4Plus() { }
        public Device2G104E4Plus(int v) : base(v) { }
        public Device2G104E4Plus(int v, string con) : base(v, con) { }
        public Device2G104E4Plus(int v, Connection con) : base(v, con) { }

        /// <summary>
        /// An index outside 0..4 leaves ret null. Each creator receives the index together with the
        /// PortRemap table.
        /// </summary>
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            switch(idx)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    ret = new CfgCreatorPort100TxPoe6097v024(idx, PortRemap);
                    break;
                case 4:
                    ret = new CfgCreatorPort1000X6097(idx, PortRemap);
                    break;
            }

            return ret;
        }
    }
}
