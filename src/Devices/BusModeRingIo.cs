/*
 * Electrical bus modes for ring I/O: RS-485 or RS-422.
 */
namespace Rensatix.Devices
{
    public enum BusModeRingIo { Rs485, Rs422 };
}
