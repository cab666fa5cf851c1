/*
 * Two output modes: Normal is zero and the default, and Pulse is one.
 */
namespace Rensatix.Devices
{
    public enum SelrovoSensOutPulseModeV01
    {
        Normal,
        Pulse
    }
}
