/*
 * Bus modes for the switch Eca V22, including Rs422, with Paradox at ordinal 6.
 */
namespace Rensatix.Devices
{
    public enum BusModeSwitchEcaV22 { Rs485, Rs422, Expc, Galaxy, Dominus, Peridect, Paradox, Cias };
}
