/*
 * Emits a RingIxnerenConfig and a RingIxnerenStatus, in that order, and binds them. The config's
 * Enabled, Master and RingId map to PgmRegSwitch descriptors on 30, and the status's Status maps
 * to a PgmRingStatus.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorRingIxneren : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data= base.GetConfigs();

            data.Add(new RingIxnerenConfig());
            data.Add(new RingIxnerenStatus());

            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(RingIxnerenConfig)))
            {
                RingIxnerenConfig cc = (RingIxnerenConfig)c;
                SetCfgRW(() => cc.Enabled, new PgmRegSwitch(30, 0, (int)0));
                SetCfgRW(() => cc.Master, new PgmRegSwitch(30, 2, (int)0));
                // RingId uses the four-argument form and passes both 3 and 7, where the other two
                // fields pass a single second number.
                SetCfgRW(() => cc.RingId, new PgmRegSwitch(30, 3,7, (int)0));

            }else if (c.GetType().Equals(typeof(RingIxnerenStatus)))
            {
                RingIxnerenStatus cc = (RingIxnerenStatus)c;
                SetCfgRW(() => cc.Status, new PgmRingStatus());
            }else base.SetConfigRW(c);
        }
    }
}
