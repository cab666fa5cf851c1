/*
 * BusTimeout is zero and the default, followed by two local and two remote inputs.
 */
namespace Rensatix.Devices
{
    public enum OutputFromEva
    {
        BusTimeout,
        LocalInput1,
        LocalInput2,
        RemoteInput1,
        RemoteInput2
    }
}
