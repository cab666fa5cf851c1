/*
 * Empty base for temperature status; DeviceEipi removes it from its configs by type.
 */
using System.Linq.Expressions;

namespace Rensatix.Devices {
    public class TemperatureBaseStatus : BaseStatus {

    }
}
