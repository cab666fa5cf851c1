/*
 * Adds a bus TCP port number to the base Ethernet settings, declared with a range of 0 to 65000.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class EthernetBbBusV22Config : EthernetBaseConfig
	{
		[ValueMinValue(0)]
		[ValueMaxValue(65000)]
		public int TcpPortBus
		{				
			get { return (int)ReadProperty(() => TcpPortBus); }
			set { 	WriteProperty(() => TcpPortBus, value); }
		}
	}
}
