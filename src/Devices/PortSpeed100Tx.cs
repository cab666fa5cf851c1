/*
 * Four speed options, from Speed100Fdx at zero through Speed10Hdx at three.
 */
namespace Rensatix.Devices
{
    public enum PortSpeed100Tx
    {
        Speed100Fdx,
        Speed100Hdx,
        Speed10Fdx,
        Speed10Hdx
    }
}
