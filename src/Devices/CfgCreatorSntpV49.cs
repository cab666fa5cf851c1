/*
 * Adds one SNTP V49 config and binds its seven settings to PgmSntpSwitch by field number.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorSntpV49 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> cfgls = base.GetConfigs();
            cfgls.Add(new SntpConfigV49());
            return cfgls;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(SntpConfigV49)))
            {
                var cc = (SntpConfigV49)c;
                SetCfgRW(() => cc.Enabled, new PgmSntpSwitch(0));
                SetCfgRW(() => cc.NtpAddress1, new PgmSntpSwitch(1));
                SetCfgRW(() => cc.NtpAddress2, new PgmSntpSwitch(2));
                // The field numbers do not follow the property order: NtpAddress3 is field 6,
                // after interval (3), time zone offset (4) and daylight saving (5).
                SetCfgRW(() => cc.NtpAddress3, new PgmSntpSwitch(6));
                SetCfgRW(() => cc.TimeReqInterval, new PgmSntpSwitch(3));
                SetCfgRW(() => cc.TimeZoneOffset, new PgmSntpSwitch(4));
                SetCfgRW(() => cc.DaylightSaving, new PgmSntpSwitch(5));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
