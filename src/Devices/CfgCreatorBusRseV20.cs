/*
 * Adds one RSE V20 switch bus config and binds mode, DevExpcMap and speed to PgmGlobal20 by their
 * value types, and data bits to PgmGlobal at 5. Any other config type is passed to the base
 * binder.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorBusRseV20 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();

            l.Add(new BusSwitchRseV20Config());
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(BusSwitchRseV20Config)))
            {
                BusSwitchRseV20Config cc = (BusSwitchRseV20Config)c;

                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchRseV20)));
                SetCfgRW(() => cc.DevExpcMap, new PgmGlobal20(typeof(BusDevExpcMap)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
                // Data bits are an int at PgmGlobal offset 5, the same binding the other switch
                // bus creators use.
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
