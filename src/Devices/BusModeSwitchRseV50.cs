/*
 * Rse V22 modes plus Selrovo at ordinal 8, marked hidden and read-only.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public enum BusModeSwitchRseV50 { Rs485, Rs232, Expc, Galaxy, Dominus, Peridect485, Peridect232, Cias, [ValueDoNotDisplay, ValueReadOnly] Selrovo };
}
