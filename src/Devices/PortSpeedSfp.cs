/*
 * SFP speeds Speed1000X and Speed100Fx; None is last with value two, not zero.
 */
namespace Rensatix.Devices
{
    public enum PortSpeedSfp
    {
        Speed1000X,
        Speed100Fx,
        None
    }
}
