/*
 * Holds the typed settings of an audio stream. Each property gets and sets its value through the
 * base config's ReadProperty and WriteProperty. A lambda naming the property serves as the key, so
 * storage and transfer stay in the base class, and the getters cast the returned object to the
 * property's type.
 */
using Rensatix.Attributes;
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class AudioStreamV37Config : AudioBaseConfig {
        public bool Enabled {
            get { return (bool)this.ReadProperty(() => Enabled); }
            set { this.WriteProperty(() => Enabled, value); }
        }
        public AudioMode Mode {
            get { return (AudioMode)this.ReadProperty(() => Mode); }
            set { this.WriteProperty(() => Mode, value); }
        }
        public AudioCodecV37 Codec {
            get { return (AudioCodecV37)this.ReadProperty(() => Codec); }
            set { this.WriteProperty(() => Codec, value); }
        }
        public IpAddr MultiIp {
            get { return (IpAddr)this.ReadProperty(() => MultiIp); }
            set { this.WriteProperty(() => MultiIp, value); }
        }
        /// <summary>
        /// Allowed range 1 to 65535, the span of a nonzero 16-bit port number, so port 0 is
        /// rejected as a value.
        /// </summary>
        [ValueMinValue(1)]
        [ValueMaxValue(65535)]
        public int MultiPort {
            get { return (int)this.ReadProperty(() => MultiPort); }
            set { this.WriteProperty(() => MultiPort, value); }
        }
    }
}
