/*
 * Extends the base creator's config list with one BusSwitchRseV21Config and binds each of its
 * properties to a program object, handing every other config type back to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class CfgCreatorBusRseV21 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> bc = base.GetConfigs();
            bc.Add(new BusSwitchRseV21Config());
            return bc;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // GetType().Equals matches the exact type only, so a subclass of BusSwitchRseV21Config
            // falls through to the base handler.
            if (c.GetType().Equals(typeof(BusSwitchRseV21Config)))
            {
                var cc = (BusSwitchRseV21Config)c;
                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchRseV21)));
                SetCfgRW(() => cc.DevExpcMap, new PgmGlobal20(typeof(BusDevExpcMap)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
                // DataBits is bound through a PgmGlobal taking 0x5 and int, unlike the three
                // enum-typed PgmGlobal20 bindings above.
                SetCfgRW(() => cc.DataBits, new PgmGlobal(0x5, typeof(int)));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
