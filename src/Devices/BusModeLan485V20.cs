/*
 * Bus modes for the Lan485 V20, with Rs422 at ordinal 1.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public enum BusModeLan485V20 { Rs485, Rs422, Expc, Galaxy, Dominus };
}
