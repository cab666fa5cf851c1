/*
 * Ethernet settings for a V25 switch bus on top of EthernetBaseConfig. It adds a TCP port, one
 * receive address and five transmit IP addresses. Every property passes a lambda naming itself to
 * the base ReadProperty or WriteProperty, so renaming a property changes the lambda it is stored
 * under.
 */
using Rensatix.Devices;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class EthernetSwitchBusV25Config : EthernetBaseConfig
    {
        /// <summary>
        /// The upper bound of 65000 is below the TCP maximum of 65535, so ports from 65001 to 65535
        /// fall outside the declared range.
        /// </summary>
        [ValueMinValue(0), ValueMaxValue(65000)]
        public int TcpPortBus
        {
            // Unboxing to int throws if the stored value is null or of another type.
            get { return (int)ReadProperty(() => TcpPortBus); }
            set { WriteProperty(() => TcpPortBus, value); }
        }
        public IpAddr RxBusAddr
        {
            get { return (IpAddr)ReadProperty(() => RxBusAddr); }
            set { WriteProperty(() => RxBusAddr, value); }
        }
        /// <summary>
        /// The five transmit addresses are separate properties rather than a list, and each one is
        /// read and written through its own lambda.
        /// </summary>
        public IpAddr TxBusAddr1
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr1); }
            set { WriteProperty(() => TxBusAddr1, value); }
        }
        public IpAddr TxBusAddr2
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr2); }
            set { WriteProperty(() => TxBusAddr2, value); }
        }
        public IpAddr TxBusAddr3
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr3); }
            set { WriteProperty(() => TxBusAddr3, value); }
        }
        public IpAddr TxBusAddr4
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr4); }
            set { WriteProperty(() => TxBusAddr4, value); }
        }
        public IpAddr TxBusAddr5
        {
            get { return (IpAddr)ReadProperty(() => TxBusAddr5); }
            set { WriteProperty(() => TxBusAddr5, value); }
        }

    }
}
