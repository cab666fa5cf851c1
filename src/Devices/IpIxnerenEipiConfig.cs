/*
 * Extends the IP config with DHCP and VLAN settings. Each setting is a typed cast over
 * ReadProperty and a pass-through to WriteProperty; unlike sibling configs, neither VLAN value
 * carries range attributes.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class IpIxnerenEipiConfig : IpIxnerenConfig {
        public bool UseDhcp {
            get { return (bool)this.ReadProperty(() => UseDhcp); }
            set { this.WriteProperty(() => UseDhcp, value); }
        }
        public bool VlanEnabled {
            get { return (bool)this.ReadProperty(() => VlanEnabled); }
            set { this.WriteProperty(() => VlanEnabled, value); }
        }
        public int VlanId {
            get { return (int)this.ReadProperty(() => VlanId); }
            set { this.WriteProperty(() => VlanId, value); }
        }
        public int VlanPriority {
            get { return (int)this.ReadProperty(() => VlanPriority); }
            set { this.WriteProperty(() => VlanPriority, value); }
        }
    }
}
