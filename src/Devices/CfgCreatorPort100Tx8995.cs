/*
 * Specialises the 8995 port creator for 100Tx ports. NewStatus and NewControl supply
 * PortStatus100Tx and PortControl100TxConfig, and SetConfigRW pairs their fields with PgmRegPhy
 * descriptors addressed through GetPortOffset(PortIndex). The type tests in SetConfigRW must name
 * the same exact types the factories return, or those objects fall through to the base creator's
 * bindings.
 */
using System;

namespace Rensatix.Devices
{
    public class CfgCreatorPort100Tx8995 : CfgCreatorPort8995
    {
        public CfgCreatorPort100Tx8995(int idx, int[] remap) : base(idx,remap)
        {
        }

        protected override PortBaseStatus NewStatus()
        {
            return new PortStatus100Tx();
        }

        protected override PortControlBaseConfig NewControl()
        {
            return new PortControl100TxConfig();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(PortStatus100Tx)))
            {
                PortStatus100Tx cc = (PortStatus100Tx)c;
                // Read caching is turned off for the status object only, before any of its fields
                // are bound. The control object is not touched here.
                cc.SetReadCache(false);
                SetCfgRW(() => cc.Link, new PgmRegPhy(GetPortOffset(PortIndex), 1, 2));
                SetCfgRW(() => cc.AnDone, new PgmRegPhy(GetPortOffset(PortIndex), 1, 5));
                SetCfgRW(() => cc.Mdi, new PgmRegPhy(GetPortOffset(PortIndex), 17, 6));
                // Speed here and ForcedSpeed below use dedicated descriptor types that take only
                // the port offset instead of two extra numbers.
                SetCfgRW(() => cc.Speed, new PgmRegPhyStatus100TxSpeed(GetPortOffset(PortIndex)));
            }else if (c.GetType().Equals(typeof(PortControl100TxConfig)))
            {
                PortControl100TxConfig cc = (PortControl100TxConfig)c;
                SetCfgRW(() => cc.AutoMdi, new PgmRegPhy(GetPortOffset(PortIndex), 16, 5));
                SetCfgRW(() => cc.ForcedMdi, new PgmRegPhy(GetPortOffset(PortIndex), 16, 4));
                SetCfgRW(() => cc.AutoNeg, new PgmRegPhy(GetPortOffset(PortIndex),0,12));
                SetCfgRW(() => cc.ForcedSpeed, new PgmRegPhyControl100TxSpeed(GetPortOffset(PortIndex)));
                SetCfgRW(() => cc.Advertise100Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 8));
                SetCfgRW(() => cc.Advertise100Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 7));
                SetCfgRW(() => cc.Advertise10Fdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 6));
                SetCfgRW(() => cc.Advertise10Hdx, new PgmRegPhy(GetPortOffset(PortIndex), 4, 5));

            }
            else base.SetConfigRW(c);
        }
    }
}
