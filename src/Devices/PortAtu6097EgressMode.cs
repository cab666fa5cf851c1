/*
 * Four egress modes; NoUnknownDa is the zero default and All is three.
 */
namespace Rensatix.Devices
{
    public enum PortAtu6097EgressMode
    {
        NoUnknownDa,
        NoMulticastDa,
        NoUnicastDa,
        All
    }
}
