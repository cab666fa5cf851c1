/*
 * Swaps the port hardware of Device2GRSE6 for 100Fx6097 creators, keeping the inherited port
 * count, names and remap.
 */
using Rensatix.RemapTest;

namespace Rensatix.Devices
{
    class Device200MRSE6 : Device2GRSE6
    {
        public Device200MRSE6()
        {

        }

        public Device200MRSE6(int v)
            : base(v)
        {

        }

        public Device200MRSE6(int v, string con)
            : base(v, con)
        {

        }

        public Device200MRSE6(int v, Connection con)
            : base(v, con)
        {

        }

        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort ret = null;
            // Indexes 0 and 1 cover the inherited ports; any other index yields null.
            switch (idx)
            {
                case 0:
                case 1:
                    ret = new CfgCreatorPort100Fx6097(idx, PortRemap);
                    break;
            }

            return ret;
        }
    }
}
