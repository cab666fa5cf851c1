/*
 * Baud rate choices from 1200 up to 19200, at ordinals 0 to 4.
 */
namespace Rensatix.Devices
{
    public enum BusSpeed19k2 { Baud1200, Baud2400, Baud4800, Baud9600, Baud19200 };
}
