/*
 * Adds one EV50 switch bus config and binds mode and speed to PgmGlobal20, data bits to PgmGlobal
 * at 5, and the check timeout to PgmBusFeatures. Configs of other types go to the base binder.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorBusSwitchEV50 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();

            l.Add(new BusSwitchEV50Config());
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(BusSwitchEV50Config)))
            {
                BusSwitchEV50Config cc = (BusSwitchEV50Config)c;

                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchEV50)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
                // Only CheckTimeout is read and written through PgmBusFeatures, with the arguments
                // 1 and 0.
                SetCfgRW(() => cc.CheckTimeout, new PgmBusFeatures(1, 0));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
