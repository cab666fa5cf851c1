/*
 * Exposes a Lan485 V9 Ethernet config as a read-only property.
 */
namespace Rensatix.Devices
{
    interface IEthernetConfig
    {
        EthernetLan485V9Config Ethernet { get; }
    }
}
