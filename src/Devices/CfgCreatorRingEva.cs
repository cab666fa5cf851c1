/*
 * Adds a RingIxnerenConfig to the base configuration list and binds its enable flag, master flag
 * and ring id to accessors. Configs of types it does not handle are passed to the base creator.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorRingEva : CfgCreator
    {
        public CfgCreatorRingEva() { }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> bc = base.GetConfigs();
            bc.Add(new RingIxnerenConfig());
            return bc;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(RingIxnerenConfig)))
            {
                RingIxnerenConfig rc = (RingIxnerenConfig)c;
                // The three ring settings map to PgmRingEva indices 0, 1 and 2 in the order
                // enabled, master, ring id.
                SetCfgRW(() => rc.Enabled, new PgmRingEva(0));
                SetCfgRW(() => rc.Master, new PgmRingEva(1));
                SetCfgRW(() => rc.RingId, new PgmRingEva(2));
            }
            else if (c.GetType().Equals(typeof(RingIxnerenStatus)))
            {
                RingIxnerenStatus mc = (RingIxnerenStatus)c;
            }
            else
                base.SetConfigRW(c);
        }
    }
}
