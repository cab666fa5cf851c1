/*
 * Exposes a read-only RingList under the name Rings.
 */
namespace Rensatix.Devices
{
    interface IRingList
    {
        RingList Rings { get; }
    }
}
