/*
 * Builds the BusLan485V9 config. GetConfigs appends one BusLan485V9Config to the base list.
 * SetConfigRW pairs its Mode, Port, Speed and DataBits with PgmGlobal descriptors and hands every
 * other config type to the base creator.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorBusLan485V9 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data = base.GetConfigs();

            data.Add(new BusLan485V9Config());

            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // The type test is an exact match, so a subclass of BusLan485V9Config would fall
            // through to the base handler.
            if (c.GetType().Equals(typeof(BusLan485V9Config)))
            {
                BusLan485V9Config cc = (BusLan485V9Config)c;
                SetCfgRW(() => cc.Mode, new PgmGlobal(1, typeof(BusExpOffsetMode), 74));
                SetCfgRW(() => cc.Port, new PgmGlobal(2, typeof(BusModeRingIo), 74));
                SetCfgRW(() => cc.Speed, new PgmGlobal(3, typeof(BusSpeed19k2), 74));
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int), 74));
            }
            else base.SetConfigRW(c);
        }
        
    }
}
