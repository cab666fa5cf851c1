/*
 * Adds a SupplyPriSecStatus to the base list and, in SetConfigRW, binds its six average, minimum
 * and maximum readings to PgmSupply16 codes. Other config types go to the base handler.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorSupplyPriSec16 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();

            l.Add(new SupplyPriSecStatus());
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(SupplyPriSecStatus)))
            {
                SupplyPriSecStatus cc = (SupplyPriSecStatus)c;
                // SetReadCache(false) is called on the config before any of its properties is
                // bound.
                cc.SetReadCache(false);
                SetCfgRW(() => cc.PrimaryAvg, new PgmSupply16(16));
                SetCfgRW(() => cc.PrimaryMin, new PgmSupply16(17));
                SetCfgRW(() => cc.PrimaryMax, new PgmSupply16(18));
                // Secondary codes 32 to 34 follow the same avg, min, max order as primary codes 16
                // to 18.
                SetCfgRW(() => cc.SecondaryAvg, new PgmSupply16(32));
                SetCfgRW(() => cc.SecondaryMin, new PgmSupply16(33));
                SetCfgRW(() => cc.SecondaryMax, new PgmSupply16(34));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
