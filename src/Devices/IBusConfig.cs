/*
 * Exposes a single Lan485 V9 bus config as a read-only property.
 */
namespace Rensatix.Devices
{
    interface IBusConfig
    {
        BusLan485V9Config Bus { get; }
    }
}
