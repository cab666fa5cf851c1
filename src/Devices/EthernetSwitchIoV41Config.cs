/*
 * Adds an IO receive address and five IO transmit addresses to the Ethernet base config. It stores
 * none of them itself: every property forwards to the base class's ReadProperty and WriteProperty.
 */
namespace Rensatix.Devices
{
    public class EthernetSwitchIoV41Config : EthernetBaseConfig
    {
        public IpAddr RxIoAddr
        {
            // The lambda names the property for ReadProperty, and the returned object is cast to
            // IpAddr, so a stored value of another type fails here.
            get { return (IpAddr)ReadProperty(() => RxIoAddr); }
            set { WriteProperty(() => RxIoAddr, value); }
        }

        public IpAddr TxIoAddr1
        {
            get { return (IpAddr)ReadProperty(() => TxIoAddr1); }
            set { WriteProperty(() => TxIoAddr1, value); }
        }

        public IpAddr TxIoAddr2
        {
            get { return (IpAddr)ReadProperty(() => TxIoAddr2); }
            set { WriteProperty(() => TxIoAddr2, value); }
        }

        public IpAddr TxIoAddr3
        {
            get { return (IpAddr)ReadProperty(() => TxIoAddr3); }
            set { WriteProperty(() => TxIoAddr3, value); }
        }

        public IpAddr TxIoAddr4
        {
            get { return (IpAddr)ReadProperty(() => TxIoAddr4); }
            set { WriteProperty(() => TxIoAddr4, value); }
        }

        public IpAddr TxIoAddr5
        {
            get { return (IpAddr)ReadProperty(() => TxIoAddr5); }
            set { WriteProperty(() => TxIoAddr5, value); }
        }
    }
}
