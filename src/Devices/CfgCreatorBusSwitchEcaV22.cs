/*
 * Extends the base config creator with one bus-switch config and binds its four properties to
 * their read/write handlers. The binding runs only for that exact type, and every other config
 * goes back to the base creator.
 */
using System;
using System.Collections.Generic;
namespace Rensatix.Devices {
    class CfgCreatorBusSwitchEcaV22 : CfgCreator {
        public override List<BaseConfig> GetConfigs() {
            var cc = base.GetConfigs();
            cc.Add(new BusSwitchEcaV22Config());
            return cc;
        }
        protected override void SetConfigRW(BaseConfig c) {

            // The match is by exact runtime type rather than is, so a subclass of
            // BusSwitchEcaV22Config falls to the else branch and the base handler.
            if (c.GetType().Equals(typeof(BusSwitchEcaV22Config))) {
                var cc = (BusSwitchEcaV22Config)c;
                SetCfgRW(() => cc.Mode,new PgmGlobal20(typeof(BusModeSwitchEcaV22)));
                SetCfgRW(() => cc.DevExpcMap,new PgmGlobal20(typeof(BusDevExpcMap)));
                SetCfgRW(() => cc.Speed,new PgmGlobal20(typeof(BusSpeed57k6)));
                SetCfgRW(() => cc.DataBits,new PgmGlobal(5,typeof(int)));
            } else {
                base.SetConfigRW(c);
            }

        }
    }
}
