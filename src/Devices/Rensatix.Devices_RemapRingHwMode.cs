/*
 * Two remap modes; RemapRingIo2Mode extends And and Or with Override0 and Override1.
 */
namespace Rensatix.Devices
{
    public enum RemapRingIoMode
    {
        And,
        Or
    }

    public enum RemapRingIo2Mode
    {
        And,
        Or,
        Override0,
        Override1
    }
}
