/*
 * Adds one general Selrovo V04 config and binds its three switches to PgmSelrovo.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorSelrovoV04 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data= base.GetConfigs();
            data.Add(new SelrovoGeneralV04Config());
            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(SelrovoGeneralV04Config)))
            {
                SelrovoGeneralV04Config cc = (SelrovoGeneralV04Config)c;
                // Only Enabled passes a second argument (0); the autostart and syslog switches
                // give only their field number, 2 and 3.
                SetCfgRW(() => cc.Enabled, new PgmSelrovo(1, 0));
                SetCfgRW(() => cc.AutostartEnabled, new PgmSelrovo(2));
                SetCfgRW(() => cc.SyslogEnabled, new PgmSelrovo(3));
            }
            else base.SetConfigRW(c);
        }
    }
}
