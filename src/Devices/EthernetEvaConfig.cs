/*
 * Adds a receive IP address and a transmit IP address to the base Ethernet settings.
 */
namespace Rensatix.Devices
{
	internal class EthernetEvaConfig: EthernetBaseConfig
	{
		public IpAddr RxAddr
		{
			get { return (IpAddr)ReadProperty(() => RxAddr); }
			set { WriteProperty(() => RxAddr, value); }
		}

		public IpAddr TxAddr
		{
			get { return (IpAddr)ReadProperty(() => TxAddr); }
			set { WriteProperty(() => TxAddr, value); }
		}
    }
}
