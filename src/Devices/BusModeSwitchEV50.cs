/*
 * EV22 modes plus Selrovo, which its attributes mark as hidden and read-only.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public enum BusModeSwitchEV50 { Rs485, Expc, Galaxy, Dominus, Peridect, Cias, [ValueDoNotDisplay, ValueReadOnly] Selrovo };
}
