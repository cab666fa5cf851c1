/*
 * Builds the mini LAN 232 V32 bus config for one bus index and binds its five serial settings to
 * PgmBusSNMP readers/writers at that index. GetConfigs appends the config after the base ones.
 * AddToCfgs then calls SetConfigRW on each config, and this override binds only that exact type.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorBusMiniLan232V32 : CfgCreatorIndex
    {
        public CfgCreatorBusMiniLan232V32(int idx)
            : base(idx)
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            var lcs = base.GetConfigs();

            var cc = new BusMiniLan232V32Config();
            cc.Index = Idx;
            lcs.Add(cc);

            return lcs;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // The exact type test means a subclass, such as the V33 config, is not bound here and
            // falls through to the base.
            if (c.GetType().Equals(typeof(BusMiniLan232V32Config)))
            {
                var cc = (BusMiniLan232V32Config)c;
                SetCfgRW(() => cc.Mode, new PgmBusSNMP(typeof(BusModeLan232MiniV26), Idx));
                SetCfgRW(() => cc.Speed, new PgmBusSNMP(typeof(BusSpeed57k6), Idx));
                // DataBits passes the extra argument 3, while the enum settings give only their
                // value type and the index.
                SetCfgRW(() => cc.DataBits, new PgmBusSNMP(typeof(int), 3, Idx));
                SetCfgRW(() => cc.Parity, new PgmBusSNMP(typeof(BusParity), Idx));
                SetCfgRW(() => cc.StopBits, new PgmBusSNMP(typeof(BusStopBits), Idx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
