/*
 * Bus modes offered by the Lan232 mini V26: Rs232 or Peridect232.
 */
namespace Rensatix.Devices
{
    public enum BusModeLan232MiniV26 { Rs232, Peridect232 };
}
