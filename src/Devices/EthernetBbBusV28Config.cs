/*
 * Exposes an Ethernet bus configuration as typed properties over the base class's property store:
 * a TCP port, one receive address, four transmit addresses and a segment number.
 */
using Rensatix.Attributes;
namespace Rensatix.Devices
{
	public class EthernetBbBusV28Config : EthernetBaseConfig
	{
		/// <summary>
		/// Declared range is 0 to 65000, which stays below the 65535 ceiling of a TCP port number.
		/// </summary>
		[ValueMinValue (0), ValueMaxValue (65000)]
		public int TcpPortBus {
			get { return (int)ReadProperty (() => TcpPortBus); }
			set { WriteProperty (() => TcpPortBus, value); }
		}

		public IpAddr RxAddr {
			get { return (IpAddr)ReadProperty (() => RxAddr); }
			set { WriteProperty (() => RxAddr, value); }
		}

		public IpAddr TxAddr1 {
			get { return (IpAddr)ReadProperty (() => TxAddr1); }
			set { WriteProperty (() => TxAddr1, value); }
		}

		public IpAddr TxAddr2 {
			get { return (IpAddr)ReadProperty (() => TxAddr2); }
			set { WriteProperty (() => TxAddr2, value); }
		}

		public IpAddr TxAddr3 {
			get { return (IpAddr)ReadProperty (() => TxAddr3); }
			set { WriteProperty (() => TxAddr3, value); }
		}

		public IpAddr TxAddr4 {
			get { return (IpAddr)ReadProperty (() => TxAddr4); }
			set { WriteProperty (() => TxAddr4, value); }
		}

		/// <summary>
		/// Limited to one byte, 0 to 255.
		/// </summary>
		[ValueMinValue (0), ValueMaxValue (255)]
		public int SegmentId {
			get { return (int)ReadProperty (() => SegmentId); }
			set { WriteProperty (() => SegmentId, value); }
		}
	}
}
