/*
 * Exposes a read-only IpWatchList under the name IpWatch.
 */
namespace Rensatix.Devices
{
    interface IIpWatchList
    {
        IpWatchList IpWatch { get; }
    }
}
