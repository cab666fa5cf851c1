/*
 * Adds a TCP client target, a port declared in the range 0 to 65000 and an IP address, to the
 * settings inherited from EthernetLan485V21Config; the constructor only runs the base one.
 */
namespace Rensatix.Devices
{
    public class EthernetMiniLan485V26Config : EthernetLan485V21Config
    {
        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(65000)]
        public int TcpClientPort
        {
            get { return (int)ReadProperty(() => TcpClientPort); }
            set { WriteProperty(() => TcpClientPort, value); }
        }
        public IpAddr TcpClientIp
        {
            get { return (IpAddr)ReadProperty(() => TcpClientIp); }
            set { WriteProperty(() => TcpClientIp, value); }
        }

        public EthernetMiniLan485V26Config() : base() { }
    }
}
