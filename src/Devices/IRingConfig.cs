/*
 * Exposes the ring section of a config as a read-only property.
 */
namespace Rensatix.Devices
{
    interface IRingConfig
    {
        RingIxnerenConfig Ring { get; }
    }
}
