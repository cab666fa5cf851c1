/*
 * Creates one RingIxnerenConfig per ring index. GetConfigs stamps it with Idx, and SetConfigRW
 * pairs Enabled, Master and RingId with PgmRingBb descriptors for that Idx, numbered 0 to 2. A
 * RingIxnerenStatus that reaches SetConfigRW has its Status bound to a PgmRingStatus that takes no
 * index.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorRingBb : CfgCreatorIndex
    {
        public CfgCreatorRingBb(int idx) : base(idx)
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data= base.GetConfigs();
            RingIxnerenConfig c = new RingIxnerenConfig();
            c.Index = Idx;
            data.Add(c);
            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // Exact-type dispatch; unmatched types go to the CfgCreatorIndex handler.
            if (c.GetType().Equals(typeof(RingIxnerenConfig)))
            {
                RingIxnerenConfig cc = (RingIxnerenConfig)c;
                SetCfgRW(() => cc.Enabled, new PgmRingBb(Idx,0));
                SetCfgRW(() => cc.Master, new PgmRingBb(Idx, 1));
                SetCfgRW(() => cc.RingId, new PgmRingBb(Idx, 2));

            }
            else if (c.GetType().Equals(typeof(RingIxnerenStatus)))
            {
                RingIxnerenStatus cc = (RingIxnerenStatus)c;
                SetCfgRW(() => cc.Status, new PgmRingStatus());
            }
            else base.SetConfigRW(c);
        }
    }
}
