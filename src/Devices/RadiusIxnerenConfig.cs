/*
 * Holds the RADIUS client settings: enable flag, server IP, port and secret. Each setting is
 * stored through the base ReadProperty and WriteProperty.
 */
using Rensatix.Attributes;
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class RadiusIxnerenConfig : RadiusBaseConfig {
        public bool Enabled {
            get { return (bool)this.ReadProperty(() => Enabled); }
            set { this.WriteProperty(() => Enabled, value); }
        }
        public IpAddr Ip {
            get { return (IpAddr)this.ReadProperty(() => Ip); }
            set { this.WriteProperty(() => Ip, value); }
        }
        /// <summary>
        /// Port must lie in 1 to 65535, which excludes 0.
        /// </summary>
        [ValueMinValue(1)]
        [ValueMaxValue(65535)]
        public int Port {
            get { return (int)this.ReadProperty(() => Port); }
            set { this.WriteProperty(() => Port, value); }
        }
        public string Secret {
            get { return (string)this.ReadProperty(() => Secret); }
            set { this.WriteProperty(() => Secret, value); }
        }
    }
}
