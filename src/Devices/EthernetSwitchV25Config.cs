/*
 * Ethernet settings for a switch. It holds a TCP port for bus traffic, one receive address and
 * five transmit addresses for each of two channels named bus and IO, two flags and a segment id.
 * Every property reads and writes through ReadProperty and WriteProperty, keyed by a lambda that
 * names the property itself. Each getter casts the returned object to the property type, so
 * whatever ReadProperty returns must be of that type or the cast throws.
 */
namespace Rensatix.Devices
{
    using Rensatix.Attributes;

    public class EthernetSwitchV25Config : EthernetBaseConfig
    {

        /// <summary>
        /// The range is 0 to 65000, so port numbers from 65001 up to the TCP maximum of 65535 fall
        /// outside it.
        /// </summary>
        [ValueMaxValue(65000)]
        [ValueMinValue(0)]
        public int TcpPortBus
        {
            get { return (int)ReadProperty(() => TcpPortBus); }
            set { WriteProperty(() => TcpPortBus, value); }
        }

        public IpAddr RxBusAddr
        {
            get { return (IpAddr)ReadProperty(() => RxBusAddr); }
            set { WriteProperty(() => RxBusAddr, value); }
        }

        /// <summary>
        /// TxBusAddr1 to TxBusAddr5 and TxIoAddr1 to TxIoAddr5 are five separate properties each,
        /// not an indexed list. Code that needs all five must name each one.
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

        public IpAddr RxIoAddr
        {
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

        public bool EnableVoltageTx
        {
            get { return (bool)ReadProperty(() => EnableVoltageTx); }
            set { WriteProperty(() => EnableVoltageTx, value); }
        }

        public bool RingIoCompatibility
        {
            get { return (bool)ReadProperty(() => RingIoCompatibility); }
            set { WriteProperty(() => RingIoCompatibility, value); }
        }


        /// <summary>
        /// Bounded to 0 to 255, the range of one byte.
        /// </summary>
        [ValueMinValue(0)]
        [ValueMaxValue(255)]
        public int SegmentId
        {
            get { return (int)ReadProperty(() => SegmentId); }
            set { WriteProperty(() => SegmentId, value); }
        }
    }
}
