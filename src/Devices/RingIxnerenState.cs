/*
 * Ring states: three Master states, four Slave states, then Off at seven and Unknown last at
 * eight.
 */
namespace Rensatix.Devices
{
    public enum RingIxnerenState
    {
        MasterLoop,
        MasterCheck,
        MasterBackup,
        SlaveLoop,
        SlaveListen,
        SlaveBackup,
        SlaveFail,
        Off,
        Unknown
    }
}
