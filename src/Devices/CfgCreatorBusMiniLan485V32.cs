/*
 * Builds the config list for one indexed Lan485 mini V32 bus. GetConfigs appends a
 * BusMiniLan485V32Config, tagged with the creator's index, to the base list. SetConfigRW binds
 * each of that config's properties to a PgmBusSNMP protocol for the same index.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Rensatix.Devices;

namespace Rensatix.Devices
{
    public class CfgCreatorBusMiniLan485V32 : CfgCreatorIndex
    {
        public CfgCreatorBusMiniLan485V32(int idx)
            : base(idx)
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            var lcs = base.GetConfigs();

            var cc = new BusMiniLan485V32Config();
            cc.Index = Idx;
            lcs.Add(cc);

            return lcs;
        }


        protected override void SetConfigRW(BaseConfig c)
        {
            // This is an exact type match, so a subclass of BusMiniLan485V32Config falls through
            // to the base handling.
            if (c.GetType().Equals(typeof(BusMiniLan485V32Config)))
            {
                var cc = (BusMiniLan485V32Config)c;
                SetCfgRW(() => cc.Mode, new PgmBusSNMP(typeof(BusModeLan485MiniV29), Idx));
                SetCfgRW(() => cc.Speed, new PgmBusSNMP(typeof(BusSpeed57k6), Idx));
                // Int properties pass an extra number after the type (3 here, 6 for CheckTimeout).
                // Enum properties pass only their type.
                SetCfgRW(() => cc.DataBits, new PgmBusSNMP(typeof(int), 3, Idx));
                SetCfgRW(() => cc.Parity, new PgmBusSNMP(typeof(BusParity), Idx));
                SetCfgRW(() => cc.StopBits, new PgmBusSNMP(typeof(BusStopBits), Idx));
                SetCfgRW(() => cc.CheckTimeout, new PgmBusSNMP(typeof(int), 6, Idx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
