/*
 * Extends the EV20 list with Peridect and Cias and keeps the earlier ordinals.
 */
namespace Rensatix.Devices
{
    public enum BusModeSwitchEV22 { Rs485, Expc, Galaxy, Dominus, Peridect, Cias };
}
