/*
 * Exposes a read-only SegmentList under the name Segments.
 */
namespace Rensatix.Devices
{
    interface ISegmentsList
    {
        SegmentList Segments { get; }
    }
}
