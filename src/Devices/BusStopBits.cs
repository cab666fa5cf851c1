/*
 * Stop bit counts: 1, 1.5 or 2.
 */
namespace Rensatix.Devices
{
public enum BusStopBits { StopBit1_0, StopBit1_5, StopBit2_0 };
}
