/*
 * Adds a BusSwitchEV14Config to the base config list and binds its Mode, Speed and DataBits to
 * PgmGlobal accessors at offsets 1, 3 and 5, each told the value type to convert. Any other config
 * is passed to the base creator.
 */
using System;
using System.Collections.Generic;
namespace Rensatix.Devices
{
    public class CfgCreatorBusSwitchEV14 : CfgCreator
    {

        public override List<Rensatix.Devices.BaseConfig> GetConfigs()
        {
            List<BaseConfig> cfgs = base.GetConfigs();
            cfgs.Add(new BusSwitchEV14Config());

            return cfgs;
        }

        protected override void SetConfigRW(Rensatix.Devices.BaseConfig c)
        {
            // The match is on the exact type, so a subclass of BusSwitchEV14Config goes to the
            // base handler instead.
            if (c.GetType().Equals(typeof(BusSwitchEV14Config)))
            {
                BusSwitchEV14Config cc = (BusSwitchEV14Config)c;
                // 1.Mode
                SetCfgRW(() => cc.Mode, new PgmGlobal(1, typeof(BusExpOffsetMode)));

                // 3.Speed
                SetCfgRW(() => cc.Speed, new PgmGlobal(3, typeof(BusSpeed57k6)));

                // 5.DataBits
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
            }
            else base.SetConfigRW(c);
        }

    }

}
