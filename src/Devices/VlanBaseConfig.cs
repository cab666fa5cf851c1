/*
 * Empty VLAN base type over IndexConfig; Vlan8995Config derives from it.
 */
namespace Rensatix.Devices
{
    public class VlanBaseConfig : IndexConfig
    {
    }
}
