/*
 * Serial parity settings: none, even, odd, space or mark.
 */
namespace Rensatix.Devices
{
    public enum BusParity { None, Even, Odd, Space, Mark };
}
