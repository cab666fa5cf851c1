/*
 * Rse V22 modes. Cias takes ordinal 7, the place Paradox holds in V21.
 */
namespace Rensatix.Devices
{
    public enum BusModeSwitchRseV22 { Rs485, Rs232, Expc, Galaxy, Dominus, Peridect485, Peridect232, Cias };
}
