/*
 * Adds an IpIxnerenEvaConfig to the base creator's list and binds its MAC, address, mask, gateway,
 * the two enable flags, and the boot and restart triggers to their own programmers. Any other
 * config falls through to the base binding.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    class CfgCreatorIpIxnerenEva : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> ret = base.GetConfigs();
            ret.Add(new IpIxnerenEvaConfig());
            return ret;
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(IpIxnerenEvaConfig)))
            {
                IpIxnerenEvaConfig cc = (IpIxnerenEvaConfig)c;
                SetCfgRW(() => cc.Mac, new PgmIpMac());
                SetCfgRW(() => cc.Ip, new PgmIpAddress());
                SetCfgRW(() => cc.Mask, new PgmIpMask());
                SetCfgRW(() => cc.Gw, new PgmIpGw());
                // IpManagement and IcmpReply share the PgmIpEnable type and are told apart only by
                // the argument, 0 or 1.
                SetCfgRW(() => cc.IpManagement, new PgmIpEnable(0));
                SetCfgRW(() => cc.IcmpReply, new PgmIpEnable(1));
                SetCfgRW(() => cc.DoBoot, new PgmDoBoot());
                SetCfgRW(() => cc.DoRestart, new PgmDoRestart());
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
