/*
 * Bus modes for the switch E V20: Rs485 followed by three protocols.
 */
namespace Rensatix.Devices
{
    public enum BusModeSwitchEV20 { Rs485, Expc, Galaxy, Dominus };
}
