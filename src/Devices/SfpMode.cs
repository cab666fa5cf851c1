/*
 * SFP module modes: None is zero, followed by Sfp1000X and Sfp100FX.
 */
namespace Rensatix.Devices
{
    public enum SfpMode
    {
        None,
        Sfp1000X,
        Sfp100FX
    }
}
