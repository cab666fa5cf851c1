/*
 * Holds the typed settings of a switch-mode bus. Every property is a cast over ReadProperty and a
 * pass-through to WriteProperty, keyed by a lambda naming the property.
 */
using Rensatix.Attributes;
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class BusSwitchEV22Config : BusBaseConfig {
        public BusModeSwitchEV22 Mode {
            get { return (BusModeSwitchEV22)this.ReadProperty(() => Mode); }
            set { this.WriteProperty(() => Mode, value); }
        }
        public BusDevExpcMap DevExpcMap {
            get { return (BusDevExpcMap)this.ReadProperty(() => DevExpcMap); }
            set { this.WriteProperty(() => DevExpcMap, value); }
        }
        public BusSpeed57k6 Speed {
            get { return (BusSpeed57k6)this.ReadProperty(() => Speed); }
            set { this.WriteProperty(() => Speed, value); }
        }
        /// <summary>
        /// DataBits is bounded to the range 5 to 9 inclusive.
        /// </summary>
        [ValueMinValue(5)]
        [ValueMaxValue(9)]
        public int DataBits {
            get { return (int)this.ReadProperty(() => DataBits); }
            set { this.WriteProperty(() => DataBits, value); }
        }
    }
}
