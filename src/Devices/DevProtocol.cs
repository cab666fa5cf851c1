/*
 * Device protocol choice: Pgm, SNMP v2c or SNMP v3.
 */
namespace Rensatix.Devices
{
    public enum DevProtocol { Pgm, Snmpv2c, Snmpv3 }
}
