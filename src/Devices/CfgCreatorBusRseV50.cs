/*
 * Adds a BusSwitchRseV50Config to the base config list and binds its four properties in
 * SetConfigRW. Other config types fall through to the base handler.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorBusRseV50 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();

            l.Add(new BusSwitchRseV50Config());
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(BusSwitchRseV50Config)))
            {
                BusSwitchRseV50Config cc = (BusSwitchRseV50Config)c;

                // Mode and Speed use PgmGlobal20 built from a type, while DataBits uses PgmGlobal
                // with code 5 and int as its value type.
                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchRseV50)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
                SetCfgRW(() => cc.CheckTimeout, new PgmBusFeatures(1, 0));      // 0b00000001, 0x0000
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
