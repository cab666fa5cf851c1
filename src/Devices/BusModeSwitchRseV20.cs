/*
 * Bus modes for the switch Rse V20, with Rs232 at ordinal 1.
 */
namespace Rensatix.Devices
{
    public enum BusModeSwitchRseV20 { Rs485, Rs232, Expc, Galaxy, Dominus };
}
