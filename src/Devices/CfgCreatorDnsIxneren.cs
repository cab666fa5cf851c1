/*
 * Appends a DnsIxnerenConfig to the base config list. When SetConfigRW receives exactly that type,
 * it binds Dns1 to a PgmDns protocol; any other config goes to the base.
 */
using System;
using System.Collections.Generic;
using Rensatix.Devices;

namespace Rensatix.Devices
{
    public class CfgCreatorDnsIxneren : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            var lcs = base.GetConfigs();

            lcs.Add(new DnsIxnerenConfig());

            return lcs;
        }


        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(DnsIxnerenConfig)))
            {
                var cc = (DnsIxnerenConfig)c;
                SetCfgRW(() => cc.Dns1, new PgmDns());
            }
            else
            {
                base.SetConfigRW(c);
            }
        }

    }
}
