/*
 * Four schedule options: RoundRobin is zero, then Strict3, Strict32 and StrictAll.
 */
namespace Rensatix.Devices
{
    public enum PortPriority6097Schedule
    {
        RoundRobin,
        Strict3,
        Strict32,
        StrictAll
    }
}
