/*
 * Ver2 is zero and Ver3 is one here, while SnmpVersion uses Ver2 = 1 and Ver3 = 3, so a numeric
 * cast between the two does not keep the version.
 */
namespace Rensatix.Devices
{
    public enum SnmpConfigVersion
    {
        Ver2,
        Ver3
    }
}
