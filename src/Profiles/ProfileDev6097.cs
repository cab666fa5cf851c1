/*
 * Two passes share the same port mapping and uplink list. VlanDo fills the VLAN table slots in
 * order from vlanIds. PortDo sets each port's default VLAN, priority, ingress and egress limits
 * and multicast egress. GetPortElement turns a device port index into an element port index,
 * shifting down by one from PortIncIdx on, and that element port's Profile supplies the settings.
 * Both passes read ps and PortIncIdx, so these must be set before either runs.
 */
using System;
using System.Collections.Generic;
using Rensatix.Devices;
using Rensatix.Elements;

namespace Rensatix.Profiles
{
    /// <summary>
    /// Writes the project profiles (VLAN, priority, rate limits, multicast)
    /// into the configuration of a switch with the 6097 chip.
    /// </summary>
    public class ProfileDev6097
    {
        /// <summary>
        /// Uplink ports (members of every VLAN, tagged)
        /// </summary>
        public List<string> ps = new List<string>();

        /// <summary>
        /// Device port index from which the element port index is one less (0 = none)
        /// </summary>
        public int PortIncIdx = 0;

        private bool IsUplink(PortAllGroup pg)
        {
            return ps.Contains(pg.PortName);
        }

        private PortElement GetPortElement(DeviceElement del, int devIdx)
        {
            int idx = devIdx;
            // With PortIncIdx 3, device ports 0, 1 and 2 read element ports 0, 1 and 2, device
            // port 3 also reads element port 2, and device port 4 reads element port 3.
            if (PortIncIdx > 0 && devIdx >= PortIncIdx) idx--;
            // Device ports beyond the element's ports give null and so get no profile settings.
            if (idx < 0 || idx >= del.Ports.Count) return null;
            return del.Ports[idx];
        }

        private Profile GetProfile(DeviceElement del, int devIdx)
        {
            PortElement pe = GetPortElement(del, devIdx);
            if (pe == null) return null;
            return pe.Profile;
        }

        public void VlanDo(DeviceConfigurator dc, DeviceElement del, List<int> vlanIds)
        {
            // A configurator without ports leaves the VLAN table untouched.
            if (dc.Ports == null) return; // not a switch
            int cte = dc.Ports.Count;
            for (int sl = 0; sl < dc.Vlan.Count; sl++)
            {
                Vlan6097Config cc = dc.Vlan[sl] as Vlan6097Config;
                if (cc == null) continue;

                // Slots beyond the number of VLAN ids are disabled, so only as many slots as there
                // are ids end up enabled.
                if (sl >= vlanIds.Count)
                {
                    cc.Enabled = false;
                    continue;
                }

                int vid = vlanIds[sl];
                Enum[] en = new Enum[cte];
                for (int ip = 0; ip < cte; ip++)
                {
                    Profile p = GetProfile(del, ip);
                    // The uplink test comes first, so an uplink stays a tagged member even if its
                    // own profile also selects this VLAN; a port becomes untagged only when its
                    // profile enables VLAN with exactly this id.
                    if (IsUplink(dc.Ports[ip]))
                        en[ip] = Vlan6097Membership.Tag;
                    else if (p != null && p.VlanEnable && p.VlanId == vid)
                        en[ip] = Vlan6097Membership.Untag;
                    else
                        en[ip] = Vlan6097Membership.NotMember;
                }

                cc.Vid = vid;
                // Every enabled slot is written with no priority override.
                cc.OverridePriority = false;
                cc.Priority = 0;
                cc.Memberships = new MultiEnums(en);
                cc.Enabled = true;
            }
        }

        public void PortDo(DeviceConfigurator dc, DeviceElement del, List<int> vlanIds)
        {
            if (dc.Ports == null) return;
            for (int ip = 0; ip < dc.Ports.Count; ip++)
            {
                PortAllGroup pg = dc.Ports[ip];
                PortVlan6097Config vc = pg.Vlan as PortVlan6097Config;

                if (IsUplink(pg))
                {
                    // Uplinks get default VID 1, and mode Fallback only when there is at least one
                    // VLAN id; their profile is not applied, so no rate limits or multicast
                    // settings are written for them.
                    if (vc != null)
                    {
                        vc.DefaultVid = 1;
                        vc.ForceVid = false;
                        vc.Mode = vlanIds.Count > 0 ? PortVlan6097Mode.Fallback : PortVlan6097Mode.Disabled;
                    }
                    continue;
                }

                Profile p = GetProfile(del, ip);
                // Ports with no element port behind them keep their current settings.
                if (p == null) continue;

                if (vc != null)
                {
                    vc.Priority = p.Priority;
                    // Without VLAN the default VID falls back to 1 and the mode is Disabled.
                    vc.DefaultVid = p.VlanEnable ? p.VlanId : 1;
                    vc.ForceVid = false;
                    vc.Mode = p.VlanEnable ? PortVlan6097Mode.Fallback : PortVlan6097Mode.Disabled;
                }

                PortRateIn6097Config ri = pg.RateIn as PortRateIn6097Config;
                if (ri != null)
                {
                    ri.RateLimit = p.IngressLimit;
                    // When limiting is off the limit is written as 0, here and for egress.
                    ri.Limit = p.IngressLimit ? p.IngressLimitSpeed : 0;
                }

                PortRateOut6097Config ro = pg.RateOut as PortRateOut6097Config;
                if (ro != null)
                {
                    ro.Limit = p.EgressLimit ? p.EgressLimitSpeed : 0;
                }

                PortAtu6097Config atu = pg.Atu as PortAtu6097Config;
                if (atu != null)
                {
                    // With multicast egress off, the egress mode becomes NoMulticastDa instead of
                    // All.
                    atu.EgressMode = p.EgressEnableMulticast ? PortAtu6097EgressMode.All : PortAtu6097EgressMode.NoMulticastDa;
                }
            }
        }
    }
}
