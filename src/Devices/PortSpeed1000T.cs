/*
 * Six speed options, from Speed1000Fdx at zero down to Speed10Hdx at five.
 */
namespace Rensatix.Devices
{
    public enum PortSpeed1000T
    {
        Speed1000Fdx,
        Speed1000Hdx,
        Speed100Fdx,
        Speed100Hdx,
        Speed10Fdx,
        Speed10Hdx
    }
}
