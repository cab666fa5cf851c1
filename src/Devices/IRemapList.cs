/*
 * Exposes a read-only RemapList under the name Remap.
 */
namespace Rensatix.Devices
{
    interface IRemapList
    {
        RemapList Remap { get; }
    }
}
