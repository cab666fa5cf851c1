/*
 * Appends an IgmpV24Config to the base config list and binds its Enabled property to PgmIgmp(0).
 * Other config types go to the base binding.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorIgmp : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> cfgls = base.GetConfigs();

            cfgls.Add(new IgmpV24Config());

            return cfgls;
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            // Only an exact type match is caught here.
            if (c.GetType().Equals(typeof(IgmpV24Config)))
            {
                var cc = (IgmpV24Config)c;
                SetCfgRW(() => cc.Enabled, new PgmIgmp(0));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
