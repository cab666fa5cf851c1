/*
 * Eca V24 modes. Paradox is absent here, so Cias sits at ordinal 6 instead of 7.
 */
namespace Rensatix.Devices
{
public enum BusModeSwitchEcaV24 { Rs485, Rs422, Expc, Galaxy, Dominus, Peridect, Cias, Apolo, Gpp };
}
