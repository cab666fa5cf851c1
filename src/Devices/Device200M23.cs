/*
 * A device model that reuses Device200M14 and changes only which creator builds each port's
 * configuration. Ports 0 to 2 get the 100Tx creator and ports 3 and 4 the 100Fx creator, both
 * given the inherited PortRemap. Any other index returns null, so the caller gets no creator for
 * that port.
 */
using System;

namespace Rensatix.Devices
{
    public class Device200M23 : Device200M14
    {
        public Device200M23()
        {
        }

        public Device200M23(int v, String con)
            : base(v, con)
        {
        }       

        public Device200M23(int v, Connection con)
            : base(v, con)
        {
        }           
     
        protected override CfgCreatorPort NewPortCfgCreator(int idx)
        {
            CfgCreatorPort c = null;

            switch (idx)
            {
                case 0:
                case 1:
                case 2:

                    c = new CfgCreatorPort100Tx8995(idx, PortRemap);

                    break;
                
                case 3:
                case 4:

                    c = new CfgCreatorPort100Fx8995(idx, PortRemap);

                    break;
            }
            
            return c;
        }
    }
}
