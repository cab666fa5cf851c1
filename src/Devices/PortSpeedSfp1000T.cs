/*
 * Eight speed options; None sits last at seven, so the zero default is Speed1000Fdx.
 */
namespace Rensatix.Devices
{
    public enum PortSpeedSfp1000T
    {
        Speed1000Fdx,
        Speed1000X,
        Speed100Fdx,
        Speed100Hdx,
        Speed100Fx,
        Speed10Fdx,
        Speed10Hdx,
        None
    }
}
