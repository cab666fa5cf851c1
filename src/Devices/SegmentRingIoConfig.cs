/*
 * Holds one ring I/O segment's settings: segment number, output device and pin flags, negation and
 * mode. All are stored through the base ReadProperty and WriteProperty.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class SegmentRingIoConfig : SegmentBaseConfig {

        /// <summary>
        /// The range 0 to 255 fits in one byte.
        /// </summary>
        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(255)]
        public int Segment {
            get { return (int)this.ReadProperty(() => Segment); }
            set { this.WriteProperty(() => Segment, value); }
        }

        public MultiBools OutputDevices {
            get { return (MultiBools)this.ReadProperty(() => OutputDevices); }
            set { this.WriteProperty(() => OutputDevices, value); }
        }

        public MultiBools OutputPins {
            get { return (MultiBools)this.ReadProperty(() => OutputPins); }
            set { this.WriteProperty(() => OutputPins, value); }
        }

        public bool Negation {
            get { return (bool)this.ReadProperty(() => Negation); }
            set { this.WriteProperty(() => Negation, value); }
        }

        public RemapRingIoMode Mode {
            get { return (RemapRingIoMode)this.ReadProperty(() => Mode); }
            set { this.WriteProperty(() => Mode, value); }
        }
    }
}
