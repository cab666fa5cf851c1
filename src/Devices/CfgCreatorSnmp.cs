/*
 * Adds an SNMP switch config to the base creator's list and binds its Version property to PgmSnmp
 * parameter 1; configs of any other type are left to the base implementation.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorSnmp : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> a = base.GetConfigs();

            a.Add(new SnmpSwitchConfig());

            return a;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(SnmpSwitchConfig)))
            {
                var cc = (SnmpSwitchConfig)c;

                SetCfgRW(() => cc.Version, new PgmSnmp(1));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
