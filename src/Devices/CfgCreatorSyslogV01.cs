/*
 * Adds a SyslogV01Config to the base config list and binds its Enabled flag to PgmSyslog code 1.
 * Configs of any other exact type are passed on to base.SetConfigRW.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorSyslogV01 : CfgCreator
    {
        public CfgCreatorSyslogV01()
            : base()
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();
            SyslogV01Config c = new SyslogV01Config();
            l.Add(c);
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // This is an exact type match, so a subclass of SyslogV01Config would reach the base
            // handler.
            if (c.GetType().Equals(typeof(SyslogV01Config)))
            {
                SyslogV01Config cc = (SyslogV01Config)c;

                SetCfgRW(() => cc.Enabled, new PgmSyslog(1));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
