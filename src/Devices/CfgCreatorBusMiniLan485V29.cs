/*
 * Adds one mini LAN 485 V29 bus config. It binds mode, DevExpcMap and speed to PgmGlobal20 by
 * their value types, and data bits to PgmGlobal at 5. Unlike the indexed creators, it sets no
 * Index on the config.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorBusMiniLan485V29 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            var lcs = base.GetConfigs();

            lcs.Add(new BusMiniLan485V29Config());

            return lcs;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(BusMiniLan485V29Config)))
            {
                var cc = (BusMiniLan485V29Config)c;
                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeLan485MiniV29)));
                SetCfgRW(() => cc.DevExpcMap, new PgmGlobal20(typeof(BusDevExpcMap)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
                // Offset 5 is the same value as BusSwitchEV41.Bits.
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
