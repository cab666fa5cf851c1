/*
 * Holds the VLAN settings of a port: membership flags, default priority and VID, mode and
 * tag-discard options. All values go through the base ReadProperty and WriteProperty, and the
 * attributes bound the two integers.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class PortVlan6097Config : PortVlanBaseConfig {

        public MultiBools Membership {
            get { return (MultiBools)this.ReadProperty(() => Membership); }
            set { this.WriteProperty(() => Membership, value); }
        }

        /// <summary>
        /// The range 0 to 7 fits in three bits.
        /// </summary>
        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(7)]
        public int Priority {
            get { return (int)this.ReadProperty(() => Priority); }
            set { this.WriteProperty(() => Priority, value); }
        }

        public bool ForceVid {
            get { return (bool)this.ReadProperty(() => ForceVid); }
            set { this.WriteProperty(() => ForceVid, value); }
        }

        /// <summary>
        /// The range 0 to 4095 fits in twelve bits.
        /// </summary>
        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(4095)]
        public int DefaultVid {
            get { return (int)this.ReadProperty(() => DefaultVid); }
            set { this.WriteProperty(() => DefaultVid, value); }
        }

        public PortVlan6097Mode Mode {
            get { return (PortVlan6097Mode)this.ReadProperty(() => Mode); }
            set { this.WriteProperty(() => Mode, value); }
        }

        /// <summary>
        /// DiscardTag and DiscardUnTag are separate flags, so both may be set at once.
        /// </summary>
        public bool DiscardTag {
            get { return (bool)this.ReadProperty(() => DiscardTag); }
            set { this.WriteProperty(() => DiscardTag, value); }
        }

        public bool DiscardUnTag {
            get { return (bool)this.ReadProperty(() => DiscardUnTag); }
            set { this.WriteProperty(() => DiscardUnTag, value); }
        }
    }
}
