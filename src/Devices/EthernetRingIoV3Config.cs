/*
 * Holds the Ethernet settings of a ring I/O device: one receive address, nine transmit addresses
 * and a segment number. Every property stores and fetches its value through the base class's
 * ReadProperty and WriteProperty, keyed by the property expression. There are no backing fields
 * here, and each getter casts whatever the base returns to the declared type.
 */
using System.Linq.Expressions;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class EthernetRingIoV3Config : EthernetBaseConfig
    {
        public IpAddr RxAddr
        {
            get { return (IpAddr)ReadProperty(() => RxAddr); }
            set { WriteProperty(() => RxAddr, value); }
        }


        /// <summary>
        /// TxAddr1 through TxAddr9 all follow this pattern, each with its own expression; a further
        /// address needs another copy of the accessor pair.
        /// </summary>
        public IpAddr TxAddr1
        {
            get { return (IpAddr)ReadProperty(() => TxAddr1); }
            set { WriteProperty(() => TxAddr1, value); }
        }


        public IpAddr TxAddr2
        {
            get { return (IpAddr)ReadProperty(() => TxAddr2); }
            set { WriteProperty(() => TxAddr2, value); }
        }


        public IpAddr TxAddr3
        {
            get { return (IpAddr)ReadProperty(() => TxAddr3); }
            set { WriteProperty(() => TxAddr3, value); }
        }


        public IpAddr TxAddr4
        {
            get { return (IpAddr)ReadProperty(() => TxAddr4); }
            set { WriteProperty(() => TxAddr4, value); }
        }


        public IpAddr TxAddr5
        {
            get { return (IpAddr)ReadProperty(() => TxAddr5); }
            set { WriteProperty(() => TxAddr5, value); }
        }


        public IpAddr TxAddr6
        {
            get { return (IpAddr)ReadProperty(() => TxAddr6); }
            set { WriteProperty(() => TxAddr6, value); }
        }


        public IpAddr TxAddr7
        {
            get { return (IpAddr)ReadProperty(() => TxAddr7); }
            set { WriteProperty(() => TxAddr7, value); }
        }


        public IpAddr TxAddr8
        {
            get { return (IpAddr)ReadProperty(() => TxAddr8); }
            set { WriteProperty(() => TxAddr8, value); }
        }


        public IpAddr TxAddr9
        {
            get { return (IpAddr)ReadProperty(() => TxAddr9); }
            set { WriteProperty(() => TxAddr9, value); }
        }

        /// <summary>
        /// The attributes declare the allowed range as 0 to 255, which is a value that fits in one
        /// byte.
        /// </summary>
        [ValueMaxValue(255)]
        [ValueMinValue(0)]
        public int SegmentId
        {
            get { return (int)ReadProperty(() => SegmentId); }
            set { WriteProperty(() => SegmentId, value); }
        }
    }
}
