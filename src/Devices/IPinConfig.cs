/*
 * A device name and a pin name, both settable, that together identify a pin.
 */
namespace Rensatix.Devices
{
    interface IPinConfig
    {
        string PinDevice { get; set; }
        string PinName { get; set; }
    }
}
