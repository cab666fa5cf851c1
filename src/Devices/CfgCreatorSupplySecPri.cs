/*
 * Adds a primary/secondary supply status to the base configuration list and binds its six decimal
 * readings to PgmSupply protocol objects.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class CfgCreatorSupplySecPri : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            // The base list is extended rather than replaced, so the configs from CfgCreator stay
            // first.
            List<BaseConfig> ret = base.GetConfigs();
            

            ret.Add(new SupplyPriSecStatus());


            return ret;
        }

        protected override void SetConfigRW(BaseConfig c)
        {

            if (c.GetType().Equals(typeof(SupplyPriSecStatus)))
            {
                var cc = (SupplyPriSecStatus)c;
                cc.SetReadCache(false);
                // Primary readings use codes 0x00 to 0x02 in average, minimum, maximum order, and
                // the secondary ones repeat that order at 0x10 to 0x12.
                SetCfgRW(() => cc.PrimaryAvg, new PgmSupply(0x00));
                SetCfgRW(() => cc.PrimaryMin, new PgmSupply(0x01));
                SetCfgRW(() => cc.PrimaryMax, new PgmSupply(0x02));

                SetCfgRW(() => cc.SecondaryAvg, new PgmSupply(0x10));
                SetCfgRW(() => cc.SecondaryMin, new PgmSupply(0x11));
                SetCfgRW(() => cc.SecondaryMax, new PgmSupply(0x12));
            }
            else
                base.SetConfigRW(c);
        }

                        
    }
}
