/*
 * Bus protocol modes for the Lan485 mini, which the V32 bus creator binds to Mode.
 */
namespace Rensatix.Devices
{
    public enum BusModeLan485MiniV29 { Rs485, Expc, Galaxy, Dominus, Peridect, Cias, Adpro };
}
