/*
 * Role of a ring I/O bus port: plain bus or expander.
 */
namespace Rensatix.Devices
{
    public enum BusFuncRingIo { Bus, Expander };
}
