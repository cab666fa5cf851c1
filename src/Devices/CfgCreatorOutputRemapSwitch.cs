/*
 * Emits an OutputRemapSwitchConfig and pairs IpWatchdog and PortActive with PgmOutputRemap
 * descriptors numbered 0 and 1. Other configs go to the base creator.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorOutputRemapSwitch : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data= base.GetConfigs();

            data.Add(new OutputRemapSwitchConfig());

            return data;
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(OutputRemapSwitchConfig)))
            {
                OutputRemapSwitchConfig cc = (OutputRemapSwitchConfig)c;
                // The two descriptors differ only in that number, which alone tells the IpWatchdog
                // binding from the PortActive one.
                SetCfgRW(() => cc.IpWatchdog, new PgmOutputRemap(0));
                SetCfgRW(() => cc.PortActive, new PgmOutputRemap(1));
            }else base.SetConfigRW(c);
        }
    }
}
