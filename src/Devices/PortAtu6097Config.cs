/*
 * Holds the address-table settings of a port: a multi-flag association plus learning, mapping and
 * egress options. Each property casts ReadProperty or passes to WriteProperty, keyed by a lambda
 * naming it.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class PortAtu6097Config : PortAtuBaseConfig {

        public MultiBools PortAssociation {
            get { return (MultiBools)this.ReadProperty(() => PortAssociation); }
            set { this.WriteProperty(() => PortAssociation, value); }
        }

        public bool LearnDisable {
            get { return (bool)this.ReadProperty(() => LearnDisable); }
            set { this.WriteProperty(() => LearnDisable, value); }
        }

        public bool MapUsingDa {
            get { return (bool)this.ReadProperty(() => MapUsingDa); }
            set { this.WriteProperty(() => MapUsingDa, value); }
        }

        public PortAtu6097EgressMode EgressMode {
            get { return (PortAtu6097EgressMode)this.ReadProperty(() => EgressMode); }
            set { this.WriteProperty(() => EgressMode, value); }
        }
    }
}
