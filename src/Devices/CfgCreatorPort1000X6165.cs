/*
 * Port creator that reuses its parent's port setup but produces a PortStatus1000X status object
 * and binds its Link property to a register switch.
 */
using System;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class CfgCreatorPort1000X6165 : CfgCreatorPort6097
    {
        public CfgCreatorPort1000X6165(int idx, int[] remap)
            : base(idx, remap)
        {
        }

        protected override PortBaseStatus NewStatus()
        {
            return new PortStatus1000X();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(PortStatus1000X)))
            {
                var cc = (PortStatus1000X)c;
                // Called before the binding, on this status object only.
                cc.SetReadCache(false);
                // The register number is 16 plus the port's offset, so an offset of 2 gives
                // register 18; the remaining arguments are 0 and 11.
                SetCfgRW(() => cc.Link, new PgmRegSwitch(16 + GetPortOffset(PortIndex), 0, 11));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
