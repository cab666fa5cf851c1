using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    /// <summary>
    /// Unindexed IP settings part: one IpIxnerenEipiConfig bound field by field, following the
    /// table below.
    /// </summary>
    public class CfgCreatorIpIxnerenEipi : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> a = base.GetConfigs();

            a.Add(new IpIxnerenEipiConfig());

            return a;
        }

        // MAC         PGM_IP_MAC      "IP MAC Address",0      // sIpAddressMac
        // IP          PGM_IP_ADDR     "IP Address",0          // sIpAddress
        // MASK        PGM_IP_MASK     "Netmask",0             // sIpMask
        // GW          PGM_IP_GW       "Gateway",0             // sIpGw
        // ENM         PGM_IP_ENABLE,0 "Enabled",0             // sIpEnableManag
        // ICMP        PGM_IP_ENABLE,1 "Allow ICMP Reply",0    // sIpEnableIcmp
        // DHCP        PGM_IP_ENABLE,2 "Use DHCP",0            // sIpEnableDhcp

        // VLAN EN     PGM_IP_VLAN,1   "VLAN Enabled",0        // sIpEnableVLAN
        // VLAN ID     PGM_IP_VLAN,2   "VLAN ID",0             // sIpVLAN
        // PGM_IP_VLAN,3   "VLAN Priority",0       // sIpPriorityVLAN

        // BOOT        PGM_DOBOOT      "Activate BOOT",0       // sBoot
        // RESTART     PGM_DORESTART   "Restart Device",0      // sRestart


        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(IpIxnerenEipiConfig)))
            {
                var cc = (IpIxnerenEipiConfig)c;

                // Mac, Ip, Mask and Gw each use a dedicated reader/writer taking no argument.
                SetCfgRW(() => cc.Mac, new PgmIpMac());
                SetCfgRW(() => cc.Ip, new PgmIpAddress());
                SetCfgRW(() => cc.Mask, new PgmIpMask());
                SetCfgRW(() => cc.Gw, new PgmIpGw());
                // The three flags share PgmIpEnable and differ only by its argument 0, 1, 2.
                SetCfgRW(() => cc.IpManagement, new PgmIpEnable(0));
                SetCfgRW(() => cc.IcmpReply, new PgmIpEnable(1));
                SetCfgRW(() => cc.UseDhcp, new PgmIpEnable(2));
                // VLAN entries start at 1, not 0 like the enable flags.
                SetCfgRW(() => cc.VlanEnabled, new PgmIpVlan(1));
                SetCfgRW(() => cc.VlanId, new PgmIpVlan(2));
                SetCfgRW(() => cc.VlanPriority, new PgmIpVlan(3));
                // DoBoot and DoRestart are bound like the settings, each through its own
                // argument-free reader/writer.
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
