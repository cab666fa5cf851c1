/*
 * Exposes the IP section of a config as a read-only property.
 */
namespace Rensatix.Devices
{
    interface IIpConfig
    {
        IpIxnerenConfig Ip { get; }
    }
}
