/*
 * Adds one transmit IP address to the base configuration, stored through ReadProperty and
 * WriteProperty.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
  class EthernetPinEvaConfig : EipiBaseConfig
	{
        public IpAddr TxAddr
        {
            get { return (IpAddr)ReadProperty(() => TxAddr); }
            set { WriteProperty(() => TxAddr, value); }
        }
    }
}
