/*
 * Adds a BusSwitchEcaV24Config to the base config list and binds its four properties to access
 * objects. Any other config type falls through to the base binding.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    class CfgCreatorBusSwitchEcaV24 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> cfgls = base.GetConfigs();

            cfgls.Add(new BusSwitchEcaV24Config());

            return cfgls;
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            // The exact runtime type is compared, so a subclass of BusSwitchEcaV24Config is not
            // handled here and goes to the base.
            if (c.GetType().Equals(typeof(BusSwitchEcaV24Config)))
            {
                var cc = (BusSwitchEcaV24Config)c;
                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchEcaV24)));
                SetCfgRW(() => cc.DevExpcMap, new PgmGlobal20(typeof(BusDevExpcMap)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
                // DataBits uses PgmGlobal with 5 and int. The other three use PgmGlobal20 with
                // their enum type.
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
            }
            else
                base.SetConfigRW(c);
        }

    }
}
