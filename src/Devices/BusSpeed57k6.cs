/*
 * Baud rates from 1200 to 57600. The first five ordinals match BusSpeed19k2.
 */
namespace Rensatix.Devices
{
public enum BusSpeed57k6 { Baud1200, Baud2400, Baud4800, Baud9600, Baud19200, Baud38400, Baud57600 };
}
