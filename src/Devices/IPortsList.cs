/*
 * Exposes a read-only PortsList under the name Ports.
 */
namespace Rensatix.Devices
{
    interface IPortsList
    {
        PortsList Ports { get; }
    }
}
