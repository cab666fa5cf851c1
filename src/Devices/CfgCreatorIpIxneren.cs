/*
 * Extends the base creator with one IP config object. GetConfigs appends it to the base list, and
 * SetConfigRW binds each of its properties to its own protocol handler, passing every other config
 * to the base.
 */
using System;
using System.Collections.Generic;
using Rensatix;

namespace Rensatix.Devices
{
	public class CfgCreatorIpIxneren: CfgCreator
	{

        public override List<BaseConfig> GetConfigs()
        {
            var cfg =  base.GetConfigs();
            cfg.Add(new IpIxnerenConfig());
            return cfg;
        }

		protected override void SetConfigRW (BaseConfig c)
		{
			// The match is on the exact runtime type, so a subclass of IpIxnerenConfig would go to
			// the base instead.
			if (c.GetType ().Equals (typeof(IpIxnerenConfig))) {
				IpIxnerenConfig ipc = (IpIxnerenConfig)c;
				base.SetCfgRW (() => ipc.Mac, new PgmIpMac ());
				base.SetCfgRW (() => ipc.Ip, new PgmIpAddress ());
				base.SetCfgRW (() => ipc.Mask, new PgmIpMask ());
				base.SetCfgRW (() => ipc.Gw, new PgmIpGw ());
				// The two PgmIpEnable handlers differ only in their argument: 0 for IpManagement
				// and 1 for IcmpReply.
				base.SetCfgRW (() => ipc.IpManagement, new PgmIpEnable (0));
				base.SetCfgRW (() => ipc.IcmpReply, new PgmIpEnable (1));
                base.SetCfgRW(() => ipc.DoBoot, new PgmDoBoot());
                base.SetCfgRW(() => ipc.DoRestart, new PgmDoRestart());
			} else {
				base.SetConfigRW (c);
			}
		}
	}
}
