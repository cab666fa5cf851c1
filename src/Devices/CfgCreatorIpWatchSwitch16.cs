/*
 * Rebinds the IP watchdog configs of the base creator to PgmIpWatchdogSwitch16 at this creator's
 * index. The PoE variant also gets RestartPoe. Any other type goes to the base SetConfigRW, which
 * these two types skip entirely.
 */
using System;

namespace Rensatix.Devices
{
    // IP watchdog of the 16-port family: same configs as CfgCreatorIpWatchSwitch, read/written with the 0xB3/0xB2 frames
    public class CfgCreatorIpWatchSwitch16 : CfgCreatorIpWatchSwitch
    {
        /// <summary>
        /// Index, PoE flag and name are passed unchanged to the base creator.
        /// </summary>
        public CfgCreatorIpWatchSwitch16(int idx, bool withPoe, string pname)
            : base(idx, withPoe, pname)
        {
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(IpWatchSwitchConfig)))
            {
                var cc = (IpWatchSwitchConfig)c;
                SetCfgRW(() => cc.Ip, new PgmIpWatchdogSwitch16(Idx, 2));
                SetCfgRW(() => cc.Retry, new PgmIpWatchdogSwitch16(Idx, 1));
            }
            else if (c.GetType().Equals(typeof(IpWatchSwitchPoeConfig)))
            {
                var cc = (IpWatchSwitchPoeConfig)c;
                // RestartPoe, Ip and Retry use the fields 3, 2 and 1. The plain config shares 2
                // and 1.
                SetCfgRW(() => cc.RestartPoe, new PgmIpWatchdogSwitch16(Idx, 3));
                SetCfgRW(() => cc.Ip, new PgmIpWatchdogSwitch16(Idx, 2));
                SetCfgRW(() => cc.Retry, new PgmIpWatchdogSwitch16(Idx, 1));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
