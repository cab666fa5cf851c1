/*
 * Adds a TCP client port, a TCP client IP and a bus port to the Ethernet base configuration. All
 * three are stored through the base property storage.
 */
namespace Rensatix.Devices
{
    using Attributes;
    using System.Linq.Expressions;

    public class EthernetMiniLan232V31Config : EthernetBaseConfig
    {
        public EthernetMiniLan232V31Config()
        {
        }

        /// <summary>
        /// The attributes declare a range of 0 to 65000, since 0xfde8 is 65000.
        /// </summary>
        [ValueMaxValue(0xfde8L), ValueMinValue(0L)]
        public int TcpClientPort
        {
            get
            {
                return (int) base.ReadProperty<int>(() => this.TcpClientPort);
            }
            set
            {
                base.WriteProperty<int>(() => this.TcpClientPort, value);
            }
        }

        public IpAddr TcpClientIp
        {
            get
            {
                // Each read builds a new IpAddr from the stored string.
                return new IpAddr((string) base.ReadProperty<string>(() => this.TcpClientIp));
            }
            set
            {
                // The address is stored as its string form.
                base.WriteProperty<string>(() => this.TcpClientIp, value.ToString());
            }
        }

        [ValueMaxValue(0xfde8L), ValueMinValue(0L)]
        public int TcpPortBus
        {
            get
            {
                return (int) base.ReadProperty<int>(() => this.TcpPortBus);
            }
            set
            {
                base.WriteProperty<int>(() => this.TcpPortBus, value);
            }
        }
    }
}
