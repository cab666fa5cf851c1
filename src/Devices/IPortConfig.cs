/*
 * A port index and a port name, both settable, that together identify a port.
 */
namespace Rensatix.Devices
{
    interface IPortConfig
    {
        int PortIndex { get; set; }
        string PortName { get; set; }
    }
}
