/*
 * Exposes the output pins as a read-only OutputPinList.
 */
namespace Rensatix.Devices
{
    interface IOutputsList
    {
        OutputPinList Outputs { get; }
    }
}
