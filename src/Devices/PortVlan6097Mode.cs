/*
 * Four VLAN modes; Disabled is zero, so an unset value reads as Disabled.
 */
namespace Rensatix.Devices
{
    public enum PortVlan6097Mode
    {
        Disabled,
        Fallback,
        Check,
        Secure
    }
}
