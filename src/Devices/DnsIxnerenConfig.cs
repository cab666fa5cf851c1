/*
 * DNS config holding one server address, Dns1, shown as an IP field and stored through
 * ReadProperty and WriteProperty.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class DnsIxnerenConfig : DnsBaseConfig
    {
        [ValueIp]
        public IpAddr Dns1
        {
            get { return ((IpAddr)ReadProperty(() => Dns1)); }
            set { WriteProperty(() => Dns1, value); }
        }

        public DnsIxnerenConfig() : base() { }
    }
}
