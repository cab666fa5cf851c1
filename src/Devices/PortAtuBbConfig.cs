/*
 * Three settings of an ATU port config, each stored through ReadProperty and WriteProperty under
 * its own property name.
 */
namespace Rensatix.Devices {
    public class PortAtuBbConfig : PortAtuBaseConfig {

        public bool LearnDisable {
            // The getter unboxes the stored object, so a null or non-bool value makes the cast
            // throw. The same holds for the other two getters with their own types.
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
