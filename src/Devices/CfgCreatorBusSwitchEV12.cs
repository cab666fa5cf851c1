/*
 * Creates the EV12 switch bus config and pairs its Mode, Speed and DataBits with PgmGlobal
 * descriptors keyed 1, 3 and 5, delegating other config types to the base creator.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorBusSwitchEV12 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data= base.GetConfigs();
            data.Add(new BusSwitchEV12Config());

            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // Exact-type test; every other config falls through to the base class.
            if (c.GetType().Equals(typeof(BusSwitchEV12Config)))
            {
                BusSwitchEV12Config cc = (BusSwitchEV12Config)c;
                SetCfgRW(() => cc.Mode, new PgmGlobal(1, typeof(BusExpOffsetMode)));
                SetCfgRW(() => cc.Speed, new PgmGlobal(3, typeof(BusSpeed19k2)));
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
            }
            else base.SetConfigRW(c);
        }
    }

}
